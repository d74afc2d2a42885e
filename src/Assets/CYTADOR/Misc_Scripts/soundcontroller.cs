using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public class soundcontroller : MonoBehaviour
{
	public AudioSource walksound;
	public AudioSource attacksound;
	private AnimationClip walkAnim;
	private AnimationClip attackAnim;

	public virtual void AudioController () {
		if(RuntimeServices.ToBool(UnityRuntimeServices.Invoke(animation, "Play", new object[] { "walk" }, typeof(MonoBehaviour)))){
			walksound.Play();
		}
		if(RuntimeServices.ToBool(UnityRuntimeServices.Invoke(animation, "Play", new object[] { "attack" }, typeof(MonoBehaviour)))) {
			attacksound.Play();
		}
	}

	public virtual void Main () {
	
	}
}
