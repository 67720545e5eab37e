/*
 * Decorator that ticks its child once per call and always reports Running, discarding the child's
 * result, so it never finishes on its own.
 */
namespace BehaviorLibrary.Components.Decorators
{
    /// <summary>
    /// 对子行为进行重复的操作。
    /// </summary>
    public class Repeater : BehaviorNode
    {
        private BehaviorNode _Behavior;

        public Repeater(BehaviorNode behavior)
        {
            _Behavior = behavior;
        }

        public override BTCode Behave()
        {
            ReturnCode = _Behavior.Behave();

            ReturnCode = BTCode.Running;
            return BTCode.Running;
        }
    }
}
