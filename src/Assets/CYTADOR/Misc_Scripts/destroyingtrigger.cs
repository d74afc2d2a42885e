using UnityEngine;

public class destroyingtrigger : MonoBehaviour
{
	
	public virtual void OnTriggerEnter (Collider col) {			// destroy this object and go to the retry menu when the player touches it
		// Only objects tagged Player destroy this and open the retry menu.
		if (col.gameObject.tag == "Player") {		
		Destroy(gameObject);
		Application.LoadLevel("retrymenu");
		}
	}

	public virtual void Main () {
	
	}
}
