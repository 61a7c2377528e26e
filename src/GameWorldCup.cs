/*
 * Runs the World Cup chase: the player has 50 balls to reach the target saved under "Target" in
 * PlayerPrefs. AddThrownBall counts balls down, and Update shows what remains. Scoring reports add
 * runs and show winMenu once the total reaches the target. An out or the last ball ends play with
 * the game-over panel and an interstitial on alternate endings; then a click reloads the Worldcup
 * scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameWorldCup : MonoBehaviour {
	public static GameWorldCup instance = null;
	
	public static bool Over {
		get;
		private set;
	}
	public GameObject winMenu;
	static int adcount=0;
	void Start () {
		GameObject.Find ("Main Camera").SendMessage("IntializeADS");
		instance = this;
		
		foreach (Rigidbody2D playball in playballs) {
			if (playball) {
				Destroy(playball.gameObject);
			}
		}
		playballs.Clear();
		
		Over = false;
		
		gamePanel.runs.text = "0";
		gamePanel.balls.text = "50";
		gamePanel.target.text = PlayerPrefs.GetInt("Target",0).ToString ();
		
		data = new GameData();
		data.target=PlayerPrefs.GetInt("Target",0);

		gameOverPanel.controller.transform.position = gameOverPanel.invisiblePosition;
	}
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel ("Menu");
		}
		
		if (canClickToRestart && Input.GetMouseButtonDown(0)) {
			Restart();
		}
		// Rewritten every frame, so the display follows the countdown in AddThrownBall.
		gamePanel.balls.text=""+instance.data.balls;
	}
	
	[Serializable]
	public class GamePanel {
		public TextMesh runs;
		public TextMesh balls;
		public TextMesh target;
	}
	
	[Serializable]
	public class GameOverPanel {
		public GameObject controller;
		public Vector3 visiblePosition;
		public Vector3 invisiblePosition;
		public UILabel runs;
		public UILabel balls;
		public UILabel totalScore;
	}
	
	class GameData {
		public int runs;
		public int target;
		public int balls=50;
	}
	
	List<Rigidbody2D> playballs = new List<Rigidbody2D> ();
	
	private bool canClickToRestart;
	public ScoreVFX scoreVFX;
	
	public GameOverPanel gameOverPanel;
	public GamePanel gamePanel;
	public AudioClip howzat;
	public AudioClip[] soundForScore;
	
	GameData data;
	bool stitchFailedToLoad;
	
	public void Restart () {
		Application.LoadLevel ("Worldcup");
	}
	void StitchClosed(object sender, EventArgs e) {
		ShowGameOverPanel();
	}
	
	public static void AddScore (int value) {
		instance.AddScoreInternal(value);
	}
	
	public static void AddThrownBall (Rigidbody2D ball) {
		// Balls count down here, unlike the other modes.
		instance.data.balls--;
		instance.playballs.Add(ball);
	}
	
	void ShowGameOverPanel () {
		if (!winMenu.active) {
			if(adcount%2==0)
			{
				GameObject.Find("Main Camera").SendMessage("ShowInterstitial");
			}
			adcount++;
			canClickToRestart = true;
	
			GameOverPanel panel = gameOverPanel;
			panel.controller.transform.position = panel.visiblePosition;
			panel.runs.text = gamePanel.runs.text;
			panel.balls.text = gamePanel.balls.text;
			// The total line shows the target; the runs already appear on the runs line.
			panel.totalScore.text = ""+PlayerPrefs.GetInt("Target",0);
		}
	}
	
	void AddScoreInternal (int value) {
		if (Over) {
			return;
		}
		
		if (value > 0) {
			AudioSource.PlayClipAtPoint(soundForScore[value], Vector3.zero);
			
			data.runs += value;
			
			gamePanel.runs.text = data.runs.ToString();
			// Reaching or passing the target both win: with a target of 120, going from 118 to 122
			// wins.
			if(data.runs>=data.target)
			{
				winMenu.SetActive(true);
			}
			
		} 
		// The ball-count test sits in the else branch, so it runs only when this test fails, as
		// after a scoring hit.
		if (value < 1&&!winMenu.active) {
			AudioSource.PlayClipAtPoint(howzat, Vector3.zero);
			Over = true;
			ShowGameOverPanel();
		} else if (data.balls<1&&!winMenu.active) {
			// The last of the 50 balls has been played short of the target, so the innings ends.
			Over = true;
			ShowGameOverPanel();
		}
	}
} 
