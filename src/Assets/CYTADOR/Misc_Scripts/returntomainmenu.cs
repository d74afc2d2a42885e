/*
 * Does nothing at runtime, because its Start and Update methods are empty.
 */
using UnityEngine;

public class returntomainmenu : MonoBehaviour
{
	public virtual void Start () {
	}

	public virtual void Update () {
	}

	public virtual void Main () {
	
	}
}
