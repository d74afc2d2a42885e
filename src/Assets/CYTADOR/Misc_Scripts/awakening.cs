using UnityEngine;
using System.Collections;

public class awakening : MonoBehaviour
{
	
	/// <summary>
	/// In seconds. Start only waits this long and then ends.
	/// </summary>
	public int waittime = 2;										// set the waiting time at a checkpoint
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(waittime);
	}

	public virtual void Main () {
	
	}
}
