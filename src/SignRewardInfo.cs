/// <summary>
/// Holds a vip value alongside the TaskAward it is paired with.
/// </summary>
public class SignRewardInfo
{
    public int vip { get; set; }
    public TaskAward award;
}
