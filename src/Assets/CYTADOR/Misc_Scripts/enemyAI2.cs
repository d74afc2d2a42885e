using UnityEngine;

public class enemyAI2 : MonoBehaviour
{
	
	public Transform LookAtTarget ;						// Who to wath
	public float speed = 3.0f ;											// Speed of the Enemy, change this to be faster or slower
	public float proximity = 3.0f ;										// near this distance only, do this
	public float maxDistance = 1.0f;
	
	public virtual void Start () {
		animation.wrapMode = WrapMode.Loop ;
	}

	public virtual void Update () {									// This is how a Enemy Walk

		// LookAtTarget must be assigned, or this throws every frame.
		float dist = Vector3.Distance ( LookAtTarget.position, transform.position ) ;
		
		// Walks only between maxDistance and proximity; with the defaults that is between 1 and 3
		// units.
		if( dist < proximity && dist > maxDistance) {					// If the enemy distance from the target is closer walk, change this value to be closer or farther
			animation.CrossFade ( "walk2" ) ; 						// play the Walk Animation
			transform.LookAt( new Vector3 ( LookAtTarget.position.x, transform.position.y, LookAtTarget.position.z) ) ;				// watch the target, but dont mess with the y axis 
	        transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y, 0);  // only get the Y axis, so it wont fall 
			transform.Translate ( 0, 0, speed * Time.deltaTime ) ;		// move character
			
		}
		else if (dist < maxDistance) {
			// Closer than maxDistance, the enemy stops and attacks.
			animation.CrossFade("attack");
			// Unlike the walk branch, this turn also follows the target's height.
			transform.LookAt( LookAtTarget );
			// A zero translation keeps the enemy in place while attacking.
			transform.Translate( 0,0,0);
			
		}
		else {															// otherwise keep playing the walk animation
			animation.CrossFade ( "walk2" ) ;
		}
	}

	public virtual void Main () {
	
	}
}
