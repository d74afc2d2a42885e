using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class menuplay : MonoBehaviour
{
	public bool btnA;
	public string levelToLoad;
	public AudioClip soundhover;
	public AudioClip beep;
	
	public virtual void OnMouseEnter () {
		renderer.material.color = Color.red;//Change color on hover
		audio.PlayOneShot ( soundhover );//Play Sound effect on hover
	}

	public virtual void OnMouseExit () {
		renderer.material.color = Color.white;//Change back color when hovering is over
	}

	public virtual IEnumerator OnMouseUp () {
		audio.PlayOneShot ( beep );//Play Sound effect on click
		yield return new WaitForSeconds ( 0.5f );//wait half a second
		
		// When btnA is false, a click only plays the beep.
		if ( btnA == true ) {
			Application.LoadLevel ( levelToLoad );//If the play-bool is set to true, load level.
		}
	}

	public virtual void Update () {
		// True on every frame Escape is held. Quit has no effect inside the editor.
		if(Input.GetKey("escape"))
			{
				Application.Quit();//if click escape in-game, it will quit
			}
	}

	public virtual void Main () {
	
	}
}
