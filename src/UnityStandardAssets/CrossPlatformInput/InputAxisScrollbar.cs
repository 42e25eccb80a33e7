/*
 * Maps a scrollbar value in 0..1 onto the named virtual axis as -1..1, so 0 gives -1, 0.5 gives 0
 * and 1 gives 1.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace UnityStandardAssets.CrossPlatformInput
{
	public class InputAxisScrollbar : MonoBehaviour
	{
		// Update is called once per frame
		private void Update () {

        }

		public void HandleInput(float value)
		{
			CrossPlatformInputManager.SetAxis(axis, (value*2f) - 1f);
		}
		public string axis;
	}
}
