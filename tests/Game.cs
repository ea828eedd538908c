// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts a test from a fresh game and scene, and plays the parts a player would.
/// </summary>
static class Game {
	public static void Load (int level) {
		PlayerPrefs.DeleteAll();
		scenManager.Instance = new scenManager();
		guiMoney.playerMoney = 0;
		Engine.quit = false;
		Input.touches = new Touch[0];
		Input.axes.Clear();
		ball.IsRail = false;
		cancelStage.IsTouch = false;
		Scenes.Add();
		Application.LoadLevel(level);
	}

	public static GameObject Find (string name) => GameObject.Find(name);
	public static string Text (string name) => Find(name).GetComponent<GUIText>().text;
	public static void Put (string name, float x, float y, float z) => Find(name).transform.position = new Vector3(x, y, z);

	// A touch at a point of the screen given in viewport units.
	public static void Touch (float x, float y, TouchPhase phase) =>
		Input.touches = new[] { new Touch { position = new Vector2(x * Screen.width, y * Screen.height), phase = phase } };

	// A trigger box of the level at x, 100 deep in z, with one script.
	public static T Trigger<T> (float x, float z = 0) where T : Component, new() {
		Collider box = Scenes.Make<Collider>("trigger" + x, x, 0, z, 10, 100);
		box.transform.localScale = new Vector3(10, 100, 100);
		box.isTrigger = true;
		return box.gameObject.AddComponent<T>();
	}
}
