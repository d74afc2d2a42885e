using UnityEngine;

public class soundcontroller : MonoBehaviour
{
	public AudioSource walksound;
	public AudioSource attacksound;
	private AnimationClip walkAnim;
	private AnimationClip attackAnim;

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
