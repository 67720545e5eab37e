/*
 * Condition leaf that turns a boolean delegate into Success or Failure. When tracing is open, it
 * traces the name together with the result.
 */
using System;

public class Conditional : BehaviorNode,IBtCondition
{
    private Func<bool> criteria;

    public Conditional(Func<bool> test)
    {
        this.criteria = test;
    }

    public static Conditional of(Func<bool>test)
    { return new Conditional(test); }

    /// <summary>
    /// Appends the boolean to the name so the trace shows which way the test went.
    /// </summary>
    void traceResult(bool result)
    {
        if (name != null && isTraceOpen())
        {
            Log.trace("c", name+" "+ result);
        }
    }

    public override BTCode Behave()
    {
        try
        {
            // The delegate runs on every tick. An exception from it is logged and reported as
            // Failure, with no trace line.
            bool result = criteria();
            if (!result)
            {
                ReturnCode = BTCode.Failure;
                traceResult(false);
                return ReturnCode;
            }
            else if (result)
            {
                traceResult(true);
                this.ReturnCode = BTCode.Success;
                return ReturnCode;
            }
            ReturnCode = BTCode.Failure;
            traceResult(false);
            return ReturnCode;
        }
        catch (Exception e)
        {
            Log.error(e);
            ReturnCode = BTCode.Failure;
            return ReturnCode;
        }
    }
}
