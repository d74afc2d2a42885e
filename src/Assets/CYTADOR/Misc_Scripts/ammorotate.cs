using UnityEngine;

public class ammorotate : MonoBehaviour
{
	/// <summary>
	/// Degrees per frame, not per second, so spin speed follows frame rate.
	/// </summary>
	public float speed = 3.0f;										// set the speed at which to rotate

	public virtual void Update () {								// rotate the prefab
		transform.Rotate(new Vector3(0, speed,0));
	}

	public virtual void Main () {
	
	}
}
