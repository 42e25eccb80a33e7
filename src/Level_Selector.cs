/*
 * Every frame, lays out fifteen children named 1 to 15 in three rows of five, placed by the
 * current screen size.
 */
using UnityEngine;

public class Level_Selector : MonoBehaviour {
    
    float screenwidth = Screen.width / 20;
    float screenheight = Screen.height / 20;
    int localcount1 = 1;
    int localcount2 = 1;
    int localcount3 = 1;

	void Start () {

	}

	void Update () {
        // Indexes 0 to 4 go to the top row at 3/4 of the height, 5 to 9 to the middle at 1/2, and
        // 10 to 14 to the bottom at 1/4. Each row's counter gives x = n * width / 6, so on a
        // 1200-pixel-wide screen the columns sit at 200, 400, 600, 800 and 1000.
        for (int i = 0; i <= 14; i++)
        {
            if(i < 5)
            {
                GameObject obj = transform.FindChild((i + 1).ToString()).gameObject;

                Vector3 pos = obj.transform.position;

                pos.x = localcount1 * Screen.width/6;
                pos.y = 3*Screen.height/4;

                obj.transform.position = pos;

                localcount1++;

                
            }
            else if(i > 4 && i < 10)
            {
                GameObject obj = transform.FindChild((i + 1).ToString()).gameObject;

                Vector3 pos = obj.transform.position;

                pos.x = localcount2 * Screen.width / 6;
                pos.y = Screen.height / 2;

                obj.transform.position = pos;

                localcount2++;

            }
            else if(i > 9 && i < 15)
            {
                GameObject obj = transform.FindChild((i + 1).ToString()).gameObject;

                Vector3 pos = obj.transform.position;

                pos.x = localcount3 * Screen.width / 6;
                pos.y = Screen.height / 4;

                obj.transform.position = pos;

                localcount3++;
            }
        }
        // The counters reset after each pass so the next frame starts every row at column 1 again.
        localcount1 = 1;
        localcount2 = 1;
        localcount3 = 1;
    }
}
