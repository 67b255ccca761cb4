// Stand-in for the Unity engine's Camera (one plain orthographic projection), Screen, SleepTimeout and SystemInfo.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		// The first enabled camera on an active object tagged "MainCamera", else the first enabled camera.
		public static Camera main
		{
			get
			{
				List<Camera> all = Enabled();
				return all.Find(c => c.gameObject.tag == "MainCamera") ?? (all.Count > 0 ? all[0] : null);
			}
		}

		public static Camera mainCamera { get { return main; } }

		// Enabled cameras of active objects: the main one first, the others in creation order.
		public static Camera[] allCameras
		{
			get
			{
				List<Camera> all = Enabled();
				Camera m = main;
				if (m != null) { all.Remove(m); all.Insert(0, m); }
				return all.ToArray();
			}
		}

		static List<Camera> Enabled()
		{
			List<Camera> list = new List<Camera>();
			foreach (GameObject go in Runtime.Objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Camera c in go.GetComponents<Camera>())
					if (c.enabled) list.Add(c);
			}
			return list;
		}

		// World units per screen pixel.
		float Scale { get { return 2f * orthographicSize / Screen.height; } }

		// Ray from the camera plane through the screen point, along the camera's forward axis.
		public Ray ScreenPointToRay(Vector3 position)
		{
			Quaternion r = transform.rotation;
			float k = Scale;
			Vector3 origin = transform.position + (r * Vector3.right) * ((position.x - Screen.width / 2f) * k)
				+ (r * Vector3.up) * ((position.y - Screen.height / 2f) * k);
			return new Ray(origin, r * Vector3.forward);
		}

		// Screen pixels of a world point; z is its distance in front of the camera.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Quaternion r = transform.rotation;
			Vector3 d = position - transform.position;
			float k = Scale;
			return new Vector3(Vector3.Dot(d, r * Vector3.right) / k + Screen.width / 2f,
				Vector3.Dot(d, r * Vector3.up) / k + Screen.height / 2f, Vector3.Dot(d, r * Vector3.forward));
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 800;
		public static bool showCursor { get; set; } = true;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class SystemInfo
	{
		static string id;

		// Stable for this machine and user: a hash of their names.
		public static string deviceUniqueIdentifier
		{
			get
			{
				if (id == null)
				{
					byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
					id = Convert.ToHexString(hash).ToLowerInvariant();
				}
				return id;
			}
		}
	}
}
