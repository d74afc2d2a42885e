using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class retry : MonoBehaviour
{
	public AudioClip soundhover;
	public AudioClip beep;
	public virtual void OnMouseEnter () {
		renderer.material.color = Color.red;//Change color on hover
		audio.PlayOneShot ( soundhover );//Play Sound effect on hover
	}

	public virtual void OnMouseExit () {
		renderer.material.color = Color.white;//Change back color when hovering is over
	}

	/// <summary>
	/// After the beep, this always reloads the first level.
	/// </summary>
	public virtual IEnumerator OnMouseUp () {
		audio.PlayOneShot ( beep );//Play Sound effect on click
		yield return new WaitForSeconds ( 0.35f );//wait a moment and continue

			Application.LoadLevel( "level1dogsandapples" );
	}

	public virtual void Main () {
	
	}
}
