/*
 * Plays the footstep clip while W is held, restarting it whenever it ends.
 */
using UnityEngine;

public class footstepsound : MonoBehaviour
{

	public AudioClip FootstepSound;
	
	public virtual void Update () {
	
	if (Input.GetKey("w") && !audio.isPlaying) {
	audio.clip = FootstepSound;
	audio.Play();}
	}

	public virtual void Main () {
	
	}
}
