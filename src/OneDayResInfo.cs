/// <summary>Missed daily resources of one kind: its type, the exp it gives and how many times it can be claimed.</summary>
public class OneDayResInfo
{
    public int type;
    public int exp;
    public int times;
}
