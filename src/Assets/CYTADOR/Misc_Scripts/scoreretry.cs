/*
 * Shows the score saved in PlayerPrefs on a text mesh when loaded.
 */
using UnityEngine;

public class scoreretry : MonoBehaviour
{

	public TextMesh bScore;
	public virtual void Awake () {
		bScore.text = "Score:" + PlayerPrefs.GetInt("score");
	}

	public virtual void Main () {
	
	}
}
