/*
 * Holds no state and does nothing, because Start and Update have empty bodies.
 */
using UnityEngine;

public class menuscore : MonoBehaviour
{
	public virtual void Start () {
	}

	public virtual void Update () {
	}

	public virtual void Main () {
	
	}
}
