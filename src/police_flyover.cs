using UnityEngine;

public class police_flyover : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter2D (Collider2D coll) 
	{	
		if (coll.gameObject.transform.parent.name == "Police Car") { 
			HingeJoint2D tempHing = transform.parent.FindChild("body").gameObject.GetComponent<HingeJoint2D>();
			// JointMotor2D is a struct, so the edited copy must be assigned back to the hinge
			// before the speed change applies.
			JointMotor2D temp = tempHing.motor;
			temp.motorSpeed = 10f;
			tempHing.motor = temp;
		}
	}
}
