/*
 * Builds the menu and race scenes in code and registers their builders, so Application.LoadLevel
 * clears the objects and runs the matching one. Make places a named, tagged object, live as soon
 * as it exists; Make<T> also sets its scale and adds one component, the scale giving a Collider's
 * box or a GUI element's viewport rectangle. Race links the race scripts to the objects they use.
 */
using UnityEngine;

/// <summary>
/// The host's scenes, built in code: the menu at build index 0 and the race level _scene_2. The
/// track runs toward -z, and the camera looks along +z.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Index 1 gets no builder, so loading it gives an empty scene.
	/// </summary>
	public static void Add () {
		Engine.scenes[0] = ("menu", Menu);
		Engine.scenes[2] = ("_scene_2", Race);
	}

	public static GameObject Make (string name, float x, float y, float z, string tag = "Untagged") {
		GameObject made = new GameObject(name) { tag = tag };
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	/// <summary>
	/// The depth is 1, so a Collider made here is a box 1 deep in z unless the caller rescales it.
	/// </summary>
	public static T Make<T> (string name, float x, float y, float z, float width, float height) where T : Component, new() {
		GameObject made = Make(name, x, y, z);
		made.transform.localScale = new Vector3(width, height, 1);
		return made.AddComponent<T>();
	}

	public static void Menu () {
		Make("Main Camera", 0, 0, -10, "MainCamera").AddComponent<Camera>();
		GameObject menu = Make("levelMenu", 0, 0, 0);
		menu.AddComponent<AudioSource>();
		levelMenu panel = menu.AddComponent<levelMenu>();
		panel.fullGame = Make<GUITexture>("fullGamePanel", 0.5f, 0.5f, 0, 1, 1);
		panel.fullGame.enabled = false;
		// With the camera at z -10, a touch at viewport (0.5, 0.3) casts a ray from (0, -2, -10)
		// along +z, which crosses this 4 by 1 box spanning y -2.5 to -1.5.
		GameObject lite = Make<Collider>("liteButton", 0, -2, 0, 4, 1).gameObject;
		lite.tag = "lite";
		lite.AddComponent<fullGame>();
		Make<GUITexture>("quitButton", 0.9f, 0.9f, 0, 0.1f, 0.1f).gameObject.AddComponent<exit>();
	}

	public static void Race () {
		Make("Main Camera", 0, 0, -10, "MainCamera").AddComponent<Camera>();
		GameObject player = Make("ball", 0, 0, 0);
		player.AddComponent<Rigidbody>().mass = 50f;
		player.AddComponent<Collider>();
		player.AddComponent<ball>();
		GameObject[] reSpawnPoint = new GameObject[10];
		for(int i=0;i<10;i++)
			reSpawnPoint[i] = Make("reSpawnPoint" + i, 0, 0, -5 * i);
		
		// A fall zone along the left of the track: a fall costs money here.
		Collider fall = Make<Collider>("fallZone", -15, 0, -25, 10, 100);
		// Depth 100 makes the box span z -75 to 25, past every respawn point.
		fall.transform.localScale = new Vector3(10, 100, 100);
		fall.isTrigger = true;
		detectFallAI falls = fall.gameObject.AddComponent<detectFallAI>();
		falls.reSpawnPoint = reSpawnPoint;
		falls.loseMoney = 2;
		falls.moneyDecrease = Make<GUITexture>("moneyDecrease", 2, 2, 0, 0.1f, 0.1f).gameObject;
		
		// The box is 1 deep in z; at -10 per second the ball moves 0.2 a frame, so some frame
		// always overlaps it.
		Collider finish = Make<Collider>("goal", 0, 0, -50, 20, 20);
		finish.isTrigger = true;
		finish.gameObject.AddComponent<AudioSource>();
		goal race = finish.gameObject.AddComponent<goal>();
		race.bestTimeLevel = 60;
		race.bestTimeSound = new AudioClip { name = "bestTime" };
		race.highScoreSound = new AudioClip { name = "highScore" };
		race.playAgainSound = new AudioClip { name = "playAgain" };
		race.roundGUIText = Make<GUIText>("round", 0.5f, 0.6f, 0, 1, 1);
		race.raceScoreGUIText = Make<GUIText>("raceScore", 0.5f, 0.9f, 0, 1, 1);
		Make<GUIText>("highScore", 0.5f, 0.5f, 0, 1, 1);
		Make("highScorePopUp", 0, 0, 0);
		Make<GUIText>("bestTime", 0.5f, 0.5f, 0, 1, 1);
		Make("bestTimePopUp", 0, 0, 0);
		Make("gameOver", 0, 0, 0).AddComponent<findGameOver>();
		Make("position", 0, 0, 0).AddComponent<POSITION>().allMarble = new GameObject[] { player, Marble("AI1", 3, 12f), Marble("AI2", 6, 4f) };
		Make("timer", 0, 0, 0).AddComponent<time>();
		Make<GUIText>("money", 0.1f, 0.9f, 0, 1, 1).gameObject.AddComponent<guiMoney>();
		
		rightArrow arrow = Make<GUITexture>("rightArrow", 0.9f, 0.1f, 0, 0.2f, 0.2f).gameObject.AddComponent<rightArrow>();
		arrow.ball_ = player;
		arrow.forward2 = Make<GUITexture>("forward2", 0.9f, 0.1f, 0, 0.2f, 0.2f);
	}

	// An AI marble with its three waypoints, the last one past the goal.
	static GameObject Marble (string name, float x, float speed) {
		GameObject marble = Make(name, x, 0, 0, "AI");
		marble.AddComponent<Rigidbody>();
		marble.AddComponent<Collider>();
		AIball ai = marble.AddComponent<AIball>();
		ai.speed = speed;
		// With x unchanged the marble heads straight down -z: AI1 at speed 12 comes within 1 of z
		// -15 after about 1.2 s, then targets waypoint 1.
		ai.wayPoint = new GameObject[] { Make(name + "Way0", x, 0, -15), Make(name + "Way1", x, 0, -30), Make(name + "Way2", x, 0, -60) };
		return marble;
	}
}
