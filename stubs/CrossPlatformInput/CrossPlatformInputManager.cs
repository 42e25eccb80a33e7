// Working replacement of the Standard Assets' CrossPlatformInputManager, written from its
// callers (Joystick, InputAxisScrollbar): named virtual axes that on-screen controls set and
// scripts read, falling back to Input when no virtual axis has the name.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static readonly Dictionary<string, VirtualAxis> axes = new Dictionary<string, VirtualAxis>();

		/// <summary>A name already registered is refused.</summary>
		public static void RegisterVirtualAxis(VirtualAxis axis)
		{
			if (axes.ContainsKey(axis.name)) Debug.LogError("There is already a virtual axis named " + axis.name + " registered.");
			else axes.Add(axis.name, axis);
		}

		public static void UnRegisterVirtualAxis(string name) { axes.Remove(name); }

		public static void SetAxis(string name, float value)
		{
			VirtualAxis axis;
			if (axes.TryGetValue(name, out axis)) axis.Update(value);
			else Debug.LogError("There is no axis named " + name);
		}

		public static float GetAxisRaw(string name)
		{
			VirtualAxis axis;
			return axes.TryGetValue(name, out axis) ? axis.value : Input.GetAxisRaw(name);
		}

		public class VirtualAxis
		{
			public VirtualAxis(string name) { this.name = name; }

			public string name { get; private set; }

			internal float value;

			public void Update(float value) { this.value = value; }

			public void Remove() { UnRegisterVirtualAxis(name); }
		}
	}
}
