/*
 * Decorator that delays its child. It returns Running while counting up to _MaxCount, then ticks
 * the child once, passes the child's result through and restarts the count.
 */
using System;

namespace BehaviorLibrary.Components.Decorators
{
    /// <summary>
    /// 计次未达到最大次数时返回 <c>Running</c>，达到后清零并执行一次子行为，返回其结果。
    /// </summary>
    public class Counter : BehaviorNode
    {
        private int _MaxCount;
        private int _Counter;

        private BehaviorNode _Behavior;

        public Counter(int maxCount, BehaviorNode behavior)
        {
            _MaxCount = maxCount;
            _Behavior = behavior;
        }
        public override BTCode Behave()
        {
            try
            {
                // With maxCount 3, calls 1 to 3 return Running and call 4 runs the child, so the
                // child runs once every maxCount+1 calls. A maxCount of 0 or less runs the child
                // on every call.
                if (_Counter < _MaxCount)
                {
                    _Counter++;
                    ReturnCode = BTCode.Running;
                    return BTCode.Running;
                }
                else
                {
                    _Counter = 0;
                    ReturnCode = _Behavior.Behave();
                    return ReturnCode;
                }
            }
            catch (Exception e)
            {
                Log.error(e);
                ReturnCode = BTCode.Failure;
                return BTCode.Failure;
            }
        }
    }
}
