/*
 * Condition that negates its single child, turning Success into Failure and Failure into Success
 * while passing Running through.
 */
using System;

public class Not : BehaviorNode, IBtCondition
{
    public Not(IBtNode behavior)
    {
        this.setChildren(new IBtNode[] {behavior});
    }

    public static Not of(IBtNode behavior)
    {
        return new Not(behavior);
    }

    public override BTCode Behave()
    {
        try
        {
            switch (children[0].Behave())
            {
                case BTCode.Failure:
                    {
                        this.ReturnCode = BTCode.Success;
                        return ReturnCode;
                    }
                case BTCode.Success:
                    {
                        this.ReturnCode = BTCode.Failure;
                        return ReturnCode;
                    }
                case BTCode.Running:
                    {
                        this.ReturnCode = BTCode.Running;
                        return ReturnCode;
                    }
            }
        }
        catch (Exception e)
        {
            // An exception from the child is treated like a child failure and negated to Success.
            Log.error(e);
            this.ReturnCode = BTCode.Success;
            return ReturnCode;
        }
        // Reached for Error or any code not handled above, which is reported as Success and
        // traced.
        this.ReturnCode = BTCode.Success;
        traceName();
        return ReturnCode;
    }
}
