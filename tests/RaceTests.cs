public class RaceTests {
	static goal Race (int level) {
		Game.Load(level);
		return Game.Find("goal").GetComponent<goal>();
	}

	[Fact]
	public void RaceFinishScoresEachMarbleOnceARound () {
		Race(2);
		Engine.Run(0.02f);
		Assert.Equal("ROUND 1", Game.Text("round"));
		Game.Find("ball").rigidbody.velocity = new Vector3(0, 0, -10);
		Engine.Run(5f);
		Assert.Equal("Position : 2", Game.Text("round"));
		Assert.Equal("point : 19", Game.Text("raceScore"));
		Assert.False(Game.Find("AI1").GetComponent<AIball>().enabled);
		Engine.Run(10.2f);
		Assert.Equal(new[] { 19, 20, 18 }, scenManager.Instance.scoreBoard.Take(3));
		Assert.Equal("ROUND 2", Game.Text("round"));
		// After the reload the AI marbles score again.
		Engine.Run(4.2f);
		Assert.Equal(40, scenManager.Instance.scoreBoard[1]);
	}

	[Fact]
	public void MarbleEnteringTwiceGivesItsPositionBack () {
		Race(2);
		Game.Put("AI1", 3, 0, -50);
		Engine.Run(0.04f);
		Game.Put("AI1", 3, 0, -40);
		Engine.Run(0.04f);
		Game.Put("AI1", 3, 0, -50);
		Engine.Run(0.04f);
		Game.Put("ball", 0, 0, -50);
		Engine.Run(0.04f);
		Assert.Equal("point : 19", Game.Text("raceScore"));
		Assert.Equal(20, scenManager.Instance.scoreBoard[1]);
	}

	[Fact]
	public void AfterRoundThreeTheScoreDecides () {
		// Below objectiveScore the game is over and the menu loads.
		Race(2);
		scenManager.Instance.round = 3;
		Game.Put("ball", 0, 0, -50);
		Engine.Run(5.1f);
		Assert.Equal("Game Over", Game.Text("round"));
		Engine.Run(5f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, scenManager.Instance.round);
		// At objectiveScore the level is cleared and the next one loads.
		Race(2);
		scenManager.Instance.round = 3;
		scenManager.Instance.scoreBoard[0] = 10;
		Game.Put("ball", 0, 0, -50);
		Engine.Run(10.1f);
		Assert.Equal(1, scenManager.Instance.IsLevelClear[1]);
		Assert.Equal(1, PlayerPrefs.GetInt(scenManager.Instance.levelKeys[1]));
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, scenManager.Instance.scoreBoard[0]);
	}

	[Fact]
	public void MoneyFinishClearsOnlyAboveObjective () {
		// Money equal to objectiveMoney fails.
		Race(2).goalType = 2;
		guiMoney.playerMoney = 12000;
		Game.Put("ball", 0, 0, -50);
		Engine.Run(10.1f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, scenManager.Instance.IsLevelClear[1]);
		// More clears it, even after an AI marble got there first; money is reset before the next level.
		Race(2).goalType = 2;
		guiMoney.playerMoney = 12001;
		Game.Put("AI1", 3, 0, -50);
		Engine.Run(0.04f);
		Game.Put("ball", 0, 0, -50);
		Engine.Run(10.1f);
		Assert.Equal(1, PlayerPrefs.GetInt(scenManager.Instance.levelKeys[1]));
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(0, guiMoney.playerMoney);
		// _scene_20 saves its best time and wraps to scene 0.
		Engine.scenes[20] = ("_scene_20", Scenes.Race);
		Race(20).goalType = 2;
		guiMoney.playerMoney = 12001;
		Engine.Run(1.1f);
		Game.Put("ball", 0, 0, -50);
		Engine.Run(10.1f);
		Assert.Equal(1f, PlayerPrefs.GetFloat("keyTimes18"));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void BestTimeIsSavedWhenFaster () {
		// A faster finish is saved and shown with its popup and sound.
		goal finish = Race(2);
		Engine.Run(0.02f);
		Game.Put("ball", 0, 0, -50);
		Engine.Run(0.1f);
		Assert.Equal("Best Time : 00:00", Game.Text("bestTime"));
		Assert.NotNull(Game.Find("bestTimePopUp"));
		Assert.Same(finish.bestTimeSound, finish.audio.clip);
		Assert.Equal(0f, PlayerPrefs.GetFloat("keyTimes0"));
		// A slower one plays the play-again sound and shows gameOver.
		finish = Race(2);
		PlayerPrefs.SetFloat("keyTimes0", 0f);
		Engine.Run(1f);
		Game.Put("ball", 0, 0, -50);
		Engine.Run(0.1f);
		Assert.Same(finish.playAgainSound, finish.audio.clip);
		Assert.NotNull(Game.Find("gameOver"));
		Assert.Null(Game.Find("bestTimePopUp"));
		// 70 s shows with its leading zero.
		Race(2);
		PlayerPrefs.SetFloat("keyTimes0", 600f);
		Engine.Run(70.2f);
		Game.Put("ball", 0, 0, -50);
		Engine.Run(0.1f);
		Assert.Equal("Best Time : 01:10", Game.Text("bestTime"));
		Assert.Equal(70f, PlayerPrefs.GetFloat("keyTimes0"));
	}
}
