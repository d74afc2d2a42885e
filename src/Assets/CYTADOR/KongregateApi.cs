/*
 * Asks the web page's Kongregate support script to call back OnKongregateAPILoaded, then stores
 * the player's id, name and auth token from that reply.
 */
using UnityEngine;
using UnityScript.Lang;

public class KongregateAPI : MonoBehaviour
{
	public bool isKongregate;
	public int userId;
	static public string username = "Guest";
	public string gameAuthToken = string.Empty;
	public virtual void OnKongregateAPILoaded (string userInfoString) {
		isKongregate = true;
		Debug.Log("ON KONG");
		// The reply is id|name|token, so "7|guest|t1" gives userId 7.
		string[] userInfoParams = userInfoString.Split('|');
		userId = UnityBuiltins.parseInt(userInfoParams[0]);
		username = userInfoParams[1];
		gameAuthToken = userInfoParams[2];
	}
	public virtual void Awake () {
		GameObject.DontDestroyOnLoad(this);
		Application.ExternalEval("if(typeof(kongregateUnitySupport) != 'undefined'){" + " kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');" + "}");
	}
	public virtual void Main () {
	
	}
}
