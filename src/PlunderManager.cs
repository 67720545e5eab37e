/// <summary>Plunder: the rob flags the player holds, which raid sweeps report.</summary>
public class PlunderManager
{
    public int flagNum;
}
