/*
 * Composite that runs exactly one child per tick. The child is chosen by an index delegate that is
 * called again on every tick, so the choice can change from one tick to the next.
 */
using System;

namespace BehaviorLibrary.Components.Composites
{
    /// <summary>
    /// 运行单独的某个Behavior
    /// </summary>
    public class IndexSelector : BehaviorNode
    {
        Func<int> _Index;

        public IndexSelector(Func<int> index, params IBtNode[] behaviors)
        {
            _Index = index;
            setChildren(behaviors);
        }

        public override BTCode Behave()
        {
            
            try
            {
                // An index outside the children array throws here and is caught below, so the node
                // reports Failure instead of passing the exception on.
                switch (children[_Index()].Behave())
                {
                    case BTCode.Failure:
                        ReturnCode = BTCode.Failure;
                        return ReturnCode;
                    case BTCode.Success:
                        ReturnCode = BTCode.Success;
                        return ReturnCode;
                    case BTCode.Running:
                        ReturnCode = BTCode.Running;
                        return ReturnCode;
                    // Error and any other code are reported as Running.
                    default:
                        ReturnCode = BTCode.Running;
                        return ReturnCode;
                }
            }
            catch (Exception e)
            {
                Log.error(e);
                ReturnCode = BTCode.Failure;
                return ReturnCode;
            }
        }
    }
}
