/*
 * Leaf node that runs a delegate on each tick and passes the delegate's result up, also storing it
 * in ReturnCode.
 */
using System;

public class BehaviorAction : BehaviorNode, IBtAction
{
    private Func<BTCode> action;

    public BehaviorAction(Func<BTCode> action)
    {
        this.action = action;
    }

    public static BehaviorAction of(Func<BTCode> action)
    {
        return new BehaviorAction(action);
    }

    public override BTCode Behave()
    {
        // The name is traced before the delegate runs, so the trace line appears even if the
        // delegate then throws.
        traceName();
        try
        {
            switch (action())
            {
                case BTCode.Success:
                    this.ReturnCode = BTCode.Success;
                    return ReturnCode;
                case BTCode.Failure:
                    this.ReturnCode = BTCode.Failure;
                    return ReturnCode;
                case BTCode.Running:
                    this.ReturnCode = BTCode.Running;
                    return ReturnCode;
                case BTCode.Error:
                    this.ReturnCode = BTCode.Error;
                    return ReturnCode;
            }
            // Reached only for a code outside the four handled above, which is reported as
            // Failure. Error passes through unchanged here, unlike in StateAction.
            this.ReturnCode = BTCode.Failure;
            return ReturnCode;
        }
        catch (Exception e)
        {
            Log.error(e);
            this.ReturnCode = BTCode.Failure;
            return ReturnCode;
        }
    }
}
