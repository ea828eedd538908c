/// <summary>
/// Tests level pieces, the timer and scene set-up scripts. Most load index 1, which has no builder
/// and so gives an empty scene, then add objects by hand and step frames with Engine.Run. Each
/// frame is 0.02 s, so each assert after a run checks a total over a known count of frames. Static
/// fields of the scripts outlive scene loads and tests.
/// </summary>
public class PieceTests {
	[Fact]
	public void GemsAndGearTurnAndBob () {
		Game.Load(1);
		GameObject gem = Scenes.Make("gem", 0, 0, 0);
		gem.AddComponent<BobbingGem>();
		gem.AddComponent<SpinningGem>();
		gear1 gear = Scenes.Make("gear", 0, 0, 0).AddComponent<gear1>();
		gear.speed = 2f;
		gear.cw = false;
		// 0.6 s is 30 frames, so the asserts expect the gem to turn 1 degree and the gear 2 a
		// frame, backwards since cw is false.
		Engine.Run(0.6f);
		Assert.Equal(0.029f, gem.transform.position.y, 4);
		Assert.Equal(30f, gem.transform.eulerAngles.y);
		Assert.Equal(-60f, gear.transform.eulerAngles.z);
		// 29 more frames, 1.18 s in all, bring the gem back to height 0.
		Engine.Run(0.58f);
		Assert.Equal(0f, gem.transform.position.y, 4);
	}

	[Fact]
	public void ScaledGuiTextFollowsTheScreen () {
		Game.Load(1);
		Scenes.Make<GUIText>("title", 0.5f, 0.5f, 0, 1, 1).gameObject.AddComponent<ScaledGuiText>().offset = new Vector2(0.5f, 0.25f);
		Engine.Run(0.02f);
		GUIText title = Game.Find("title").GetComponent<GUIText>();
		Assert.Equal(80, title.fontSize);
		// The asserts expect the offset times the 800 by 600 screen.
		Assert.Equal(new Vector2(400, 150), title.pixelOffset);
	}

	[Fact]
	public void LevelPiecesActOnTheBall () {
		Game.Load(1);
		GameObject player = Scenes.Make("ball", 0, 0, 0);
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		// Each trigger box is 10 wide in x, so the ball's 1-wide box at x 10, 20, 30 or 40
		// overlaps only the box at that x; edges that just touch do not count.
		Game.Trigger<createTorn>(10).tornPrefab = Scenes.Make("torn", 0, 0, 0, "torn");
		Game.Trigger<dynamic>(20);
		Game.Trigger<dynamicDisable>(30);
		Game.Trigger<donut>(40);
		Scenes.Make("rock", 0, 0, 6).AddComponent<destroySelf>().zValue = 5f;
		Engine.Run(0.02f);
		Assert.Null(Game.Find("rock"));
		Game.Put("ball", 10, 0, 0);
		Engine.Run(0.02f);
		GameObject[] torn = GameObject.FindGameObjectsWithTag("torn");
		Assert.Equal(50, torn.Length);
		Assert.Equal(new Vector3(58.98f, -1574, -1299), torn[1].transform.position);
		Game.Put("ball", 20, 0, 0);
		Engine.Run(0.02f);
		Assert.Equal(CollisionDetectionMode.ContinuousDynamic, player.rigidbody.collisionDetectionMode);
		Game.Put("ball", 30, 0, 0);
		Engine.Run(0.02f);
		Assert.Equal(CollisionDetectionMode.Discrete, player.rigidbody.collisionDetectionMode);
		player.rigidbody.velocity = new Vector3(0, 0, -10);
		Game.Put("ball", 40, 0, 0);
		Engine.Run(0.02f);
		Assert.Equal(new Vector3(226.8099f, 660.1738f, 894.5762f), player.transform.position);
		Assert.Equal(Vector3.zero, player.rigidbody.velocity);
	}

	[Fact]
	public void SceneSetUpFindsItsObjects () {
		Action build = () => {
			Scenes.Make("ball", 1, 2, 3);
			Scenes.Make("lift_", 4, 5, 6);
			Scenes.Make("crate", 0, 0, 1, "crate");
			Scenes.Make("crate", 0, 0, 2, "crate");
			Scenes.Make("gameOver", 0, 0, 0).AddComponent<findGameOver>();
			Scenes.Make("pleaseWait", 0, 0, 0);
			Scenes.Make("loading", 0, 0, 0).AddComponent<findLoading>();
			Scenes.Make("setUp", 0, 0, 0).AddComponent<getPos>();
		};
		Engine.scenes[3] = ("_scene_3", build);
		Engine.scenes[6] = ("_scene_6", build);
		// Loaded twice, _scene_3 stores its crates from the first place again.
		Game.Load(3);
		Engine.Run(0.02f);
		Application.LoadLevel(3);
		Engine.Run(0.02f);
		Assert.Equal(2, getPos.crateCount);
		Assert.Equal(new Vector3(0, 0, 2), getPos.tempCratePos[1]);
		Assert.Equal(new Vector3(1, 2, 3), getPos.ballPos);
		Assert.False(findGameOver.gameOver_.activeSelf);
		Assert.False(findLoading.pleaseWait.activeSelf || findLoading.loading.activeSelf);
		Application.LoadLevel(6);
		Engine.Run(0.02f);
		Assert.Equal(new Vector3(4, 5, 6), getPos.liftPos);
	}

	[Fact]
	public void TimerCountsLevelTimeUntilStopped () {
		Game.Load(1);
		time.timeStop = false;
		Scenes.Make("timer", 0, 0, 0).AddComponent<time>();
		// 3055 frames: 61.1 s since this level loaded, so 1 minute and 1 second.
		Engine.Run(61.1f);
		Assert.Equal((1, 1), (time.mins, time.secs));
		time.timeStop = true;
		Engine.Run(2f);
		Assert.Equal((1, 1), (time.mins, time.secs));
		// Game.Load does not reset timeStop, so it is cleared here for later tests.
		time.timeStop = false;
	}
}
