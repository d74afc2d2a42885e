using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class menuquit : MonoBehaviour
{
	public bool btnB;
	public AudioClip soundhover;
	public AudioClip beep;
	
	public virtual void OnMouseEnter () {
		renderer.material.color = Color.red;//Change color on hover
		// A volume scale of 1 plays at the source's full volume.
		audio.PlayOneShot ( soundhover, 1 );//Play Sound effect on hover
	}

	public virtual void OnMouseExit () {
		renderer.material.color = Color.white;//Change back color when hovering is over
	}

	public virtual IEnumerator OnMouseUp () {
		audio.PlayOneShot ( beep );//Play Sound effect on click
		yield return new WaitForSeconds ( 0.35f );//wait a moment
		
		// When btnB is false, a click only plays the beep.
		if ( btnB == true ) {
			Application.Quit();//If the quit-bool is set to true, Quit the game.
		}
	}

	public virtual void Update () {
		// Any quit-menu object quits on Escape, whatever btnB says.
		if(Input.GetKey("escape"))
			{
				Application.Quit();//if click escape in-game, it will quit
			}
	}

	public virtual void Main () {
	
	}
}
