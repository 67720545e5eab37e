using System.Collections.Generic;

/// <summary>Which kinds of news are waiting for the player: a friend request, a free summon.</summary>
public class NewMessageManager
{
    private HashSet<NewMessageType> messages = new HashSet<NewMessageType>();

    public void addMessageByType(NewMessageType type)
    {
        messages.Add(type);
    }

    public void removeMessageByType(NewMessageType type)
    {
        messages.Remove(type);
    }

    public bool hasMessageByType(NewMessageType type)
    {
        return messages.Contains(type);
    }
}
