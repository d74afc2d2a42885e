/*
 * Draws two GUI buttons each frame; clicking one loads the first level, the other quits the
 * application.
 */
using UnityEngine;

public class scennelevelmenu : MonoBehaviour
{
	
	public virtual void OnGUI () {
		
		
		if(GUI.Button(new Rect(10,60,90,50), "Start Game")){
		    Application.LoadLevel("level1dogsandapples");
		}
		
		if(GUI.Button(new Rect(10,130,90,50), "Exit Game")){
		   Application.Quit();

		}

	}
	public virtual void Main () {
	
	}
}
