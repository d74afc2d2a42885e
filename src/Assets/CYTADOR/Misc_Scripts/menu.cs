using UnityEngine;

public class menu : MonoBehaviour
{
	public bool isQuitButton;
	
	public virtual void OnMouseEnter () {
		renderer.material.color = Color.green;					// change the object color when the mouse hovers over it
	}

	public virtual void OnMouseExit () {
		renderer.material.color = Color.white;					// change it back when the mouse button moves away
	}

	/// <summary>
	/// Fires on press, while the other menu buttons act on release. Mouse events need a collider on
	/// the object.
	/// </summary>
	public virtual void OnMouseDown () {					// this function runs when the player clicks on the menu item
		if ( isQuitButton ) {								// the attached object is the quit button then quit the game
			Application.Quit();
		} else if ( !isQuitButton ) {						// if it is not the quit button, assume it is the startbutton, if you have more buttons, create another bool and check it
			Application.LoadLevel("level1dogsandapples");// load in our main scene where we can play the game
		}
	}

	public virtual void Main () {
	
	}
}
