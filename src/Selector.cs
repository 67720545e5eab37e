/*
 * Selector that ticks children in order until one succeeds. It keeps the current index in
 * lastBehavior across ticks, so a Running child is resumed on the next tick without re-ticking the
 * children that already failed. An attached service is updated once at the start of every tick.
 */
using System;

public class Selector : BehaviorNode, IBtComposite
{
    private int lastBehavior;
    private IService service;
    public Selector(params IBtNode[] behaviors)
    {
        this.setChildren(behaviors);
    }

    public void attachService(IService service)
    {
        this.service = service;
    }

    public static Selector of(params IBtNode[] behaviors)
    { return new Selector(behaviors); }

    public override BTCode Behave()
    {
        // Traces only when starting from the first child, not on resumed ticks.
        if (lastBehavior == 0)
            traceName();
        if(service!=null)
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
                            // Failure, unknown codes and exceptions all move on to the next child.
                            // With children A, B and C: A fails and B returns Running, so this
                            // tick returns Running with lastBehavior at 1, and the next tick
                            // starts at B.
                            break;
                        }
                    case BTCode.Error:
                        {
                            this.lastBehavior = 0;
                            this.ReturnCode = BTCode.Error;
                            return ReturnCode;
                        }
                    case BTCode.Success:
                        {
                            this.lastBehavior = 0;
                            this.ReturnCode = BTCode.Success;
                            return ReturnCode;
                        }
                    case BTCode.Running:
                        {
                            this.ReturnCode = BTCode.Running;
                            return ReturnCode;
                        }
                    default:
                        {
                            break;
                        }

                }
            }
            catch (Exception ex)
            {
                Log.error(ex);
            }
        }
        this.lastBehavior = 0;
        this.ReturnCode = BTCode.Failure;
        return ReturnCode;
    }

    public override void forceBreak()
    {
        children[lastBehavior].forceBreak();
        lastBehavior = 0;
    }
}
