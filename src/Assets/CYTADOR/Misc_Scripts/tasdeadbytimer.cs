/*
 * Destroys its object theBulletLife seconds after it wakes, ten by default.
 */
using UnityEngine;

public class tasdeadbytimer : MonoBehaviour
{
	public int theBulletLife = 10;
	public virtual void Awake () {
		Destroy( gameObject, theBulletLife);
	}

	public virtual void Main () {
	
	}
}
