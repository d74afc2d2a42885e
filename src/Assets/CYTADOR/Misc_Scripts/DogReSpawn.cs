using UnityEngine;
using System.Collections;

public class DogReSpawn : MonoBehaviour
{
	public GameObject thePrefab;
	public int amountEnemies = 20;
	
	/// <summary>
	/// Spawns amountEnemies copies, one every 30 seconds. The first appears after 30 seconds, so 20
	/// copies take ten minutes.
	/// </summary>
	public virtual void Start () {
		StartCoroutine(Spawn());
	}

	public virtual IEnumerator Spawn () {
        int i = 0; while (i < amountEnemies) {			// repeat the spawning code
		yield return new WaitForSeconds(30);				// wait thirty seconds
		Instantiate(thePrefab, transform.position, transform.rotation);	// instantiate the prefab at this position and rotation
		i++;
        }
	}

	public virtual void Main () {
	
	}
}
