// Stand-in for the Unity engine's Input (fed by the host: one pointer acting as mouse and single touch, explicit
// touches, key releases), with Touch, TouchPhase, KeyCode and IMECompositionMode.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public enum KeyCode { Escape = 27 }

	public enum IMECompositionMode { Auto, On }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		// Pointer states the host queued; each frame takes the next one (the last stays while nothing new comes).
		static readonly Queue<KeyValuePair<Vector3, bool>> queued = new Queue<KeyValuePair<Vector3, bool>>();
		static Vector3 pointer, lastPointer;
		static bool down, wasDown, pressed, released;
		static Touch[] explicitTouches;
		static Touch[] frameTouches = new Touch[0];
		static readonly HashSet<KeyCode> keysQueued = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

		public static IMECompositionMode imeCompositionMode { get; set; }
		public static Vector3 acceleration { get; private set; }
		public static Vector3 mousePosition { get { return pointer; } }
		public static int touchCount { get { return frameTouches.Length; } }

		public static bool GetMouseButton(int button) { return button == 0 && down; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && released; }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

		// As on a touch device: "Mouse X"/"Mouse Y" follow the pressed pointer's movement this frame (pixels × 0.1);
		// others 0.
		public static float GetAxis(string axisName)
		{
			if (pressed || !down && !released) return 0f;
			if (axisName == "Mouse X") return (pointer.x - lastPointer.x) * 0.1f;
			if (axisName == "Mouse Y") return (pointer.y - lastPointer.y) * 0.1f;
			return 0f;
		}

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= frameTouches.Length) throw new ArgumentException("Index out of bounds.");
			return frameTouches[index];
		}

		// Host: the pointer's screen position and whether it is pressed, for the next frame that has none queued.
		public static void SetPointer(Vector3 screenPos, bool down)
		{
			queued.Enqueue(new KeyValuePair<Vector3, bool>(screenPos, down));
		}

		// Host: explicit touches (e.g. a pinch) reported as given until changed; null or empty = none.
		public static void SetTouches(params Touch[] touches)
		{
			explicitTouches = touches != null && touches.Length > 0 ? (Touch[])touches.Clone() : null;
		}

		// Host: GetKeyUp(key) is true during the next frame only.
		public static void SetKeyUp(KeyCode key) { keysQueued.Add(key); }

		// Start of a frame: this frame's button edges, touch phases and key releases.
		internal static void BeginFrame()
		{
			lastPointer = pointer;
			wasDown = down;
			if (queued.Count > 0)
			{
				KeyValuePair<Vector3, bool> next = queued.Dequeue();
				pointer = next.Key;
				down = next.Value;
			}
			pressed = down && !wasDown;
			released = !down && wasDown;

			keysUp.Clear();
			keysUp.UnionWith(keysQueued);
			keysQueued.Clear();

			if (explicitTouches != null)
				frameTouches = (Touch[])explicitTouches.Clone();
			else if (down || released)
			{
				Vector2 delta = pressed ? new Vector2(0f, 0f) : (Vector2)(pointer - lastPointer);
				TouchPhase phase = pressed ? TouchPhase.Began : released ? TouchPhase.Ended
					: delta.sqrMagnitude > 0f ? TouchPhase.Moved : TouchPhase.Stationary;
				frameTouches = new[] { new Touch { position = pointer, deltaPosition = delta, phase = phase, tapCount = 1 } };
			}
			else
				frameTouches = new Touch[0];
		}

		internal static void Reset()
		{
			queued.Clear();
			pointer = lastPointer = Vector3.zero;
			down = wasDown = pressed = released = false;
			explicitTouches = null;
			frameTouches = new Touch[0];
			keysQueued.Clear();
			keysUp.Clear();
			imeCompositionMode = IMECompositionMode.Auto;
		}
	}
}
