/*
 * Leaf node that runs a delegate on each tick and reports its Success, Failure or Running result,
 * storing it in ReturnCode.
 */
using System;

public class StateAction: BehaviorNode, IBtAction
{
    private Func<BTCode> action;

    public StateAction(Func<BTCode> action)
    {
        this.action = action;
    }

    public static StateAction of(Func<BTCode> action)
    { return new StateAction(action); }

    public override BTCode Behave()
    {

        // The name is traced before the delegate runs.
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
            }
            // Error and any other code are reported as Failure, as is an exception from the
            // delegate.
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
