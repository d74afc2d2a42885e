
using UnityEngine;

public class waypointwalk : MonoBehaviour
{
	public Transform[] waypoints;									// the points to walk along, set in the scene
	public float speed = 3.0f;
	private int current;

	public virtual void Update () {
		if (waypoints == null || waypoints.Length == 0) {				// no waypoints, no walk
			return;
		}
		Vector3 point = new Vector3 ( waypoints[current].position.x, transform.position.y, waypoints[current].position.z );	// the waypoint, but dont mess with the y axis
		// A step is speed * deltaTime; within one step it snaps onto the point, e.g. speed 2 at 1
		// s frames covers 2 units, so it never overshoots.
		if (Vector3.Distance(transform.position, point) <= speed * Time.deltaTime) {	// reached it: go on to the next, round again after the last
			transform.position = point;
			current = (current + 1) % waypoints.Length;
		} else {
			transform.LookAt( point );									// watch the waypoint
			transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y, 0);  // only get the Y axis, so it wont fall
			transform.Translate (Vector3.forward * Time.deltaTime * speed);	// walk to it
		}
	}

	public virtual void Main () {
	
	}
}
