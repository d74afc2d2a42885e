using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance for every test, so this runs before each one and restores the
	/// shared statics: an empty host, full health, 20 stones in both counters and no score.
	/// </summary>
	public GameTests () {
		Host.Reset();
		PlayerHealthSystem.Health = 100;
		PlayerHealthSystem.stone = tasatma.stone = 20;
		score.total = PlayerHealthSystem.score = 0;
	}

	/// <summary>
	/// Going through AddComponent(Type) also adds anything a script asks for with RequireComponent;
	/// the object is named after its tag.
	/// </summary>
	static GameObject Thing (string tag, params Type[] scripts) {	// with a collider, a sound source, an animation and a renderer
		GameObject thing = new GameObject(tag) { tag = tag };
		foreach (Type type in new[] { typeof(Collider), typeof(AudioSource), typeof(Animation), typeof(Renderer) }.Concat(scripts)) thing.AddComponent(type);
		return thing;
	}

	static T Get<T> (GameObject thing) where T : Component => (T)thing.GetComponent(typeof(T));

	static string Frame () => Host.Frame(0.1f);

	static bool Plays (GameObject thing, string animation) => thing.transform.animation.IsPlaying(animation);

	/// <summary>
	/// The ?? keeps an earlier load, so a level loaded in frame three of five is still returned
	/// after two quiet frames.
	/// </summary>
	static string Frames (int count, float deltaTime = 0.1f) {	// gives the level loaded, if any
		string level = null;
		for (int i = 0; i < count; i++) level = Host.Frame(deltaTime) ?? level;
		return level;
	}

	[Fact]
	public void StartPlaysMainMenuLevelAndRetryMenu () {
		// Main prints "level <name>" at each load; the console is captured so the order of those
		// lines can be checked.
		TextWriter console = Console.Out, output = new StringWriter();
		Console.SetOut(output);
		Program.Main();
		Console.SetOut(console);
		Assert.Equal(new[] { "scenelevelmainmenu", "level1dogsandapples", "retrymenu", "level1dogsandapples" }, output.ToString().Split('\n').Where(line => line.StartsWith("level ")).Select(line => line.Substring(6)));
	}

	[Fact]
	public void KongregateInitsThePageAndTakesTheUser () {
		GameObject api = new GameObject("KongregateAPI");
		KongregateAPI kongregate = api.AddComponent<KongregateAPI>();
		// The load is queued before the first frame, so that frame both starts the API object and
		// clears the scene; the last tuple item checks that the object was kept through the
		// change.
		Application.LoadLevel("level1dogsandapples");
		Frame();
		Assert.Contains("kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');", Host.page.Single());
		api.SendMessage("OnKongregateAPILoaded", "42|Ada|token");
		Assert.Equal((true, 42, "Ada", "token", true), (kongregate.isKongregate, kongregate.userId, KongregateAPI.username, kongregate.gameAuthToken, Host.scene.Contains(api)));
	}

	[Fact]
	public void PlayerPicksUpAppleAndArmorWithHealthUpToHundred () {
		// Wrong counts are set first so the first frame shows them put back to 20 stones and no
		// score.
		PlayerHealthSystem.stone = tasatma.stone = PlayerHealthSystem.score = 5;
		GameObject player = Thing("Player", typeof(PlayerHealthSystem), typeof(tasatma));
		Frame();
		Assert.Equal((20, 20, 0), (PlayerHealthSystem.stone, tasatma.stone, PlayerHealthSystem.score));
		PlayerHealthSystem.Health = 50;
		player.SendMessage("OnTriggerEnter", Get<Collider>(Thing("apple")));
		player.SendMessage("OnTriggerEnter", Get<Collider>(Thing("armor")));
		Frame();
		// From health 50 the apple gives 51, and the armor lifts both stone counters from 20 to
		// 30; the HUD lines are checked in the order they were drawn.
		Assert.Equal((51, 30, 30), (PlayerHealthSystem.Health, PlayerHealthSystem.stone, tasatma.stone));
		Assert.Equal(new[] { "51", "30" }, Host.texts);
		PlayerHealthSystem.Health = 101;
		Frame();
		Assert.Equal(100, PlayerHealthSystem.Health);
	}

	[Fact]
	public void ScoreCountsEachAppleAndDogOnceAndReachesKongregateAndTheRetryMenu () {
		// A leftover total of 3 must not show: the HUD's second line reads Score:0.
		score.total = 3;
		GameObject player = Thing("Player", typeof(PlayerHealthSystem), typeof(score)), apple = Thing("apple", typeof(applescore)), dog = Thing("Dog", typeof(enemyhealth));
		Get<enemyhealth>(dog).Dog = dog.transform;
		Frame();
		Assert.Equal("Score:0", Host.texts[1]);
		// A dog touching the apple does nothing; only the Player's touch plays the sound, and the
		// apple is still there nine frames later.
		apple.SendMessage("OnTriggerEnter", Get<Collider>(dog));
		apple.SendMessage("OnTriggerEnter", Get<Collider>(player));
		Frames(9);
		Assert.True(Host.scene.Contains(apple) && Get<AudioSource>(apple).oneShots.Count == 1);
		// Life below zero puts the dog down; ten frames later the apple and the dog are gone and
		// the total reads 0.2.
		Get<enemyhealth>(dog).enemyLife = -1;
		Frames(10);
		Assert.Equal((false, false, 0.2f), (Host.scene.Contains(apple), Host.scene.Contains(dog), score.total));
		// Health below zero loads the retry menu within one frame, submits 2 to the page and
		// refills health to 100.
		PlayerHealthSystem.Health = -5;
		Assert.Equal("retrymenu", Frame());
		Assert.Equal(("kongregate.stats.submit(NameOfStatistic, 2)", 100), (Host.page.Single(), PlayerHealthSystem.Health));
		TextMesh text = new GameObject("text").AddComponent<TextMesh>();
		new GameObject("board").AddComponent<scoreretry>().bScore = text;
		Frame();
		Assert.Equal("Score:2", text.text);
	}

	[Fact]
	public void StoneIsThrownForwardUntilNoneAreLeftAndGoesAfterItsLife () {
		GameObject hand = Thing("Player", typeof(tasatma)), stone = Host.Prefab("stone");
		hand.transform.position = new Vector3(1, 2, 3);
		hand.transform.localEulerAngles = new Vector3(0, 90, 0);
		stone.AddComponent<tasdeadbytimer>().theBulletLife = 2;
		Get<tasatma>(hand).theBullet = stone.AddComponent<Rigidbody>();
		// Button 1 throws: the HUD drops from 20 stones to "19" and one sound plays.
		Host.buttons.Add(1);
		Frame();
		GameObject thrown = Host.scene.Single(g => g.name == "stone(Clone)");
		Assert.Equal(("19", 1, 2f, 3f), (Host.texts.Single(), Get<AudioSource>(hand).oneShots.Count, thrown.transform.position.y, thrown.transform.position.z));
		Assert.Equal(50, Get<Rigidbody>(thrown).velocity.x, 3);
		Assert.Equal(0, Get<Rigidbody>(thrown).velocity.z, 3);
		// With a life of 2 s, the stone is still there after twenty frames of 0.1 s and gone two
		// frames later; with no stones left a click throws nothing and plays no new sound.
		Frames(19);
		Assert.Contains(thrown, Host.scene);
		tasatma.stone = 0;
		Host.buttons.Add(1);
		Frames(2);
		Assert.Equal((0, 1), (Host.scene.Count(g => g.name == "stone(Clone)"), Get<AudioSource>(hand).oneShots.Count));
	}

	[Fact]
	public void LeftClickSwingsTheArm () {
		GameObject player = Thing("Player", typeof(playerattack), typeof(playerattack2)), arm = Thing("arm"), otherArm = Thing("arm");
		Get<playerattack>(player).arm = arm.transform;
		Get<playerattack2>(player).arm = otherArm.transform;
		Frame();
		Assert.False(Plays(arm, "hit"));
		Host.buttons.Add(0);
		Frame();
		Assert.True(Plays(arm, "hit") && Plays(otherArm, "hit"));
	}

	static GameObject Dog (GameObject target, params Type[] scripts) {
		GameObject dog = Thing("Dog", scripts.Prepend(typeof(enemyAIdog)).ToArray());
		Get<enemyAIdog>(dog).target = target.transform;
		Get<enemyAIdog>(dog).Dog = dog.transform;
		return dog;
	}

	[Fact]
	public void DogRunsAtTheTargetWithinRangeAndCrawlsBeyond () {
		GameObject player = Thing("Player"), dog = Dog(player, typeof(waypointwalk));
		player.transform.position = new Vector3(8, 5, 0);
		// In one 1 s frame the dog, with the player 8 away along x, turns to yaw 90, moves 3 along
		// x and takes the player's y of 5; waypointwalk has no waypoints, so it moves nothing.
		// With the player at z 20 the dog moves only 1 more along x, the stopspeed set here.
		Get<enemyAIdog>(dog).stopspeed = 1;
		Host.Frame(1);
		Assert.Equal((90, 3, 5), (Math.Round(dog.transform.localEulerAngles.y), Math.Round(dog.transform.position.x, 3), dog.transform.position.y));
		Assert.True(Plays(dog, "walk"));
		player.transform.position = new Vector3(3, 5, 20);
		Host.Frame(1);
		Assert.Equal(4, dog.transform.position.x, 3);
	}

	[Fact]
	public void DogBarksAtWallsAndBitesThePlayer () {
		GameObject player = Thing("Player"), dog = Dog(player);
		enemyAIdog ai = Get<enemyAIdog>(dog);
		// The duvar trigger loops the bark clip; touching the player switches to the attack clip
		// and takes 2 health off 100; leaving stops the sound.
		ai.havlamasound = new AudioClip();
		AudioSource sound = Get<AudioSource>(dog);
		dog.SendMessage("OnTriggerEnter", Get<Collider>(Thing("duvar")));
		Assert.True(Plays(dog, "havlama") && sound.isPlaying && sound.loop && sound.clip == ai.havlamasound);
		dog.SendMessage("OnTriggerEnter", Get<Collider>(player));
		Assert.True(Plays(dog, "attack") && sound.clip == ai.attacksound && PlayerHealthSystem.Health == 98);
		dog.SendMessage("OnTriggerExit", Get<Collider>(player));
		Assert.False(sound.isPlaying);
	}

	[Fact]
	public void DogPatrolReachesAWaypointThenHeadsForTheNext () {
		GameObject player = Thing("Player"), dog = Dog(player, typeof(waypointwalk));
		// The asserted positions follow waypointwalk's steps at speed 2 and 1 s frames: 2 toward
		// (0,0,4), then a snap onto it because the gap of 2 fits in one step, then a turn to yaw
		// 90 and 2 along x to (2,0,4), rounded because of the sines and cosines.
		player.transform.position = new Vector3(100, 0, 100);
		waypointwalk walk = Get<waypointwalk>(dog);
		walk.speed = 2;
		walk.waypoints = new[] { new GameObject("first").transform, new GameObject("second").transform };
		walk.waypoints[0].position = new Vector3(0, 0, 4);
		walk.waypoints[1].position = new Vector3(4, 0, 4);
		Frames(2, 1);
		Assert.Equal((0f, 4f), (dog.transform.position.x, dog.transform.position.z));
		Host.Frame(1);
		Assert.Equal((2, 4), (Math.Round(dog.transform.position.x, 3), Math.Round(dog.transform.position.z, 3)));
	}

	[Fact]
	public void EnemyTwoWalksToTheTargetAndAttacksUpClose () {
		GameObject player = Thing("Player"), enemy = Thing("enemy", typeof(enemyAI2));
		Get<enemyAI2>(enemy).LookAtTarget = player.transform;
		// Each row gives the player's z, the animation expected and the enemy's z after one frame:
		// at 10 it walks in place, at 2 it closes 0.3, and at 0.3 it attacks without moving; there
		// the player is 0.5 to the side, so the enemy ends at yaw 90.
		foreach ((float z, string animation, float at) in new[] { (10f, "walk2", 0f), (2f, "walk2", 0.3f), (0.3f, "attack", 0.3f) }) {
			player.transform.position = new Vector3(z < 1 ? 0.5f : 0, 0, z);
			Frame();
			Assert.True(Plays(enemy, animation));
			Assert.Equal(at, enemy.transform.position.z, 3);
		}
		Assert.Equal(90, enemy.transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void DogGoesDownOnlyBelowZeroLife () {
		// Six hits from the baseballsopasi tag or three from tasprefab are needed before the dog
		// plays dead; each hit plays damage and one sound. The body stays for three frames and is
		// gone by six.
		foreach ((string weapon, int hits) in new[] { ("baseballsopasi", 6), ("tasprefab", 3) }) {
			GameObject dog = Thing("Dog", typeof(enemyhealth));
			Get<enemyhealth>(dog).Dog = dog.transform;
			for (int i = 0; i < hits; i++) {
				Assert.False(Plays(dog, "dead"));
				dog.SendMessage("OnCollisionEnter", new Collision { gameObject = Thing(weapon) });
				Assert.True(Plays(dog, "damage"));
				Frame();
			}
			Assert.True(Plays(dog, "dead") && Get<AudioSource>(dog).oneShots.Count == hits);
			Frames(3);
			Assert.Contains(dog, Host.scene);
			Frames(3);
			Assert.DoesNotContain(dog, Host.scene);
		}
	}

	[Fact]
	public void SpawnerMakesADogEveryThirtySecondsUpToItsAmount () {
		GameObject spawner = new GameObject("spawner");
		spawner.transform.position = new Vector3(5, 0, 5);
		DogReSpawn spawn = spawner.AddComponent<DogReSpawn>();
		spawn.thePrefab = Host.Prefab("dog");
		spawn.amountEnemies = 2;
		// With 1 s frames there is no dog at 29 s, one at the spawner's x of 5 by 31 s, and still
		// only the set amount of two after 100 s more.
		Frames(29, 1);
		Assert.DoesNotContain(Host.scene, g => g.name == "dog(Clone)");
		Frames(2, 1);
		Assert.Equal(5, Host.scene.Single(g => g.name == "dog(Clone)").transform.position.x);
		Frames(100, 1);
		Assert.Equal(2, Host.scene.Count(g => g.name == "dog(Clone)"));
	}

	[Fact]
	public void DeathZoneTakesOnlyThePlayerToTheRetryMenu () {
		GameObject zone = Thing("zone", typeof(destroyingtrigger));
		zone.SendMessage("OnTriggerEnter", Get<Collider>(Thing("Dog")));
		Assert.Null(Frame());
		zone.SendMessage("OnTriggerEnter", Get<Collider>(Thing("Player")));
		Assert.Equal("retrymenu", Frame());
	}

	[Fact]
	public void MenuButtonsLightUpAndActAfterTheBeep () {
		// Each row gives a button script and the level it should load within five frames of the
		// release; null means it quits instead. levelToLoad, btnA or btnB are set by reflection
		// only where the script has them. Two one-shots are expected after hover and release, and
		// the first frame loads nothing.
		foreach ((Type type, string level) in new[] { (typeof(g), "level2"), (typeof(mainmenu1), "scenelevelmainmenu"), (typeof(menuplay), "level2"), (typeof(menuquit), null), (typeof(retry), "level1dogsandapples") }) {
			Host.Reset();
			GameObject button = Thing("button", type);
			Component script = button.GetComponent(type);
			type.GetField("levelToLoad")?.SetValue(script, "level2");
			(type.GetField("btnA") ?? type.GetField("btnB"))?.SetValue(script, true);
			button.SendMessage("OnMouseEnter");
			Assert.Equal(Color.red, button.transform.renderer.material.color);
			button.SendMessage("OnMouseExit");
			button.SendMessage("OnMouseUp");
			Assert.Equal((Color.white, 2), (button.transform.renderer.material.color, Get<AudioSource>(button).oneShots.Count));
			Assert.Null(Frame());
			Assert.Equal((level, level == null), (Frames(5), Host.quit));
		}
	}

	/// <summary>
	/// Sends one message, then returns true only if five frames load no level and the quit flag is
	/// set.
	/// </summary>
	static bool Quits (GameObject button, string message) {
		Host.quit = false;
		button.SendMessage(message);
		return Frames(5) == null && Host.quit;
	}

	[Fact]
	public void MenuButtonsQuitOrLoadByTheirSettings () {
		GameObject quit = Thing("quit", typeof(g)), play = Thing("play", typeof(menuplay)), stop = Thing("stop", typeof(menuquit)), menuQuit = Thing("menu", typeof(menu));
		Get<g>(quit).QuitButton = Get<menu>(menuQuit).isQuitButton = true;
		// Buttons marked to quit do so on release or on press; play and stop don't, but both quit
		// in Update while escape is held.
		Assert.Equal((true, true, false, false), (Quits(quit, "OnMouseUp"), Quits(menuQuit, "OnMouseDown"), Quits(play, "OnMouseUp"), Quits(stop, "OnMouseUp")));
		Host.held.Add("escape");
		Assert.True(Quits(play, "Update") && Quits(stop, "Update"));
		Host.held.Clear();
		GameObject start = Thing("start", typeof(menu));
		start.SendMessage("OnMouseEnter");
		Assert.Equal(Color.green, start.transform.renderer.material.color);
		start.SendMessage("OnMouseExit");
		start.SendMessage("OnMouseDown");
		Assert.Equal((Color.white, "level1dogsandapples"), (start.transform.renderer.material.color, Frame()));
	}

	[Fact]
	public void GuiMenusStartOrExit () {
		foreach (Type type in new[] { typeof(mainmenu), typeof(scennelevelmenu) }) {
			Host.Reset();
			new GameObject("menu").AddComponent(type);
			Host.click = new Vector3(50, 150, 0);
			Assert.Null(Frame());
			Assert.True(Host.quit);
			Host.click = new Vector3(50, 80, 0);
			Assert.Equal("level1dogsandapples", Frame());
		}
	}

	[Fact]
	public void RTogglesTheCursor () {
		Thing("Player", typeof(screenshowcursor));
		// The first frame hides and locks the cursor; each R press flips both in the next frame.
		foreach (bool shown in new[] { false, true, false }) {
			Frame();
			Assert.Equal((shown, !shown), (Screen.showCursor, Screen.lockCursor));
			Host.keys.Add(KeyCode.R);
		}
	}

	[Fact]
	public void FootstepsWhileWIsHeld () {
		GameObject player = Thing("Player", typeof(footstepsound));
		AudioClip step = Get<footstepsound>(player).FootstepSound = new AudioClip();
		AudioSource feet = Get<AudioSource>(player);
		Frame();
		Assert.False(feet.isPlaying);
		// While w is held, the footstep clip plays through the source's own Play, not as
		// one-shots.
		Host.held.Add("w");
		Frames(3);	// one footstep at a time, not one more each frame
		Assert.True(feet.clip == step && feet.isPlaying && feet.oneShots.Count == 0);
	}

	[Fact]
	public void PickupSpinsAroundY () {
		GameObject armor = Thing("armor", typeof(ammorotate));
		Frames(2);
		Assert.Equal(6, armor.transform.localEulerAngles.y);
	}

	[Fact]
	public void SoundPlayerPlaysTheClip () {
		GameObject speaker = Thing("speaker", typeof(r));
		AudioClip clip = new AudioClip();
		speaker.SendMessage("PlayAudio", clip);
		Assert.True(Get<AudioSource>(speaker).clip == clip && Get<AudioSource>(speaker).isPlaying);
	}

	[Fact]
	public void SoundControllerPlaysWalkAndAttack () {
		GameObject dog = Thing("Dog", typeof(soundcontroller));
		soundcontroller controller = Get<soundcontroller>(dog);
		controller.walksound = Get<AudioSource>(Thing("walk"));
		controller.attacksound = Get<AudioSource>(Thing("attack"));
		dog.SendMessage("AudioController");
		Assert.True(controller.walksound.isPlaying && controller.attacksound.isPlaying && Plays(dog, "attack"));
	}
}
