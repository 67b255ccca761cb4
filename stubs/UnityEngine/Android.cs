// Stand-in for the Unity engine's Android bridge (AndroidJavaClass, AndroidJavaObject). There is no Java here:
// static object fields read as fresh proxies, other fields as their default, and calls do nothing.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal AndroidJavaObject() { }

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (typeof(FieldType) == typeof(AndroidJavaObject)) return (FieldType)(object)new AndroidJavaObject();
			return default(FieldType);
		}

		public void Call(string methodName, params object[] args) { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
	}
}
