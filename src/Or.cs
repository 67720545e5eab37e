/*
 * Condition that succeeds as soon as any child returns Success, ticking the children in order. It
 * fails when none of them succeed or when there are no children.
 */
using System;

public class Or : BehaviorNode, IBtCondition
{
    public Or(params IBtNode[] behaviors)
    {
        this.setChildren(behaviors);
    }
    public static Or of(params IBtNode[] behaviors)
    {
        return new Or(behaviors);
    }

    public override BTCode Behave()
    {
        IBtNode[] behaviors = children;
        int count = behaviors.Length;
        for (int i = 0; i < count; ++i)
        {
            IBtNode behavior = behaviors[i];
            try
            {
                BTCode result = behavior.Behave();
                if (result == BTCode.Success)
                {
                    return BTCode.Success;
                }
                continue;
            }
            catch (Exception e)
            {
                // A child that throws is logged and skipped, so the remaining children still get a
                // chance to succeed.
                Log.error(e);
            }
        }
        traceName();
        return BTCode.Failure;
    }
}
