public class ControlTests {
	[Fact]
	public void MarblesFollowTheirWaypoints () {
		Game.Load(2);
		Engine.Run(2f);
		AIball ai = Game.Find("AI1").GetComponent<AIball>();
		Assert.Equal(1, ai.wayPointIndex);
		Assert.Equal(new Vector3(0, 0, -12), Game.Find("AI1").rigidbody.velocity);
		// It stays on its last waypoint.
		ai.wayPointIndex = 2;
		Game.Put("AI1", 3, 0, -60);
		Engine.Run(1f);
		Assert.Equal(2, ai.wayPointIndex);
		Assert.True((Game.Find("AI1").transform.position - new Vector3(3, 0, -60)).magnitude < 1f);
	}

	[Fact]
	public void RightArrowPushesTheBall () {
		Game.Load(2);
		Engine.Run(0.02f);
		Rigidbody body = Game.Find("ball").rigidbody;
		GUITexture arrow = Game.Find("rightArrow").GetComponent<GUITexture>();
		GUITexture forward2 = Game.Find("forward2").GetComponent<GUITexture>();
		// The key pushes with half the force off a rail.
		Input.axes["Horizontal"] = 1f;
		Engine.Run(0.02f);
		Input.axes.Clear();
		Assert.Equal(-1.6f, body.velocity.x, 3);
		// A click on a rail pushes with the whole force, times factorForce, and shows forward2.
		body.velocity = Vector3.zero;
		Scenes.Make("rail", 0, 0, 0, "rail").AddComponent<Collider>();
		Engine.Run(0.02f);
		factor.factorForce = 2f;
		Game.Find("rightArrow").SendMessage("OnMouseDown");
		factor.factorForce = 1f;
		Engine.Run(0.02f);
		Assert.Equal(-6.4f, body.velocity.x, 3);
		Assert.True(forward2.enabled);
		Assert.Equal(0f, arrow.color.a);
		Game.Find("rightArrow").SendMessage("OnMouseUp");
		Engine.Run(0.02f);
		Assert.False(forward2.enabled);
		// Off the rail, a stationary touch on the arrow pushes; one that ends there lets go.
		Game.Put("ball", 0, 10, 0);
		body.velocity = Vector3.zero;
		Engine.Run(0.02f);
		Game.Touch(0.9f, 0.1f, TouchPhase.Stationary);
		Engine.Run(0.02f);
		Assert.Equal(-1.6f, body.velocity.x, 3);
		Assert.True(forward2.enabled);
		Game.Touch(0.9f, 0.1f, TouchPhase.Ended);
		Engine.Run(0.02f);
		Assert.False(forward2.enabled);
	}

	[Fact]
	public void ChaserPushesTowardThePlayerAhead () {
		Game.Load(1);
		GameObject chaser = Scenes.Make("chaser", -5, 0, 10);
		chaser.AddComponent<Rigidbody>();
		chaser.AddComponent<followPlayer>().player_ = Scenes.Make("ball", 0, 0, 0);
		Engine.Run(0.02f);
		Assert.Equal(20f, chaser.rigidbody.velocity.x, 3);
		Assert.Equal(-60f, chaser.rigidbody.velocity.z, 3);
		// Behind the player it does nothing.
		chaser.rigidbody.velocity = Vector3.zero;
		chaser.transform.position = new Vector3(-5, 0, -10);
		Engine.Run(0.02f);
		Assert.Equal(Vector3.zero, chaser.rigidbody.velocity);
	}

	[Fact]
	public void QuitButtonQuits () {
		Game.Load(0);
		Engine.Run(0.02f);
		Game.Touch(0.5f, 0.5f, TouchPhase.Began);
		Engine.Run(0.02f);
		Assert.False(Engine.quit);
		Game.Touch(0.9f, 0.9f, TouchPhase.Began);
		Engine.Run(0.02f);
		Assert.True(Engine.quit);
		Engine.quit = false;
		Game.Find("quitButton").SendMessage("OnMouseDown");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void FullGamePanelShowsForFiveSeconds () {
		Game.Load(0);
		Engine.Run(0.02f);
		GUITexture panel = levelMenu.Instance.fullGame;
		AudioSource sound = levelMenu.Instance.audio;
		// A tap on the lite button shows the panel with its sound.
		Game.Touch(0.5f, 0.3f, TouchPhase.Began);
		Engine.Run(0.02f);
		Input.touches = new Touch[0];
		Assert.True(panel.enabled);
		Assert.True(sound.isPlaying);
		// A second tap within the 5 s does nothing.
		sound.Stop();
		Game.Find("liteButton").SendMessage("OnMouseDown");
		Assert.False(sound.isPlaying);
		// The panel hides after 5 s, and taps work again.
		Engine.Run(5.1f);
		Assert.False(panel.enabled);
		Game.Find("liteButton").SendMessage("OnMouseDown");
		Assert.True(sound.isPlaying);
	}
}
