/*
 * Action leaf that drives an iterator one step per tick. The factory is called on the first tick
 * and later ticks advance the same iterator. A non-Running yield, the iterator's end, an exception
 * or forceBreak drops the iterator, so the next tick starts a fresh one.
 */
using System;
using System.Collections.Generic;

public class CoroutineAction : BehaviorNode, IBtAction
{
    private Func<IEnumerator<BTCode>> action;

    private IEnumerator<BTCode> coroutine;

    public CoroutineAction(Func<IEnumerator<BTCode>> action)
    {
        this.action = action;
    }

    public static CoroutineAction of(Func<IEnumerator<BTCode>> action)
    { return new CoroutineAction(action); }

    public override BTCode Behave()
    {

        traceName();
        try
        {
            if (this.coroutine == null)
            {
                this.coroutine = this.action();
            }
            // A factory that returns null gives Error, and the factory is called again on the next
            // tick.
            if (this.coroutine == null)
            {
                return BTCode.Error;
            }
            // An iterator that yields Running and then ends gives Running on tick 1 and Success on
            // tick 2.
            if (!this.coroutine.MoveNext())
            {
                this.coroutine = null;
                return BTCode.Success;
            }
            if (this.coroutine == null)
            {
                return BTCode.Error;
            }
            this.ReturnCode = this.coroutine.Current;
            if (this.ReturnCode != BTCode.Running) { this.coroutine = null; }
            return ReturnCode;
        }
        catch (Exception e)
        {
            Log.error(e);
            this.coroutine = null;
            this.ReturnCode = BTCode.Failure;
            return ReturnCode;
        }
    }

    public override void forceBreak()
    {
        coroutine = null;
    }
}
