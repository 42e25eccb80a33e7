// Stand-in of the Unity engine: MonoBehaviour with coroutines and invokes, and the yield
// instructions they wait on.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		/// <summary>Stops the coroutine running this very enumerator; a new enumerator matches none.</summary>
		public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutines(this, routine); }

		public void StopAllCoroutines() { Engine.StopCoroutines(this, null); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.AddInvoke(this, methodName, time, repeatRate);
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingOn;
		internal double resumeAt;
		internal int yieldFrame;
		internal bool done;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>A scene load; its progress stops at 0.9 while allowSceneActivation is false.</summary>
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }

		public float progress { get { return isDone ? 1f : 0.9f; } }

		public bool allowSceneActivation { get; set; } = true;
	}
}
