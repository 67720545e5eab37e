/// <summary>
/// Decorator that ticks its single child and always reports Failure, whatever the child returned.
/// </summary>
public class Failure : BehaviorNode
{
    public Failure(IBtNode behavior)
    {
        this.setChildren(new IBtNode[] { behavior });
    }
    public static Failure of(IBtNode behavior)
    {
        return new Failure(behavior);
    }

    public override BTCode Behave()
    {
        children[0].Behave();
        return BTCode.Failure;
    }
}
