// The start: the host's part for CYTADOR on the engine's stand-in (stubs/). It builds each level's objects as its scene would,
// runs frames and gives a player's input: main menu -> level1dogsandapples -> retrymenu -> retry.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Stops at the first frame that loads a level, so what is built next belongs to the new scene.
	/// </summary>
	static string Run (int frames) {	// frames of 0.1 s until a level loads; prints the HUD and the calls to the page
		string level = null;
		for (int i = 0; i < frames && level == null; i++) level = Host.Frame(0.1f);
		Console.WriteLine("  HUD: " + string.Join(" | ", Host.texts));
		Host.page.ForEach(call => Console.WriteLine("  Kongregate: " + call));
		Host.page.Clear();
		if (level != null) Console.WriteLine("level " + level);
		return level;
	}

	static GameObject Thing (string name, string tag) {
		GameObject thing = new GameObject(name) { tag = tag };
		thing.AddComponent<Collider>();
		thing.AddComponent<AudioSource>();
		thing.AddComponent<Animation>();
		return thing;
	}

	static GameObject Dog (GameObject player, float z) {
		GameObject dog = Thing("dog", "Dog");
		dog.transform.position = new Vector3(0, 0, z);
		enemyAIdog ai = dog.AddComponent<enemyAIdog>();
		ai.target = player.transform;
		ai.Dog = dog.transform;
		ai.AttackAmount = 25;
		dog.AddComponent<enemyhealth>().Dog = dog.transform;
		dog.AddComponent<waypointwalk>().waypoints = new[] { new GameObject("waypoint").transform };
		return dog;
	}

	public static void Main () {
		Console.WriteLine("level scenelevelmainmenu");
		GameObject kongregate = new GameObject("KongregateAPI");
		kongregate.AddComponent<KongregateAPI>();
		new GameObject("menu").AddComponent<scennelevelmenu>();
		Run(1);
		// Parts split by |: user id, name, auth token.
		kongregate.SendMessage("OnKongregateAPILoaded", "1|Ada|token");
		Console.WriteLine("  user: " + KongregateAPI.username);
		Host.click = new Vector3(20, 70, 0);	// "Start Game"
		Run(1);

		GameObject player = Thing("Player", "Player");
		Collider body = (Collider)player.GetComponent(typeof(Collider));
		player.AddComponent<PlayerHealthSystem>();
		player.AddComponent<score>();
		// A prefab stays off the scene: it gets no frames and is not taken for a thrown stone
		// below.
		GameObject stone = Host.Prefab("stone");
		// Clones keep this tag, by which the dog counts stone hits and the loop below finds the
		// last throw.
		stone.tag = "tasprefab";
		stone.AddComponent<tasdeadbytimer>();
		player.AddComponent<tasatma>().theBullet = stone.AddComponent<Rigidbody>();
		player.AddComponent<playerattack>().arm = player.transform;
		player.AddComponent<footstepsound>();
		player.AddComponent<screenshowcursor>();
		GameObject apple = Thing("apple", "apple");
		apple.AddComponent<applescore>();
		apple.AddComponent<ammorotate>();
		GameObject armor = Thing("armor", "armor");
		armor.AddComponent<ammorotate>();
		GameObject dog = Dog(player, 20), biter = Dog(player, 30);
		Run(1);
		foreach (GameObject pickup in new[] { apple, armor }) {	// the Player walks into the apple and the armor
			player.SendMessage("OnTriggerEnter", pickup.GetComponent(typeof(Collider)));
			pickup.SendMessage("OnTriggerEnter", body);
		}
		Run(15);
		// Goes on at zero: the dog only goes down below zero life.
		while (((enemyhealth)dog.GetComponent(typeof(enemyhealth))).enemyLife >= 0) {	// stones at the first dog until it goes down
			Host.buttons.Add(1);
			Run(1);
			dog.SendMessage("OnCollisionEnter", new Collision { gameObject = Host.scene.Last(g => g.tag == "tasprefab") });
		}
		// Lets the first dog's death play out and its object go.
		Run(10);
		while (Run(1) == null) {	// the second dog bites
			biter.SendMessage("OnTriggerEnter", body);
			biter.SendMessage("OnTriggerExit", body);
		}

		// Built after the load, which cleared the scene.
		TextMesh text = new GameObject("score").AddComponent<TextMesh>();
		new GameObject("board").AddComponent<scoreretry>().bScore = text;
		GameObject button = Thing("retry", "Untagged");
		button.AddComponent<Renderer>();
		button.AddComponent<retry>();
		Run(1);
		Console.WriteLine("  " + text.text);
		button.SendMessage("OnMouseEnter");
		button.SendMessage("OnMouseUp");
		// The retry button loads only after its beep, within a few frames.
		Run(10);
	}
}
