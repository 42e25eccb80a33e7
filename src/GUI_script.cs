/*
 * Lays out the on-screen control buttons and the pause, game-over and mission-successful menus by
 * rewriting each element's position every frame from fractions of the screen size. Each element is
 * found by name under one of four children of this object. If any of those names is changed or
 * removed, its FindChild lookup returns null and the next access throws. Control buttons use a
 * 20-by-20 grid of cells measured once when the component is created. The menus read Screen.width
 * and Screen.height afresh each frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class GUI_script : MonoBehaviour {

	/// <summary>
	/// Width of one grid cell. Screen.width is an int, so the division truncates before the float
	/// conversion: 1920 gives 96 and 1030 gives 51. The field is set once with the component, so
	/// the control buttons do not follow a later resolution change.
	/// </summary>
	float screenwidth = Screen.width/20;
	/// <summary>
	/// Height of one grid cell, truncated the same way, so 1080 gives 54. Several buttons also use
	/// it for horizontal offsets, so those gaps scale with screen height rather than width.
	/// </summary>
	float screenheight = Screen.height/20;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//Left,Right
		GameObject left = (transform.FindChild ("Control button").FindChild ("Left")).gameObject;
		// The movement buttons sit two cells above the bottom edge. At 1920x1080, Left lands at
		// (96, 108) and Right at (336, 108).
		Vector3 leftpos = left.transform.position;
		leftpos.x = (screenwidth);
		leftpos.y = 2 * (screenheight);
		left.transform.position = leftpos;

		GameObject right = (transform.FindChild ("Control button").FindChild ("Right")).gameObject;
		Vector3 rightpos = right.transform.position;
		rightpos.x = (3.5f * screenwidth);
		rightpos.y = 2 * (screenheight);
		right.transform.position = rightpos;

		//JoinHook
		GameObject jointhook = (transform.FindChild ("Control button").FindChild ("jointhook")).gameObject;
		Vector3 jointhookpos = jointhook.transform.position;
		// At 1920x1080 the hook button sits at (1699.2, 486), the same point the Joystick script
		// uses as its rest position.
		jointhookpos.x = (17.7f * screenwidth);
		jointhookpos.y = 9 * (screenheight);
		jointhook.transform.position = jointhookpos;

		//Joint 1
		GameObject joint1up = (transform.FindChild ("Control button").FindChild ("joint1Up")).gameObject;
		Vector3 joint1uppos = joint1up.transform.position;
		// The joint 1 buttons form a column at x = 18 cells. At 1920x1080, Up is at (1728, 378)
		// and Down at (1728, 54).
		joint1uppos.x = ((18f * screenwidth));
		joint1uppos.y = (7f * screenheight);
		joint1up.transform.position = joint1uppos;

		GameObject joint1down = (transform.FindChild ("Control button").FindChild ("joint1Down")).gameObject;
		Vector3 joint1downpos = joint1down.transform.position;
		joint1downpos.x = ((18f * screenwidth));
		joint1downpos.y = (1 * screenheight);
		joint1down.transform.position = joint1downpos;

		//Joint 2
		GameObject joint2leftup = (transform.FindChild ("Control button").FindChild ("jointleftUp")).gameObject;
		Vector3 joint2leftuppos = joint2leftup.transform.position;
		// The joint 2 buttons flank that column by two cell heights: 1728 - 108 = 1620 on the left
		// and 1728 + 108 = 1836 on the right at 1920x1080. Their rows are at y = 324 and y = 108.
		joint2leftuppos.x = (18 * screenwidth) - 2 *(screenheight);
		joint2leftuppos.y = (6 * screenheight);
		joint2leftup.transform.position = joint2leftuppos;

		GameObject joint2leftdown = (transform.FindChild ("Control button").FindChild ("jointleftDown")).gameObject;
		Vector3 joint2leftdownpos = joint1down.transform.position;
		joint2leftdownpos.x = (18*screenwidth) - 2 *(screenheight);
		joint2leftdownpos.y = (2*screenheight);
		joint2leftdown.transform.position = joint2leftdownpos;

		GameObject joint2rightup = (transform.FindChild ("Control button").FindChild ("jointrightUp")).gameObject;
		Vector3 joint2rightuppos = joint2rightup.transform.position;
		joint2rightuppos.x = (18 * screenwidth) + 2 *(screenheight);
		joint2rightuppos.y = (6 * screenheight);
		joint2rightup.transform.position = joint2rightuppos;

		GameObject joint2rightdown = (transform.FindChild ("Control button").FindChild ("jointrightDown")).gameObject;
		Vector3 joint2rightdownpos = joint1down.transform.position;
		joint2rightdownpos.x = (18*screenwidth) + 2 *(screenheight);
		joint2rightdownpos.y = (2*screenheight);
		joint2rightdown.transform.position = joint2rightdownpos;

		//joint3
		GameObject joint3up = (transform.FindChild ("Control button").FindChild ("joint2Up")).gameObject;
		Vector3 joint3uppos = joint3up.transform.position;
		// The children named joint2Up and joint2Down sit three cell heights either side of the
		// column at the same height. At 1920x1080, Up is at (1890, 216) to the right and Down at
		// (1566, 216) to the left.
		joint3uppos.x = ((18f * screenwidth) + (3 * screenheight));
		joint3uppos.y = (4f * screenheight);
		joint3up.transform.position = joint3uppos;

		GameObject joint3down = (transform.FindChild ("Control button").FindChild ("joint2Down")).gameObject;
		Vector3 joint3downpos = joint3down.transform.position;
		joint3downpos.x = ((18f * screenwidth) - (3 * screenheight));
		joint3downpos.y = (4f * screenheight);
		joint3down.transform.position = joint3downpos;

		GameObject joint4up = (transform.FindChild ("Control button").FindChild ("joint3Up")).gameObject;
		// These two buttons are forced to 53 by 53 units every frame, whatever size they had
		// before. They sit in the leftmost column at y = 540 and y = 351 on a 1080-high screen.
		joint4up.GetComponent<RectTransform> ().sizeDelta = new Vector2 (53f, 53f);
		Vector3 joint4uppos = joint4up.transform.position;
		joint4uppos.x = ((screenwidth));
		joint4uppos.y = (10f * screenheight);
		joint4up.transform.position = joint4uppos;

		GameObject joint4down = (transform.FindChild ("Control button").FindChild ("joint3Down")).gameObject;
		joint4down.GetComponent<RectTransform> ().sizeDelta = new Vector2 (53f, 53f);
		Vector3 joint4downpos = joint4down.transform.position;
		joint4downpos.x = ((screenwidth));
		joint4downpos.y = (6.5f * screenheight);
		joint4down.transform.position = joint4downpos;


		GameObject switchbutton = (transform.FindChild ("Control button").FindChild ("Switch")).gameObject;
		Vector3 switchpos = switchbutton.transform.position;
		// Half a cell height is used for both offsets, so the switch sits a fixed distance in from
		// the top-left corner: (27, 1053) at 1920x1080.
		switchpos.x = screenheight/2;
		switchpos.y = Screen.height - screenheight/2;
		switchbutton.transform.position = switchpos;

		GameObject joystick = (transform.FindChild ("Control button").FindChild ("joystick")).gameObject;
		Vector3 joystickpos = joystick.transform.position;
		joystickpos.x = (17.7f * screenwidth);
		joystickpos.y = (4 * screenheight);
		joystick.transform.position = joystickpos;


		//Pause Menu
		GameObject pausebackground = (transform.FindChild ("Pause Menu").FindChild ("background")).gameObject;
		Vector3 pausebackgroundpos = pausebackground.transform.position;
		// Menu positions use the live screen size with integer division, so halves and fractions
		// truncate. At 1920x1080 the pause background centres on (960, 540).
		pausebackgroundpos.x = Screen.width / 2;
		pausebackgroundpos.y =  Screen.height / 2;
		pausebackground.transform.position = pausebackgroundpos;

		GameObject pausetitle = (transform.FindChild ("Pause Menu").FindChild ("paused_title")).gameObject;
		Vector3 pausetitlepos = pausetitle.transform.position;
		pausetitlepos.x = Screen.width / 2;
		// 1080 / 7 truncates to 154, which puts the title at y = 694.
		pausetitlepos.y =  Screen.height / 2 + Screen.height / 7;
		pausetitle.transform.position = pausetitlepos;

		GameObject resumebutton = (transform.FindChild ("Pause Menu").FindChild ("resume")).gameObject;
		Vector3 resumebuttonpos = resumebutton.transform.position;
		// Resume, restart and main menu share the row y = 360 and are spaced by a third of the
		// screen height: x = 1320, 960 and 600 at 1920x1080.
		resumebuttonpos.x = Screen.width / 2 + Screen.height / 3;
		resumebuttonpos.y =  Screen.height / 2 - Screen.height / 6;
		resumebutton.transform.position = resumebuttonpos;

		GameObject restartbutton = (transform.FindChild ("Pause Menu").FindChild ("restart")).gameObject;
		Vector3 restartbuttonpos = restartbutton.transform.position;
		restartbuttonpos.x = Screen.width / 2;
		restartbuttonpos.y =  Screen.height / 2 - Screen.height / 6;
		restartbutton.transform.position = restartbuttonpos;

		GameObject mainmenubutton = (transform.FindChild ("Pause Menu").FindChild ("mainmenu")).gameObject;
		Vector3 mainmenubuttonpos = mainmenubutton.transform.position;
		mainmenubuttonpos.x = Screen.width / 2 - Screen.height / 3;
		mainmenubuttonpos.y =  Screen.height / 2 - Screen.height / 6;
		mainmenubutton.transform.position = mainmenubuttonpos;

		GameObject soundbutton = (transform.FindChild ("Pause Menu").FindChild ("sound")).gameObject;
		Vector3 soundbuttonpos = soundbutton.transform.position;
		// Dividing by the float 2.25 keeps the fraction: 1080 / 2.25 = 480, giving x = 1440.
		soundbuttonpos.x = Screen.width / 2 + Screen.height / 2.25f;
		soundbuttonpos.y =  Screen.height / 2;
		soundbutton.transform.position = soundbuttonpos;


		//Gameover Menu
		GameObject gameoverbackground = (transform.FindChild ("Gameover Menu").FindChild ("background")).gameObject;
		Vector3 gameoverbackgroundpos = pausebackground.transform.position;
		gameoverbackgroundpos.x = Screen.width / 2;
		gameoverbackgroundpos.y =  Screen.height / 2;
		gameoverbackground.transform.position = gameoverbackgroundpos;

		GameObject gameovertitle = (transform.FindChild ("Gameover Menu").FindChild ("gameover_title")).gameObject;
		Vector3 gameovertitlepos = gameovertitle.transform.position;
		gameovertitlepos.x = Screen.width / 2;
		// The title is raised by a twelfth of the height: 540 + 90 = 630 on a 1080-high screen.
		gameovertitlepos.y =  Screen.height / 2 + Screen.height / 12;
		gameovertitle.transform.position = gameovertitlepos;
			
		GameObject restartbutton_gameover = (transform.FindChild ("Gameover Menu").FindChild ("restart")).gameObject;
		Vector3 restartbuttonpos_over = restartbutton_gameover.transform.position;
		// The game-over buttons are not symmetric about the centre. Restart sits at 960 + 216 =
		// 1176 and main menu at 960 - 108 = 852, both on y = 360.
		restartbuttonpos_over.x = Screen.width / 2 + Screen.height / 5;
		restartbuttonpos_over.y =  Screen.height / 3f;
		restartbutton_gameover.transform.position = restartbuttonpos_over;

		GameObject mainmenubutton_gameover = (transform.FindChild ("Gameover Menu").FindChild ("mainmenu")).gameObject;
		Vector3 mainmenubuttonpos_over = mainmenubutton_gameover.transform.position;
		mainmenubuttonpos_over.x = Screen.width / 2 - Screen.height / 10;
		mainmenubuttonpos_over.y =  Screen.height / 3f;
		mainmenubutton_gameover.transform.position = mainmenubuttonpos_over;


		//Mission Successful Menu
		GameObject missionsuccessfulbackground = (transform.FindChild ("Mission Successful Menu").FindChild ("background")).gameObject;
		Vector3 missionsuccessfulbackgroundpos = pausebackground.transform.position;
		missionsuccessfulbackgroundpos.x = Screen.width / 2;
		missionsuccessfulbackgroundpos.y =  Screen.height / 2;
		missionsuccessfulbackground.transform.position = missionsuccessfulbackgroundpos;

		GameObject missionsuccessfultitle = (transform.FindChild ("Mission Successful Menu").FindChild ("missionsuccessful_title")).gameObject;
		Vector3 missionsuccessfultitlepos = missionsuccessfultitle.transform.position;
		missionsuccessfultitlepos.x = Screen.width / 2;
		// 1080 / 11 truncates to 98, so the title sits at y = 638.
		missionsuccessfultitlepos.y =  Screen.height / 2 + Screen.height / 11;
		missionsuccessfultitle.transform.position = missionsuccessfultitlepos;

		GameObject restartbutton_missionsuccessful = (transform.FindChild ("Mission Successful Menu").FindChild ("restart")).gameObject;
		Vector3 restartbuttonpos_missionsuccessful = restartbutton_missionsuccessful.transform.position;
		// Restart, main menu and next level share y = 360 at x = 600, 960 and 1320, the same
		// spacing as the pause menu row.
		restartbuttonpos_missionsuccessful.x = Screen.width / 2 - Screen.height / 3;
		restartbuttonpos_missionsuccessful.y =  Screen.height / 3;
		restartbutton_missionsuccessful.transform.position = restartbuttonpos_missionsuccessful ;

		GameObject mainmenubutton_missionsuccessful = (transform.FindChild ("Mission Successful Menu").FindChild ("mainmenu")).gameObject;
		Vector3 mainmenubuttonpos_missionsuccessful = mainmenubutton_missionsuccessful.transform.position;
		mainmenubuttonpos_missionsuccessful.x = Screen.width / 2;
		mainmenubuttonpos_missionsuccessful.y =  Screen.height / 3;
		mainmenubutton_missionsuccessful.transform.position = mainmenubuttonpos_missionsuccessful;

		GameObject nextlebelbutton = (transform.FindChild ("Mission Successful Menu").FindChild ("next_level")).gameObject;
		Vector3 nextlebelbuttonpos = nextlebelbutton.transform.position;
		nextlebelbuttonpos.x = Screen.width / 2 + Screen.height / 3;
		nextlebelbuttonpos.y =  Screen.height / 3;
		nextlebelbutton.transform.position = nextlebelbuttonpos;

		GameObject likebutton = (transform.FindChild ("Mission Successful Menu").FindChild ("like")).gameObject;
		Vector3 likebuttonpos = likebutton.transform.position;
		// The float divisors keep fractions here, so at 1920x1080 the like button lands at about
		// (1392, 736.4).
		likebuttonpos.x = Screen.width / 2 + Screen.height / 2.5f;
		likebuttonpos.y =  Screen.height / 2 + Screen.height / 5.5f;
		likebutton.transform.position = likebuttonpos;
	}
}
