using UnityEngine;

public class screenshowcursor : MonoBehaviour
{
	public bool showingMouse = false;

	public virtual void Start () {
		showingMouse = false;
		Screen.showCursor = false;
		Screen.lockCursor = true;
	}

	public virtual void Update () {
		 // R toggles the cursor. A locked cursor is hidden and held in the window.
		 if(Input.GetKeyDown(KeyCode.R) && showingMouse == false)	//show mouse if out of the window
		{
            showingMouse = true;
            Screen.showCursor = true;
            Screen.lockCursor = false;
		}
		 else if(Input.GetKeyDown(KeyCode.R) && showingMouse == true)	//show mouse key has been pressed and we ARE showing the mouse
    {
        showingMouse = false;
        Screen.showCursor = false;
        Screen.lockCursor = true;
    }
    }

	public virtual void Main () {
	
	}
}
