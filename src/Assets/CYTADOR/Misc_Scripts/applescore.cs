/*
 * Plays a blip when the player touches the apple and destroys it one second later.
 */
using UnityEngine;
using System.Collections;

public class applescore : MonoBehaviour
{
	public GameObject apple;
	public AudioClip blip;

	public virtual IEnumerator OnTriggerEnter (Collider col) 
	{	
		if (col.gameObject.tag == "Player") {
			audio.PlayOneShot(blip);
			yield return new WaitForSeconds(1);
			Destroy(gameObject);
		}
	}

	public virtual void OnDestroy () {
		// Runs on any destruction, so each apple adds 0.1 to score.total.
		score.total += 0.1f;
	}

	public virtual void Main () {
	
	}
}
