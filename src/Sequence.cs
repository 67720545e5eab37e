/*
 * Sequence that ticks children in order while they succeed. It keeps the current index in
 * lastBehavior across ticks, so a Running child is resumed on the next tick. Failure, Error and
 * exceptions end the sequence and reset the index, and an attached service is updated at the start
 * of every tick.
 */
using System;

public class Sequence : BehaviorNode,IBtComposite
{
    private int lastBehavior;
    private IService service;

    public Sequence(params IBtNode[] behaviors)
    {
        this.setChildren(behaviors);
    }

    public void attachService(IService service)
    {
        this.service = service;
    }

    public static Sequence of(params IBtNode[] behaviors)
    { return new Sequence(behaviors); }

    public override BTCode Behave()
    {
        if (lastBehavior == 0)
            traceName();
        if (service != null)
        {
            service.update();
        }
        for(;lastBehavior<this.children.Length;lastBehavior++)
        {
            try
            {
                switch (children[this.lastBehavior].Behave())
                {
                    case BTCode.Failure:
                        {
                            this.lastBehavior = 0;
                            this.ReturnCode = BTCode.Failure;
                            return ReturnCode;
                        }
                    case BTCode.Error:
                        {
                            this.lastBehavior = 0;
                            this.ReturnCode = BTCode.Error;
                            return ReturnCode;
                        }
                    case BTCode.Success:
                        {
                            // Success moves on to the next child within the same tick. With
                            // children A, B and C: A succeeds and B returns Running, so the tick
                            // returns Running with lastBehavior at 1, and the next tick resumes at
                            // B.
                            break;
                        }
                    case BTCode.Running:
                        {
                            this.ReturnCode = BTCode.Running;
                            return ReturnCode;
                        }
                    default:
                        {
                            // A code outside the handled ones ends the sequence at once as a
                            // success, skipping the remaining children.
                            lastBehavior = 0;
                            this.ReturnCode = BTCode.Success;
                            return ReturnCode;
                        }
                }
            }
            catch (Exception e)
            {
                Log.error(e);
                this.lastBehavior = 0;
                this.ReturnCode = BTCode.Failure;
                return ReturnCode;
            }
        }
        this.lastBehavior = 0;
        this.ReturnCode = BTCode.Success;
        return ReturnCode;
    }

    public override void forceBreak()
    {
        children[lastBehavior].forceBreak();
        lastBehavior = 0;
    }
}
