/*
 * On a trigger contact from an object tagged Dog, fetches its enemyhealth component.
 */
using UnityEngine;

public class tasscript : MonoBehaviour
{
	private GameObject Dog;
	public virtual void OnTriggerEnter (Collider col) {
		
		if(col.gameObject.tag  == "Dog")
		{
			col.gameObject.GetComponent(typeof(enemyhealth));
		}

	}

	public virtual void Main () {
	}
}
