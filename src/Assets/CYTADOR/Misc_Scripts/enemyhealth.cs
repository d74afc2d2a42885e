using UnityEngine;

public class enemyhealth : MonoBehaviour
{
	/// <summary>
	/// Death needs life below 0: 5 takes six bat hits, or three stone hits (5, 3, 1, -1).
	/// </summary>
	public int enemyLife = 5;										// how many hits this enemy can take before going down
	public AudioClip enemyHit;		
	public Transform Dog;
	public System.Type enemyAIdog = typeof(GameObject);

	public virtual void Start () {
		// ClampForever holds the last frame, and layer 1 overrides base-layer animations.
		animation ["dead"].wrapMode = WrapMode.ClampForever ;
		animation ["dead"].layer = 1;
	}

		        // Update is called once per frame
	public virtual void Update () {
		if (enemyLife < 0) { // the enemy is out of health
			Dog.animation.Play("dead");
			// The half-second delay lets the dead animation start before removal.
			Destroy(gameObject, 0.5f);	// delete the enemy game object
		}
	}

	public virtual void OnCollisionEnter (Collision other) {				// check if we got hit
		if (other.gameObject.tag == "baseballsopasi") {				// did projectile hit us?
			enemyLife--;												// on hit reduce health by one
			audio.PlayOneShot(enemyHit);								// play a hit sound
			Dog.animation.CrossFade("damage");

		}
		
		if (other.gameObject.tag == "tasprefab") {				// did projectile hit us?
			enemyLife -= 2;												// on hit reduce health by two
			audio.PlayOneShot(enemyHit);								// play a hit sound
			Dog.animation.CrossFade("damage");

		}
	}

	public virtual void OnDestroy () {
		// Each destroyed enemy adds 0.1 to the score, which is one point.
		score.total += 0.1f;
	}

	public virtual void Main () {
	
	}
}
