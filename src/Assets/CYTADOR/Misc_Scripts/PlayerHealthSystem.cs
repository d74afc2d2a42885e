using UnityEngine;

public class PlayerHealthSystem : MonoBehaviour
{
	/// <summary>
	/// Static, so enemies change it directly and the value survives a scene load. That is why it is
	/// reset to 100 on death.
	/// </summary>
	static public int Health = 100;
	public GUIStyle HealthBar;
	static public int stone = 20;
	static public int score;
	public virtual void Start () {
		stone = 20;
		score = 0;
		GameObject.FindWithTag("tasspawnpoint");	// find the tas spawn point object
	}

	public virtual void Update () {
		if (Health < 0) {													// health never goes below 0
			Health = 0;

		}

		if (Health <= 0) {	
			// Round absorbs float drift. Three additions of 0.1 need not equal 0.3 exactly, yet
			// this still gives 3 points.
			score = (int)System.Math.Round(global::score.total * 10);			// the game's score in whole points, one for each 0.1
			PlayerPrefs.SetInt("score", score);
			// The score is saved before the level load so the retry menu can read it.
			Application.ExternalCall("kongregate.stats.submit", "NameOfStatistic", score);																	// someone is dead
			Application.LoadLevel("retrymenu");
			Health=100;																// you're dead, you get health back to start a new game
		}

		if (Health > 100) {													// health never goes above 100
			Health = 100;
			PlayerPrefs.SetInt("score", score);
		} 
	}

	public virtual void OnGUI () {
		GUI.color = Color.yellow;											// set the text color ( you can change this if you want)
		GUI.Box(new Rect(10,100,200,200), "" + Health + "", HealthBar);	// create a health box
	}

	public virtual void OnTriggerEnter (Collider col) {			//all the collectables the player can pick up (you can add more items)
		GameObject.FindWithTag("tasspawnpoint");	// find the tas spawn point object
		if (col.tag == "armor") {	// check if the player picked up ammo
			tasatma.stone +=10;		// add some ammo
			PlayerHealthSystem.stone += 10;
			
		}
		if (col.tag == "apple") {	// check if the player picked up health
			Health += 1;		// add some health
		} 
	}
	public virtual void Main () {
	
	}
}
