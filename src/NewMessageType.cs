/// <summary>The kinds of news the main view points the player to.</summary>
public enum NewMessageType
{
    Friend,
    Summon,
}
