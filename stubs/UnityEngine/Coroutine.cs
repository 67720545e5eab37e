// Stand-in for UnityEngine.Coroutine and YieldInstruction: what a coroutine
// yields. EngineLoop steps them: null waits a frame, a nested IEnumerator or
// Coroutine runs to completion first.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int resumeFrame;
        internal Coroutine waitFor;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool ready
        {
            get { return Time.frameCount >= resumeFrame && (waitFor == null || waitFor.done); }
        }
    }
}
