/*
 * Declares only an empty Main method, so it adds no behaviour.
 */
using UnityEngine;

public class respawnapple : MonoBehaviour
{

	public virtual void Main () {
	
	}
}
