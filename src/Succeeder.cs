/// <summary>
/// Decorator that ticks its child and turns a Failure into Success. Running, Error and other codes
/// pass through unchanged.
/// </summary>
public class Succeeder : BehaviorNode
{
    private IBtNode _Behavior;
    public Succeeder(IBtNode behavior)
    {
        _Behavior = behavior;
    }

    public static Succeeder of(IBtNode behavior)
    {
        return new Succeeder(behavior);
    }


    public override BTCode Behave()
    {
        ReturnCode = _Behavior.Behave();

        if (ReturnCode == BTCode.Failure)
        {
            ReturnCode = BTCode.Success;
        }
        return ReturnCode;
    }
}
