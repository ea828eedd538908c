public class FallTests {
	static Vector3 At (string name) => Game.Find(name).transform.position;

	static void Fall (string name, float x, float z) {
		Game.Put(name, x, 0, z);
		Engine.Run(0.02f);
	}

	static void FallPastTheLastPoint (float x, Vector3 last) {
		Engine.Run(0.02f);
		Fall("ball", x, -48);
		Assert.Equal(last, At("ball"));
	}

	static GameObject[] Points () => Game.Find("fallZone").GetComponent<detectFallAI>().reSpawnPoint;

	[Fact]
	public void FallsPutMarblesBack () {
		Game.Load(2);
		Engine.Run(0.02f);
		Assert.Equal("X 0", Game.Text("money"));
		AIball ai = Game.Find("AI1").GetComponent<AIball>();
		// detectFallAI: two points back, 20 forward in z, and the ball pays 250 with a marker.
		ai.wayPointIndex = 2;
		Fall("AI1", -15, -30);
		Assert.Equal(new Vector3(3, 0, 5), At("AI1"));
		Assert.Equal(0, ai.wayPointIndex);
		Game.Find("ball").rigidbody.velocity = new Vector3(0, 0, -10);
		Fall("ball", -15, -12);
		Assert.Equal(new Vector3(0, 0, -5), At("ball"));
		Assert.Equal(Vector3.zero, Game.Find("ball").rigidbody.velocity);
		Assert.Equal("X -250", Game.Text("money"));
		Assert.Null(Game.Find("moneyDecrease(Clone)"));
		Engine.Run(0.5f);
		Assert.NotNull(Game.Find("moneyDecrease(Clone)"));
		// Past the last respawn point, each fall script reuses its last respawn position.
		FallPastTheLastPoint(-15, new Vector3(0, 0, -5));
		// detectFall: back to spawnPoint, still.
		Game.Trigger<detectFall>(30).spawnPoint = new Vector3(1, 2, 3);
		Game.Find("ball").rigidbody.angularVelocity = new Vector3(1, 1, 1);
		Fall("ball", 30, -12);
		Assert.Equal(new Vector3(1, 2, 3), At("ball"));
		Assert.Equal(Vector3.zero, Game.Find("ball").rigidbody.angularVelocity);
		// detectAIFall3: one back for both, on the AI marble's waypoint.
		Game.Trigger<detectAIFall3>(50).reSpawnPoint = Points();
		ai.wayPointIndex = 2;
		Fall("AI1", 50, -40);
		Assert.Equal(new Vector3(3, 0, -30), At("AI1"));
		Fall("ball", 50, -12);
		Assert.Equal(new Vector3(0, 0, -10), At("ball"));
		FallPastTheLastPoint(50, new Vector3(0, 0, -10));
		// detectFallAI2: one back on its own points for both, and the AI marble heads for waypoint 1.
		Game.Trigger<detectFallAI2>(70).reSpawnPoint = Points();
		Fall("AI1", 70, -22);
		Assert.Equal(new Vector3(0, 0, -20), At("AI1"));
		Assert.Equal(1, ai.wayPointIndex);
		Fall("ball", 70, -32);
		Assert.Equal(new Vector3(0, 0, -30), At("ball"));
		FallPastTheLastPoint(70, new Vector3(0, 0, -30));
		Assert.Equal(-1000, guiMoney.playerMoney);
	}

	[Fact]
	public void FallRulesDependOnTheScene () {
		// _scene_7: one back for both and no shift in z; detectFallAI2 costs nothing outside _scene_2.
		Engine.scenes[7] = ("_scene_7", Scenes.Race);
		Game.Load(7);
		Engine.Run(0.02f);
		AIball ai = Game.Find("AI1").GetComponent<AIball>();
		ai.wayPointIndex = 2;
		Fall("AI1", -15, -40);
		Assert.Equal(new Vector3(3, 0, -30), At("AI1"));
		Fall("ball", -15, -12);
		Assert.Equal(new Vector3(0, 0, -10), At("ball"));
		Game.Trigger<detectFallAI2>(70).reSpawnPoint = Points();
		Fall("ball", 70, -32);
		Assert.Equal(-250, guiMoney.playerMoney);
		// _scene_5: two back, clamped at the first, and no shift in z.
		Engine.scenes[5] = ("_scene_5", Scenes.Race);
		Game.Load(5);
		Engine.Run(0.02f);
		Game.Find("AI1").GetComponent<AIball>().wayPointIndex = 1;
		Fall("AI1", -15, -30);
		Assert.Equal(new Vector3(3, 0, -15), At("AI1"));
	}
}
