using UnityEngine;

public class enemyAIdog : MonoBehaviour
{
	
	public Transform target;
	public float moveSpeed = 3.0f;
	public float stopspeed;
	public float attackRange = 10.0f;
	public int AttackAmount = 2;
	public Transform Dog;
	public AudioClip attacksound;
	public AudioClip havlamasound;

	public virtual void Start () {
		// Moves the dog to the target's height so distance and forward movement stay on one level.
		Vector3 myVector = gameObject.transform.position;
		myVector.y = target.transform.position.y;
	    
	     gameObject.transform.position = myVector;
		gameObject.GetComponent("waypointwalk");
	}

	public virtual void Update () {
		float dist = Vector3.Distance(transform.position, target.position);

			        // Chases within attackRange, by default 10 units, facing the target on the
			        // horizontal plane only.
			        if(dist <= attackRange)
			        {
			        transform.LookAt( new Vector3 ( target.position.x, transform.position.y, target.position.z) ) ;				// watch the target, but dont mess with the y axis 
			        transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y, 0);  // only get the Y axis, so it wont fall 
			          	transform.Translate (Vector3.forward * Time.deltaTime * moveSpeed);
			         Dog.animation.CrossFade("walk");      
			        }
			       
			        // Outside range it moves at stopspeed, which stays 0 unless set in the
			        // Inspector.
			        if(dist > attackRange)
			        {
			           transform.Translate (Vector3.forward * Time.deltaTime * stopspeed,Space.Self);
			           gameObject.GetComponent(typeof(waypointwalk));
			        }
	}

	/// <summary>
	/// Barks at "duvar" objects and bites the player. Each trigger entry counts once, so a bite of
	/// 2 takes 50 entries from full health.
	/// </summary>
	public virtual void OnTriggerEnter (Collider col) {
		if(col.gameObject.tag  == "duvar")
		{
		animation.Stop();
		Dog.animation.Play("havlama"); // Play the bark animation
		audio.clip = havlamasound; // Assign the sound to the audio source
		audio.Play();    // Play the sound
		// Looping keeps the sound going until OnTriggerExit stops it.
		audio.loop = true;
		}
		
		if(col.gameObject.tag  == "Player")
		{
		// This may push health below 0; PlayerHealthSystem clamps it.
		PlayerHealthSystem.Health -= AttackAmount;
		animation.Stop();
		Dog.animation.Play("attack"); // Play the attack animation
		audio.clip = attacksound; // Assign the sound to the audio source
		audio.Play();    // Play the sound
		audio.loop = true;
		}
	}

	public virtual void OnTriggerExit (Collider other) {
	   // Any collider leaving stops the audio, not only the player.
	   Debug.Log ("OnTriggerExit called, should stop audio.");
	   if (audio.isPlaying) {
           audio.Stop ();
       }
	}

	public virtual void Main () {
	
	}
}
