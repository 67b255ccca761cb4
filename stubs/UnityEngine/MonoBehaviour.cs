// Stand-in for UnityEngine.MonoBehaviour: the base of scripts, with coroutines and Invoke (the life cycle is run by Runtime).
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;	// Awake was called
		internal bool live;		// OnEnable was called and OnDisable not since
		internal bool started;	// Start was called
		internal bool deferred;	// created while a scene loads: Awake/OnEnable wait for the builder

		// Runs the routine at once up to its first yield, then on as its yields say.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Runtime.StartCoroutine(this, routine);
		}

		// Stops this script's routines made by the iterator method of that name.
		public void StopCoroutine(string methodName)
		{
			Runtime.StopCoroutines(this, methodName);
		}

		public void StopAllCoroutines()
		{
			Runtime.StopCoroutines(this, null);
		}

		public void Invoke(string methodName, float time)
		{
			Runtime.AddInvoke(this, methodName, time, 0f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Runtime.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			Runtime.CancelInvokes(this, methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
