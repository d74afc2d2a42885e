using UnityEngine;

public class playerattack : MonoBehaviour
{
	public Transform arm;
	public virtual void Update () {
        // Button 0 is the left button, and the check is true only on the frame of the press.
        if (Input.GetMouseButtonDown(0))
        {															// play the animation when we click the left mouse button
            arm.animation.Play("hit");
        }
    }

	public virtual void Main () {
	
	}
}
