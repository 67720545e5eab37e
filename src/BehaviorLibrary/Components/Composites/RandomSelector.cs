/*
 * Selector that runs one randomly chosen child per tick and reports its result. Error and any
 * other code are mapped to Failure.
 */
using System;

namespace BehaviorLibrary.Components.Composites
{
    /// <summary>
    /// 随机执行一个Behavior，每次切换时会重新随机选择一个行为。
    /// </summary>
    public class RandomSelector : BehaviorNode
    {
        Random _Random = new Random(System.DateTime.Now.Millisecond);

        public RandomSelector(params BehaviorNode[] behaviors)
        {
            setChildren(behaviors);
        }

        public override BTCode Behave()
        {
            // The generator is reseeded from the current millisecond (0 to 999) on every tick.
            // Ticks that fall on the same millisecond value therefore get the same seed and the
            // same pick.
            _Random = new Random(DateTime.Now.Millisecond);
            try
            {
                // The upper bound of Next is exclusive, so the pick is 0 to Length-1. With no
                // children it returns 0 and the indexing throws, which is caught below as Failure.
                switch (children[_Random.Next(0, children.Length)].Behave())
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
                    default:
                        ReturnCode = BTCode.Failure;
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
