using UnityEngine;

public class footstepsound : MonoBehaviour
{

	public AudioClip FootstepSound;
	
	public virtual void Update () {
	
	if (Input.GetKey("w")) {
	audio.PlayOneShot(FootstepSound);}
	}

	public virtual void Main () {
	
	}
}
