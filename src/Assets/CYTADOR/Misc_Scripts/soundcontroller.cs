/*
 * AudioController calls Play for walk then attack, starting each sound only when its Play returns
 * true.
 */
using UnityEngine;

public class soundcontroller : MonoBehaviour
{
	public AudioSource walksound;
	public AudioSource attacksound;

	public virtual void AudioController () {
		if(animation.Play("walk")){
			walksound.Play();
		}
		if(animation.Play("attack")) {
			attacksound.Play();
		}
	}

	public virtual void Main () {
	
	}
}
