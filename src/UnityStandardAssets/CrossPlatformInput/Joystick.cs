/*
 * Turns drags on a joystick element into two virtual input axes and, each physics step, into joint
 * commands on game_script. The pointer handlers keep the knob within a circle around its rest
 * position and push the normalised offset to the registered axes. FixedUpdate reads those axes
 * back and, past 0.6 of full travel, picks a direction sector to drive joint1action and
 * joint2action; otherwise it zeroes both. The handlers rely on the rest position, range and axes
 * that Start sets.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class Joystick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
		{
			public enum AxisOption
			{
				Both, // Use both
				OnlyHorizontal, // Only horizontal
				OnlyVertical // Only vertical
			}
			float screenwidth = Screen.width/20;
			float screenheight = Screen.height/20;
			float angle;
			int MovementRange;

			public AxisOption axesToUse = AxisOption.Both; 
				// The options for the axes that the still will use
			public string horizontalAxisName = "Horizontal";
			public string verticalAxisName = "Vertical";  // The name given to the vertical axis for the cross platform input

			private Vector3 m_StartPos;
			private bool m_UseX;// Toggle for using the x axis
			private bool m_UseY;// Toggle for using the Y axis
			private CrossPlatformInputManager.VirtualAxis m_HorizontalVirtualAxis; // Reference to the joystick in the cross platform input
			private CrossPlatformInputManager.VirtualAxis m_VerticalVirtualAxis; // Reference to the joystick in the cross platform input
			// Use this for initialization

			void Start()
			{
				// The range is two cell heights in whole units, e.g. 108 on a 1080-high screen. It
				// serves as both the clamp radius and the divisor that normalises axis values.
				MovementRange = 2 * (int)screenheight;
				Vector3 joystickpos = (transform.position);
				joystickpos.x = (17.7f * screenwidth);
				joystickpos.y = (4 * screenheight);
				transform.position = joystickpos;
				// This rest position matches where GUI_script places the "joystick" element, so
				// both scripts agree on the knob's home.
				m_StartPos = joystickpos;
				CreateVirtualAxes();
			}

			void FixedUpdate()
			{
				float minvalue = 0.6f;
				float pointerangle;
				// Atan2(vertical, horizontal) gives a standard angle with 0 to the right and 90
				// straight up.
				float pointery = CrossPlatformInputManager.GetAxisRaw("Vertical");
				// The axes are read by the fixed names "Horizontal" and "Vertical", not by the
				// configurable name fields.
				float pointerx = CrossPlatformInputManager.GetAxisRaw("Horizontal");
				// Squared lengths scaled by 100 are compared, so no square root is needed. (0.5,
				// 0) gives 25, below the threshold of 36, so the joints stop; (0.5, 0.5) gives 50
				// and passes.
				float resultant = 10 * pointery*(10 * pointery) + 10 * pointerx*(10 * pointerx);
				float min = 10 * minvalue * (10 * minvalue);
				pointerangle = Mathf.Atan2 (pointery, pointerx) * Mathf.Rad2Deg;
				// Atan2 returns -180..180. Adding 360 to negative values gives 0..360, so straight
				// down becomes 270.
				if (pointerangle < 0) 
					angle = pointerangle + 360;
				else
					angle = pointerangle;
				if (resultant > min) 
				{
					joystickfunctions ();
				} else 
				{
					stopjoystickfunctions ();
				}


			}

			public void UpdateVirtualAxes(Vector3 value)
			{
				// Dividing the offset from rest by the range gives values in -1..1, and the two
				// negations make right and up positive. For example, a knob 54 right of rest with
				// range 108 gives delta.x = -0.5, which is sent as 0.5.
				var delta = m_StartPos - value;
				delta.y = -delta.y;
				delta /= MovementRange;
				if (m_UseX)
				{
					m_HorizontalVirtualAxis.Update(-delta.x);
				}
				if (m_UseY)
				{
					m_VerticalVirtualAxis.Update(delta.y);
				}
			}


			private void CreateVirtualAxes()
			{
				// set axes to use
				m_UseX = (axesToUse == AxisOption.Both || axesToUse == AxisOption.OnlyHorizontal);
				m_UseY = (axesToUse == AxisOption.Both || axesToUse == AxisOption.OnlyVertical);

				// create new axes based on axes to use
				if (m_UseX)
				{
					m_HorizontalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(horizontalAxisName);
					CrossPlatformInputManager.RegisterVirtualAxis(m_HorizontalVirtualAxis);
				}
				if (m_UseY)
				{
					m_VerticalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(verticalAxisName);
					CrossPlatformInputManager.RegisterVirtualAxis(m_VerticalVirtualAxis);
				}
			}
			public void OnPointerDown(PointerEventData data)
			{
				Vector3 newPos = Vector3.zero;
				if (m_UseX)
				{
					// Offsets are truncated to whole units per axis. An unused axis stays 0, so
					// the knob slides only along the other axis.
					int delta = (int)(data.position.x - m_StartPos.x);
					newPos.x = delta;
				}
				if (m_UseY)
				{
					int delta = (int)(data.position.y - m_StartPos.y);
					newPos.y = delta;
				}
				// The knob is held to a circle of MovementRange around rest. With range 108, a
				// drag 200 to the right is pulled back to 108.
				transform.position = Vector3.ClampMagnitude(new Vector3(newPos.x, newPos.y, newPos.z), MovementRange) + m_StartPos;
				UpdateVirtualAxes(transform.position);
			}


			public void OnPointerUp(PointerEventData data)
			{
				// Releasing snaps the knob home and sets both axes to 0, so FixedUpdate falls
				// below the threshold and stops the joints.
				transform.position = m_StartPos;
				UpdateVirtualAxes(m_StartPos);
			}


			public void OnDrag(PointerEventData data)
			{
				Vector3 newPos = Vector3.zero;

				if (m_UseX)
				{
					int delta = (int)(data.position.x - m_StartPos.x);
					newPos.x = delta;
				}

				if (m_UseY)
				{
					int delta = (int)(data.position.y - m_StartPos.y);
					newPos.y = delta;
				}
				transform.position = Vector3.ClampMagnitude(new Vector3(newPos.x, newPos.y, newPos.z), MovementRange) + m_StartPos;
				UpdateVirtualAxes(transform.position);
			}


			void OnDestroy ()
			{
				// Unregisters only the axes that CreateVirtualAxes created.
				if (m_UseX)
					m_HorizontalVirtualAxis.Remove();
				if (m_UseY)
					m_VerticalVirtualAxis.Remove();
			}

		/// <summary>
		/// Maps angle sectors to joint directions. Up and down drive joint 1 alone, left and right
		/// drive joint 2 alone, and the four 30-degree diagonals drive both. For example, 45
		/// degrees gives joint1 +1 and joint2 +1, while 135 degrees gives joint1 +1 and joint2 -1.
		/// </summary>
		public void joystickfunctions()
		{
			if (angle < 120 & angle > 60) {
				GameObject maincamera = GameObject.Find ("Main Camera");
				game_script gamescript = maincamera.GetComponent<game_script> ();
				gamescript.joint1action (1f);
				gamescript.joint2action (0f);
			}
			if (angle < 300 & angle > 240) {
				GameObject maincamera = GameObject.Find ("Main Camera");
				game_script gamescript = maincamera.GetComponent<game_script> ();
				gamescript.joint1action (-1f);
				gamescript.joint2action (0f);
			}
			if (angle < 60 & angle > 30) {
				GameObject maincamera = GameObject.Find ("Main Camera");
				game_script gamescript = maincamera.GetComponent<game_script> ();
				gamescript.joint1action (1f);
				gamescript.joint2action (1f);
			}
			if (angle < 150 & angle > 120) {
				GameObject maincamera = GameObject.Find ("Main Camera");
				game_script gamescript = maincamera.GetComponent<game_script> ();
				gamescript.joint1action (1f);
				gamescript.joint2action (-1f);
			}
			if (angle < 240 & angle > 210) {
				GameObject maincamera = GameObject.Find ("Main Camera");
				game_script gamescript = maincamera.GetComponent<game_script> ();
				gamescript.joint1action (-1f);
				gamescript.joint2action (-1f);
			}
			if (angle < 330 & angle > 300) {
				GameObject maincamera = GameObject.Find ("Main Camera");
				game_script gamescript = maincamera.GetComponent<game_script> ();
				gamescript.joint1action (-1f);
				gamescript.joint2action (1f);
			}
			if (angle < 210 & angle > 150) {
				GameObject maincamera = GameObject.Find ("Main Camera");
				game_script gamescript = maincamera.GetComponent<game_script> ();
				gamescript.joint2action (-1f);
				gamescript.joint1action (0f);
			}
			if ((angle < 30 & angle > 0)||(angle < 360 & angle > 330)) {
				GameObject maincamera = GameObject.Find ("Main Camera");
				game_script gamescript = maincamera.GetComponent<game_script> ();
				gamescript.joint2action (1f);
				gamescript.joint1action (0f);
			}
		}

		public void stopjoystickfunctions()
		{
			GameObject maincamera = GameObject.Find ("Main Camera");
			game_script gamescript = maincamera.GetComponent<game_script> ();
			gamescript.joint1action (0f);
			gamescript.joint2action (0f);
		}

		public void resetjoystick()
		{
			transform.position = m_StartPos;
			UpdateVirtualAxes(m_StartPos);
		}


	}
}
