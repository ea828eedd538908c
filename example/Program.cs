// The start: does the host's part for the game's scripts on the stand-in engine. It builds the
// scenes, loads the race level, gives the ball a start speed and holds the right arrow's key for a
// moment, then runs frames until the first round is decided, printing what the game shows.
using UnityEngine;

var shown = new Dictionary<string, string>();

Scenes.Add();
Application.LoadLevel(2);
GameObject player = GameObject.Find("ball");
player.rigidbody.velocity = new Vector3(0, 0, -10);
Input.axes["Horizontal"] = 1f;
Watch(0.1f);
Input.axes["Horizontal"] = 0f;
Watch(2f);
Console.WriteLine($"{Time.time:0.00}s  the ball fell and is back at {player.transform.position}; it sets off again");
player.rigidbody.velocity = new Vector3(0, 0, -10);
Watch(30f);

GameObject[] marbles = POSITION.Instance.allMarble;
for(int i=0;i<marbles.Length;i++)
	Console.WriteLine($"{marbles[i].name}: {scenManager.Instance.scoreBoard[i]} points");
Console.WriteLine($"money: {guiMoney.playerMoney}");
Console.WriteLine($"saved best time: {PlayerPrefs.GetFloat("keyTimes0")} s");

// Runs frames and prints each text that changes, until the round text shows round 2.
void Watch (float seconds) {
	for(float t=0; t<seconds && shown.GetValueOrDefault("round") != "ROUND 2"; t+=Time.deltaTime)
	{
		Engine.Run(Time.deltaTime);
		foreach(string name in new[] { "round", "raceScore", "money", "bestTime" })
		{
			string text = GameObject.Find(name).GetComponent<GUIText>().text;
			if(text != shown.GetValueOrDefault(name, ""))
				Console.WriteLine($"{Time.time:0.00}s  {name}: \"{shown[name] = text}\"");
		}
	}
}
