// Stand-in for UnityEngine's SendMessageOptions, YieldInstruction, WaitForSeconds, WaitForEndOfFrame, AsyncOperation and
// Coroutine (a running routine: a stack of iterators, resumed by Runtime as its last yield says).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	// A scene load or an unload: done once the work is (a yielded one resumes then).
	public class AsyncOperation : YieldInstruction
	{
		internal bool isDone;
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly string methodName;	// the iterator method that made the routine
		internal bool done;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		object waitingFor;
		int resumeFrame;
		float resumeTime;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
			string type = routine.GetType().Name;	// the compiler names it "<Method>d__N"
			methodName = type.StartsWith("<") && type.IndexOf('>') > 0 ? type.Substring(1, type.IndexOf('>') - 1) : type;
		}

		internal bool AtEndOfFrame { get { return !done && waitingFor is WaitForEndOfFrame; } }
		internal bool WaitsFor(Coroutine c) { return !done && waitingFor == (object)c; }

		// Whether the last yield lets the routine go on in this frame's coroutine pass.
		internal bool Ready
		{
			get
			{
				if (done || waitingFor is WaitForEndOfFrame) return false;
				Coroutine c = waitingFor as Coroutine;
				if (c != null) return c.done;
				if (Runtime.frameCount < resumeFrame) return false;
				WWW www = waitingFor as WWW;
				if (www != null) return www.isDone;
				AsyncOperation op = waitingFor as AsyncOperation;
				if (op != null) return op.isDone;
				return !(waitingFor is WaitForSeconds) || Time.time >= resumeTime - 0.0001f;
			}
		}

		// Runs the routine to its next yield; a yielded iterator runs nested, an ended nested one resumes its caller.
		internal void Step()
		{
			while (!done && stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (System.Exception e)
				{
					Debug.LogError(e.ToString());
					done = true;
					return;
				}
				if (done) return;
				if (!more)
				{
					stack.Pop();
					continue;
				}
				object y = top.Current;
				IEnumerator nested = y as IEnumerator;
				if (nested != null && !(y is WWW))
				{
					stack.Push(nested);
					continue;
				}
				Coroutine c = y as Coroutine;
				if (c != null && c.done) continue;
				waitingFor = y;
				resumeFrame = Runtime.frameCount + 1;
				WaitForSeconds w = y as WaitForSeconds;
				if (w != null) resumeTime = Time.time + w.seconds;
				return;
			}
			done = true;
			Runtime.ResumeWaiters(this);
		}
	}
}
