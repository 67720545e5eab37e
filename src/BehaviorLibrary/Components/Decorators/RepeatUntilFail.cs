/*
 * Decorator that ticks its child once per call and reports Running for every child result except
 * Failure, which it passes through. A parent therefore keeps ticking it until the child fails.
 */
namespace BehaviorLibrary.Components.Decorators
{
    /// <summary>
    /// 重复执行子行为，直到其返回 <c>Failure</c>。
    /// </summary>
    public class RepeatUntilFail : BehaviorNode
    {
        private BehaviorNode _Behavior;
        public RepeatUntilFail(BehaviorNode behavior)
        {
            _Behavior = behavior;
        }

        public override BTCode Behave()
        {
            this.ReturnCode = _Behavior.Behave();

            if (ReturnCode == BTCode.Failure)
            {
                return BTCode.Failure;
            }

            ReturnCode = BTCode.Running;
            return BTCode.Running;
        }
    }
}
