/*
 * Behavior-tree condition that succeeds only when every child returns Success. It ticks the
 * children in array order and stops at the first child that returns anything else.
 */
using System;

public class And : BehaviorNode, IBtCondition
{
    public And(params IBtNode[] behaviors)
    {
        this.setChildren(behaviors);
    }

    public static And of(params IBtNode[] behaviors)
    {
        return new And(behaviors);
    }

    public override BTCode Behave()
    {
        IBtNode[] nodes = children;
        int cnt = nodes.Length;

        for (int i = 0; i < cnt; ++i)
        {
            IBtNode node = nodes[i];
            try
            {
                BTCode result = node.Behave();
                // Running and Error count as not Success, so a child that is still running makes
                // the And fail on this tick.
                if (result != BTCode.Success)
                {
                    return BTCode.Failure;
                }
                continue;
            }
            catch (Exception e)
            {
                Log.error(e);
                ReturnCode = BTCode.Failure;
                return ReturnCode;
            }
        }
        traceName();
        return BTCode.Success;
    }
}
