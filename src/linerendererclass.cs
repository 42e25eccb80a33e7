using UnityEngine;

/// <summary>
/// Winds a crane's rope: localdirection 1 winds it in, -1 lets it out, 0 stops it. The rope is the
/// DistanceJoint2D on this object, kept within its limits, and the LineRenderer is drawn along it.
/// </summary>
public class linerendererclass : MonoBehaviour {

	public int localdirection;
	public float speed = 2f;
	public float mindistance = 0.5f;
	public float maxdistance = 10f;

	DistanceJoint2D rope;
	LineRenderer line;

	void Awake () {
		rope = GetComponent<DistanceJoint2D> ();
		line = GetComponent<LineRenderer> ();
	}

	void FixedUpdate () {
		rope.distance = Mathf.Clamp (rope.distance - localdirection * speed * Time.deltaTime, mindistance, maxdistance);
		line.SetPosition (0, transform.position);
		if (rope.connectedBody != null) {
			line.SetPosition (1, rope.connectedBody.transform.position);
		} else {
			line.SetPosition (1, transform.position - new Vector3 (0, rope.distance, 0));
		}
	}
}
