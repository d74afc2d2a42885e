/*
 * Sets this object's audio clip to the given one and plays it.
 */
using UnityEngine;

public class r : MonoBehaviour
{

	public virtual void PlayAudio (AudioClip aud) {
		this.audio.clip = aud;
		audio.Play ();
	}

	public virtual void Main () {
	
	}
}
