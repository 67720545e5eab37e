/// <summary>An activity-point chest's flag as the server sends it: 0 not opened yet, 1 opened.</summary>
public enum TaskPointFlagState : byte
{
    Unfinish = 0,
}
