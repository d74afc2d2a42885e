using UnityEngine;
using System.Collections;

/// <summary>
/// PlayOneShot needs an AudioSource, so one is added with this component.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class g : MonoBehaviour
{
	public string levelToLoad;
	public AudioClip soundhover;
	public AudioClip beep;
	public bool QuitButton;
	public virtual void OnMouseEnter () {
		renderer.material.color = Color.red;//Change color on hover
		audio.PlayOneShot ( soundhover );//Play Sound effect on hover
	}

	public virtual void OnMouseExit () {
		renderer.material.color = Color.white;//Change back color when hovering is over
	}

	public virtual IEnumerator OnMouseUp () {
		audio.PlayOneShot ( beep );//Play Sound effect on click
		// The delay lets the beep play before the scene changes.
		yield return new WaitForSeconds ( 0.35f );//wait a moment

		// True quits, false loads levelToLoad.
		if( QuitButton ){//if bool is not set to true, load level, otherwise quit game.
			Application.Quit();
			} else {
				Application.LoadLevel( levelToLoad );
			}}

	public virtual void Main () {
	
	}
}
