// Stand-in for UnityEngine's script attributes: HideInInspector, ExecuteInEditMode, RequireComponent (AddComponent honours it).
using System;

namespace UnityEngine
{
	/// <summary>
	/// This marker attribute has an empty body, as Unity's does.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type requiredComponent;

		/// <summary>
		/// Takes one type only; Unity's also takes two or three.
		/// </summary>
		public RequireComponent(Type requiredComponent)
		{
			this.requiredComponent = requiredComponent;
		}
	}
}
