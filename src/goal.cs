/*
 * Runs the finish line of a level. Start resets shared state, caches and hides the high-score and
 * best-time popups, announces the round, and loads this level's stored best time from PlayerPrefs.
 * OnTriggerEnter has two modes. In race mode (goalType 1) it scores the player and AI racers by
 * finishing order. In any other mode it checks the money target. It then schedules game over, a
 * replay of the level, or the next stage through chained Invokes. Once isGoal is set, Update runs
 * the post-race popups: high score first, then a best-time check against time.mins and time.secs.
 */
using UnityEngine;

public class goal : MonoBehaviour {
	public string levelName ;
	public  GameObject player_ ;
	/// <summary>
	/// Set on the player's first arrival, so any later trigger entries by the ball are ignored.
	/// </summary>
	bool IsCol;
	Vector3 tempPos;
	int playerOrder;
	public  int objectiveScore = 30 ;
	public int objectiveMoney = 12000;
	public   int goalType = 1;
	public AudioClip bestTimeSound, highScoreSound, playAgainSound;
	public GUIText roundGUIText;
	public GUIText raceScoreGUIText ;
	string[] keys ;
	int levelIndex;
	float bestTime ;
	public int bestTimeLevel ;
	string[] keyTimes;
	/// <summary>
	/// Finishing-place counter, raised by the player's arrival and by each AI's first arrival.
	/// </summary>
	int positionOrder;
	bool IsPrint;
	/// <summary>
	/// Read in Update after the goal: when true, the best-time popup closes and the game-over panel
	/// is shown.
	/// </summary>
	public static bool IsBestTime;
	GameObject bestTimeOB;
	GUIText bestTimeText;
	GameObject bestTimePopUp;
	GameObject highScorePopUp ;
	public static bool isHigh ;
	public static bool isGoal ;
	bool ifBestTime ;
	public static bool isHighScore;
	float tempSec;
	GameObject highScoreOB ;
	GUIText highScoreText ;
	public static bool isBestTime2 ;
	string minText ;
	string secText ;
	// Use this for initialization
	void Start () {
		time.timeStop = false ;
		positionOrder = 0 ;
		
				scenManager.Instance.resetState();
				
				highScoreOB = GameObject.Find ("highScore");
				highScoreText = highScoreOB.GetComponent<GUIText> ();
		
				highScorePopUp = GameObject.Find ("highScorePopUp");
				highScorePopUp.SetActive (false);
		
				bestTimeOB = GameObject.Find ("bestTime");
				bestTimeText = bestTimeOB.GetComponent<GUIText> ();
		
				bestTimePopUp = GameObject.Find ("bestTimePopUp");
				bestTimePopUp.SetActive (false);
			
			levelIndex = Application.loadedLevel ;
				
				// Per-level keys use the build index less 2. keyTimes names entries 0 to 19,
				// which fits build indexes 2 to 21.
				levelIndex -= 2;
		if (goalType == 1) {
						// Rounds run from 1 to 3; a stored round above 3 starts a new series at
						// round 1.
						if (scenManager.Instance.round > 3)
								scenManager.Instance.round = 1;
						roundGUIText.text = "ROUND " + scenManager.Instance.round;
			// The round banner stays for 2 s, then START! shows for 2 s, then the text is cleared.
			Invoke ("showStartText", 2f);
						
				} 
		else if( goalType == 2)
		{
			Invoke ("showStartText", 0.2f);
			
		}
		keys = new string[16] ;
		for(int i=0; i<8 ; i++)
			keys[i] = "key" + i ;
			
		keyTimes = new string[20] ;
		for(int j=0; j<20; j++)
			keyTimes[j] = "keyTimes" + j ;
			
		// A level with no stored record gets bestTimeLevel as its best time, saved at once so
		// later runs read it back.
		if(PlayerPrefs.HasKey(keyTimes[levelIndex]) == true)
			bestTime = PlayerPrefs.GetFloat(keyTimes[levelIndex]);
		else
		{
			bestTime = bestTimeLevel;
			PlayerPrefs.SetFloat(keyTimes[levelIndex], bestTime);
		}
		}
	
	void showStartText()
	{
		roundGUIText.text = " START !";
		Invoke ("hideRoundText", 2f);
	}
	
	void hideRoundText()
	{
		roundGUIText.text = string.Empty;
	}
	
	void OnTriggerEnter(Collider coll) 
	{
				if (goalType == 1) {
						// Example: arriving third gives positionOrder 3 and adds 21 - 3 = 18
						// points to scoreBoard[0].
						if (coll.name == "ball" && IsCol == false) {
								IsCol = true;
								isGoal = true;
								positionOrder++;
								playerOrder = positionOrder;
								scenManager.Instance.scoreBoard [0] += 21 - positionOrder;
								raceScoreGUIText.text = "point : " + scenManager.Instance.scoreBoard [0];
								time.timeStop = true;
								coll.rigidbody.velocity = Vector3.zero;
								// The round is advanced before the checks below, so finishing
								// round 3 makes it 4 and ends the series.
								scenManager.Instance.round++;
								showPosition ();
								Invoke ("showPointGain", 3f);
								// After rounds 1 and 2 this scene reloads after 10 s. After round
								// 3 the series is lost below objectiveScore points; otherwise the
								// level is marked clear.
								if (scenManager.Instance.round < 4)
										Invoke ("showGUI", 10f);
								else if (scenManager.Instance.scoreBoard [0] < objectiveScore)
										Invoke ("showGameOver", 5f);
								else {
									// Clear flags are indexed by build index minus 1, and the same
									// flag is saved under the matching levelKeys entry.
									scenManager.Instance.IsLevelClear [Application.loadedLevel - 1] = 1;
									PlayerPrefs.SetInt (scenManager.Instance.levelKeys [Application.loadedLevel - 1], 1);
									Invoke ("showNextStage", 5f);
								}
								
						if(audio.isPlaying)
							audio.Stop();
						
			audio.clip = playAgainSound;
			audio.Play();

						}
			// Each AI is matched by name against the 20 marbles in POSITION. Its index selects its
			// entries in scoreBoard and IsCol.
			if (coll.tag == "AI") {
				positionOrder ++;
				
				for(int i=0;i<20;i++)
				{
					if(POSITION.Instance.allMarble[i].name == coll.name)
					{
						
						// An AI crossing again takes no new place, so the else branch undoes the
						// increment above. A first crossing scores the AI, stops it and disables
						// its AIball.
						if(scenManager.Instance.IsCol[i] == false)
						{
							scenManager.Instance.IsCol[i] = true ;
							scenManager.Instance.scoreBoard[i] += 21 - positionOrder;
							
							coll.rigidbody.velocity = Vector3.zero;
							coll.GetComponent<AIball> ().enabled = false;
						}
						else
							positionOrder --;
						break ;
					}
				}
						}
				}
		if (goalType != 1) {
						// Outside race mode the player clears only with strictly more than
						// objectiveMoney. Otherwise the first arrival leads to game over after 5
						// s.
						if (coll.name == "ball" && IsCol == false && guiMoney.playerMoney > objectiveMoney) {
				
								IsCol = true;
								isGoal = true;
				
								scenManager.Instance.IsLevelClear [Application.loadedLevel - 1] = 1;
								PlayerPrefs.SetInt (scenManager.Instance.levelKeys [Application.loadedLevel - 1], 1);
								Invoke ("showNextStage", 5f);

						} 
						else
						if(coll.name == "ball" && IsCol == false)
						{
							IsCol = true;
							Invoke("showGameOver",5f);
						}
					
				}
		
		}
		void showGameOver()
		{
				// Game over resets the round and the player's score, then returns to build index 0
				// after another 5 s.
				scenManager.Instance.round = 1;
					roundGUIText.text = "Game Over";
					
					scenManager.Instance.scoreBoard [0]  = 0;
					Invoke ("loadStart", 5f); 
		}
		void showNextStage()
		{
				scenManager.Instance.round = 1;
				roundGUIText.text = "Loading.. ";
				
				Invoke ("loadNext", 5f);
		
		}
		void loadStart()
		{
				Application.LoadLevel (0);
		}
		void loadNext()
		{
				// Money and score are cleared before leaving; after _scene_20, play returns to
				// build index 0 instead of the next scene.
				guiMoney.playerMoney = 0;
				scenManager.Instance.scoreBoard [0] = 0;
			
				if (Application.loadedLevelName == "_scene_20")
						Application.LoadLevel (0);
				else
						Application.LoadLevel (Application.loadedLevel + 1);
		}
		void showPosition()
		{
				roundGUIText.text = "Position : " + positionOrder;
		}
		void showPointGain()
		{
	
				// Uses playerOrder, captured on the player's arrival, because positionOrder keeps
				// growing as AI racers finish.
				roundGUIText.text = "Point : " + (21 - playerOrder);
		}
		void showGUI()
		{
				// Reloads this scene for the next round, using the round counter already advanced
				// on scenManager.
				Application.LoadLevel (Application.loadedLevel);
		}
		// Update is called once per frame
		void Update () 
		{
			if (isGoal) 
			{
				// isHigh latches, so this choice is made once per goal. With a new high score the
				// popup shows and the best-time check waits until isHighScore becomes true;
				// without one the check runs at once.
				if(highAcore.IsHighScore && isHigh == false)
				{
					highAcore.IsHighScore = false;
					isHigh = true ;
					audio.clip = highScoreSound ;
					audio.Play();
					
					highScorePopUp.SetActive(true);
					
				}
				else if(isHigh == false)
				{
					isHigh = true;
					
					ifBestTime = true ;
					
				}
				if (isHighScore) 
				{
					isHighScore = false ;
					highScorePopUp.SetActive(false );
					ifBestTime = true;
				}
				// The best time is stored in seconds. Whole minutes are compared first, and the
				// remaining seconds only when the minutes are equal.
				if(ifBestTime)
				{
					ifBestTime = false ;
					// Example: a stored 125 s is 2 whole minutes, so a run at 1:50 beats it and
					// stores 1 * 60 + 50 = 110.
					if((int)(bestTime / 60) > time.mins)
					{
						bestTime = time.mins * 60 + time.secs;
						
						PlayerPrefs.SetFloat(keyTimes[levelIndex], bestTime);
						
						// The four branches zero-pad minutes and seconds below 10, so 65 s shows
						// as 01:05.
						if(bestTime / 60 < 10 && bestTime % 60 < 10)
							bestTimeText.text = "Best Time : 0" + (int)(bestTime/60) + ":0" + (int)(bestTime%60);
						else if(bestTime / 60 >= 10 && bestTime % 60 < 10)
							bestTimeText.text = "Best Time : " + (int)(bestTime/60) + ":0" + (int)(bestTime%60);
						else if(bestTime / 60 < 10 && bestTime % 60 >= 10)
							bestTimeText.text = "Best Time : 0" + (int)(bestTime/60) +":"+ (int)(bestTime%60);
						else
							bestTimeText.text = "Best Time : " + (int)(bestTime/60) +":"+ (int)(bestTime%60);
						
						if(audio.isPlaying)
							audio.Stop();
						
						audio.clip = bestTimeSound ;
						audio.Play();
						
						bestTimePopUp.SetActive(true);
						isBestTime2 = true ;
						
					}
					else if((int)(bestTime / 60) == time.mins)
					{
						if((bestTime % 60) > time.secs) 
						{
							bestTime = time.mins * 60 + time.secs;
							
							PlayerPrefs.SetFloat(keyTimes[levelIndex], bestTime);
							
							if(bestTime / 60 < 10 && bestTime % 60 < 10)
								bestTimeText.text = "Best Time : 0" + (int)(bestTime/60) + ":0" + (int)(bestTime%60);
							else if(bestTime / 60 >= 10 && bestTime % 60 < 10)
								bestTimeText.text = "Best Time : " + (int)(bestTime/60) + ":0" + (int)(bestTime%60);
							else if(bestTime / 60 < 10 && bestTime % 60 >= 10)
								bestTimeText.text = "Best Time : 0" + (int)(bestTime/60) +":"+ (int)(bestTime%60);
							else
								bestTimeText.text = "Best Time : " + (int)(bestTime/60) +":"+ (int)(bestTime%60);
							
							if(audio.isPlaying)
								audio.Stop();
							
							audio.clip = bestTimeSound ;
							audio.Play();
							
							bestTimePopUp.SetActive(true);
							isBestTime2 = true ;
							
						}
						else
						{
							// Equal or slower seconds end with the replay sound and the game-over
							// panel instead of a record.
							if(audio.isPlaying)
								audio.Stop();
							
							audio.clip = playAgainSound;
							audio.Play();
							findGameOver.gameOver_.SetActive(true );
						}
						
					}
					else
					{
						if(audio.isPlaying)
							audio.Stop();
						
						audio.clip = playAgainSound;
						audio.Play();
						findGameOver.gameOver_.SetActive(true );
					}
					
				}
				
				// Closing the best-time popup through IsBestTime leads to the same game-over panel
				// as a run with no record.
				if(IsBestTime)
				{
					IsBestTime = false;
					bestTimePopUp.SetActive(false);
					if(audio.isPlaying)
						audio.Stop();
					
					audio.clip = playAgainSound;
					audio.Play();
					findGameOver.gameOver_.SetActive(true );
				}
			}
		}
}
