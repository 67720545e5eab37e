/*
 * Sequence that advances by at most one child per tick. It keeps the index of the next child in
 * _sequence between ticks, and any failure resets it to the first child.
 */
using System;

namespace BehaviorLibrary.Components.Composites
{
    /// <summary>
    /// 按顺序执行Behavior，一旦有一个执行完成后保存指针，下次从下一个Behavior开始执行。
    /// </summary>
    public class PartialSequence : BehaviorNode
    {
        short _sequence;

        short _seqLength;

        public PartialSequence(params BehaviorNode[] behaviors)
        {
            setChildren(behaviors);
            _seqLength = (short)this.children.Length;
        }

        public override BTCode Behave()
        {
            while (_sequence < _seqLength)
            {
                try
                {
                    switch (children[_sequence].Behave())
                    {
                        case BTCode.Failure:
                            _sequence = 0;
                            ReturnCode = BTCode.Failure;
                            return ReturnCode;
                        case BTCode.Success:
                            // Success is reported as Running so the caller keeps ticking, and the
                            // overall Success comes on the tick after the last child succeeds.
                            // With two succeeding children, tick 1 and tick 2 return Running, and
                            // tick 3 skips the loop and returns Success.
                            _sequence++;
                            ReturnCode = BTCode.Running;
                            return ReturnCode;
                        case BTCode.Running:
                            ReturnCode = BTCode.Running;
                            return ReturnCode;
                        default:
                            // Error and any other code end the sequence as a failure does.
                            goto case BTCode.Failure;
                    }
                }
                catch (Exception e)
                {
                    Log.error(e);
                    _sequence = 0;
                    ReturnCode = BTCode.Failure;
                    return BTCode.Failure;
                }
            }
            // Resets the index so the next tick starts the sequence again from the first child.
            _sequence = 0;
            ReturnCode = BTCode.Success;
            return BTCode.Success;
        }
    }
}
