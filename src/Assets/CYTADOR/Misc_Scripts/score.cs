/*
 * Keeps the shared score total, zeroes it on Start and shows it on screen.
 */
using UnityEngine;

public class score : MonoBehaviour
{
	/// <summary>
	/// Static so pickups and enemies can add to it and the health script can read it.
	/// </summary>
	static public float total;
	public float offsetY = 40;
	public float sizeX = 100;
	public float sizeY = 40;

	public virtual void Start () {
		total = 0;
	}

	public virtual void OnGUI () {
		GUI.Box(new Rect(Screen.width/2,offsetY,sizeX,sizeY), "Score:" + total);
	}

	public virtual void Main () {
	
	}
}
