using UnityEngine;

public class tasatma : MonoBehaviour
{
	public Rigidbody theBullet;		// Assign this in the inspector with Assets -> Prefabs -> theBullet
	public int Speed = 50;
	public AudioClip shootSound;		// Sound played when bullet leaves barrel
	public GUIStyle stonebar;
	/// <summary>
	/// Static and shared, so pickups in PlayerHealthSystem add to it. Start resets it to 20.
	/// </summary>
	static public int stone = 20;

	public virtual void Start () {
		stone = 20;
	}

		// Update is called once per frame
	public virtual void Update () {
		// At zero stones, right clicks do nothing.
		if (stone > 0 ){
			if (Input.GetMouseButtonDown(1)) {						// check if we clicked the right mouse button
				Rigidbody Bullet;								// make a reference to an uninstantiated version of the bullet
				Bullet = (Rigidbody)Instantiate(theBullet, transform.position, transform.rotation);		// instantiate the bullet from the prefab as a rigidbody (physics object) at the position of this attached object and with the same rotation

				// Speed runs along local forward, turned into world space; the default is 50 units
				// per second.
				Bullet.velocity = transform.TransformDirection(new Vector3(0, 0, Speed));				// give the bullet a forward velocity
				// One stone per shot, so 20 stones give 20 shots.
				stone --;

				
				audio.PlayOneShot(shootSound);		// play the sound assigned in the inspector, PlayOneShot is nice because you can have it overlap itself in case the trigger is rapid
				
			}
}
		
	}

	public virtual void OnGUI () {
		GUI.Label(new Rect(30,30,140,140), "" + stone + "", stonebar);
	
	}
}
