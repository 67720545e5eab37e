/*
 * Selector that tries one child per tick, in order. It keeps its position in _selections between
 * ticks, so each failure moves on to the next child on the following tick.
 */
using System;

namespace BehaviorLibrary.Components.Composites
{
    /// <summary>
    /// 按顺序挑选一个Behavior
    /// </summary>
    public class PartialSelector : BehaviorNode
    {
        /// <summary>
        /// Index of the child to tick next. It is reset to 0 on Success, or once every child has
        /// been tried.
        /// </summary>
        short _selections;

        short _selLength;

        public PartialSelector(params BehaviorNode[] behaviors)
        {
            setChildren(behaviors);
            _selLength = (short)this.children.Length;
        }

        public override BTCode Behave()
        {
            while (_selections < _selLength)
            {
                try
                {
                    switch (children[_selections].Behave())
                    {
                        case BTCode.Failure:
                            // A failure is reported as Running so the caller ticks again and the
                            // next child gets its turn. With two failing children, tick 1 and tick
                            // 2 return Running, and tick 3 finds the index at 2 and returns
                            // Failure.
                            _selections++;
                            ReturnCode = BTCode.Running;
                            return ReturnCode;
                        case BTCode.Success:
                            _selections = 0;
                            ReturnCode = BTCode.Success;
                            return ReturnCode;
                        case BTCode.Running:
                            ReturnCode = BTCode.Running;
                            return ReturnCode;
                        default:
                            _selections++;
                            ReturnCode = BTCode.Failure;
                            return ReturnCode;
                    }
                }
                catch (Exception e)
                {
                    Log.error(e);
                    _selections++;
                    ReturnCode = BTCode.Failure;
                    return BTCode.Failure;
                }

            }
            _selections = 0;
            ReturnCode = BTCode.Failure;
            return BTCode.Failure;
        }
    }
}
