/*
 * Runs the challenge mode. As in free play, colliders report run values through AddScore and
 * thrown balls are counted. After each report, the level saved under "level" in PlayerPrefs picks
 * one of ten goal checks, and meeting the goal shows winMenu. Once winMenu is active, an out no
 * longer ends play and no further checks run. Game over shows an interstitial on alternate endings
 * and waits for a click to reload the scene; Escape loads Menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameChallenge : MonoBehaviour {
	public static GameChallenge instance = null;

	public static bool Over {
		get;
		private set;
	}

	public GameObject winMenu;
	public bool activeBalls=false;
	public GameObject pauseMenu;
	public GameObject man;
	/// <summary>
	/// Static, so the count survives scene reloads and alternates ads across successive game overs.
	/// </summary>
	static int adcount=0;

	void Start () {
		GameObject.Find("Main Camera").SendMessage("IntializeADS");
		instance = this;
		activeBalls = false;
		foreach (Rigidbody2D playball in playballs) {
			if (playball) {
				Destroy(playball.gameObject);
			}
		}
		playballs.Clear();
		
		Over = false;
		
		gamePanel.fours.text = "0";
		gamePanel.sixes.text = "0";
		gamePanel.runs.text = "0";
		gamePanel.balls.text = "0";
		
		data = new GameData();
		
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

		// Only Challenge4, Challenge6 and Challenge7 set activeBalls, so other levels leave the
		// balls text at 0.
		if(activeBalls)
			gamePanel.balls.text = "" + instance.data.balls;
		
	}
	
	[Serializable]
	public class GamePanel {
		public TextMesh runs;
		public TextMesh balls;
		public TextMesh fours;
		public TextMesh sixes;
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
		public int fours;
		public int sixes;
		public int balls=0;
	}
	
	/// <summary>
	/// Holds the values of an unbroken run of boundaries for the streak challenges; any other value
	/// clears it.
	/// </summary>
	ArrayList consective=new ArrayList();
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
		Application.LoadLevel (Application.loadedLevel);
	}
	void StitchClosed(object sender, EventArgs e) {
		ShowGameOverPanel();
	}
	
	public static void AddScore (int value) {
		instance.AddScoreInternal(value);
	}
	
	public static void AddThrownBall (Rigidbody2D ball) {
		instance.data.balls++;
		instance.playballs.Add(ball);
	}
	
	void ShowGameOverPanel () {
		if (!winMenu.active) {
			// Even counts show the ad: the first, third and fifth game overs do, and the second
			// and fourth do not.
			if(adcount%2==0)
			{
				Debug.Log("Ads show");
				GameObject.Find("Main Camera").SendMessage("ShowInterstitial");
			}
			adcount++;
			canClickToRestart = true;
	
			GameOverPanel panel = gameOverPanel;
			panel.controller.transform.position = panel.visiblePosition;
			panel.runs.text = gamePanel.runs.text;
			panel.balls.text = gamePanel.balls.text;
			int totalScore = Mathf.RoundToInt(data.runs);
			panel.totalScore.text = totalScore.ToString();
		}
	}
	
	void AddScoreInternal (int value) {
		if (Over) {
			return;
		}
		
		if (value > 0) {
			AudioSource.PlayClipAtPoint(soundForScore[value], Vector3.zero);
			
			// Runs are added here, but the runs text is written only by the challenges that
			// display it.
			instance.data.runs += value;
			
		} 
		// An out after the goal has been met leaves play going.
		if (value < 1&&!winMenu.active) {
			AudioSource.PlayClipAtPoint(howzat, Vector3.zero);
			Over = true;
			ShowGameOverPanel();
		}

		// Comes after the out check, so an out's value also reaches the streak checks and resets
		// them; levels outside 0 to 9 match no case.
		if (!winMenu.active) {
			switch(PlayerPrefs.GetInt("level"))
			{
			case(0):
			{
				Challenge1(value);
				break;
				
			}
			case(1):
			{
				Challenge2(value);
				break;
				
			}
			case(2):
			{
				Challenge3(value);
				break;
				
			}
			case(3):
			{
				Challenge4(value);
				break;
				
			}
			case(4):
			{
				Challenge5(value);
				break;
				
			}
			case(5):
			{
				Challenge6(value);
				break;
				
			}
			case(6):
			{
				Challenge7(value);
				break;
				
			}
			case(7):
			{
				Challenge8(value);
				break;
				
			}
			case(8):
			{
				Challenge9(value);
				break;
				
			}
			case(9):
			{
				Challenge10(value);
				break;
				
			}
				
				
			}
		
		}
	}
	/// <summary>
	/// Two fours in a row win: 4, 4 wins on the second four, while 4, 2, 4 clears the streak at the
	/// 2 and starts counting from one again.
	/// </summary>
	void Challenge1(int value)
	{
		if (value == 4) {
			consective.Add(value);
			instance.data.fours++;
			gamePanel.fours.text = ""+instance.data.fours;
			if(consective.Count>=2)
			{
				winMenu.SetActive(true);
			}
		}
		else 
		{
			consective.Clear();
			instance.data.fours=0;
			gamePanel.fours.text = "0";
		}
		

		print ("challenge 1");
	}
	void Challenge2(int value)
	{
		if (value == 6) {
			consective.Add(value);
			instance.data.sixes++;
			gamePanel.sixes.text = ""+instance.data.sixes;
			if(consective.Count>=2)
			{
				winMenu.SetActive(true);
			}
		}
		else 
		{
			consective.Clear();
			instance.data.sixes=0;
			gamePanel.sixes.text = "0";
		}
		print ("challenge 2");
	}
	void Challenge3(int value)
	{
		gamePanel.runs.text = ""+instance.data.runs;
		if(instance.data.runs>=50)
		{
			winMenu.SetActive(true);
		}
		print ("challenge 3");
	}
	/// <summary>
	/// Wins at 50 balls thrown, but the count is checked only when a collider reports a value.
	/// </summary>
	void Challenge4(int value)
	{
		activeBalls = true;
		if (instance.data.balls >= 50) {
			winMenu.SetActive (true);
		}
		print ("challenge 4");
	}
	void Challenge5(int value)
	{
		gamePanel.runs.text = ""+instance.data.runs;
		if(instance.data.runs>=10)
		{
			winMenu.SetActive(true);
		}
		print ("challenge 5");

	}
	/// <summary>
	/// Needs 50 runs within 20 balls; once a 21st ball is thrown, this check can no longer pass.
	/// </summary>
	void Challenge6(int value)
	{
		gamePanel.runs.text = ""+instance.data.runs;
		activeBalls = true;
	
		if(instance.data.runs>=50 && instance.data.balls<=20)
		{
			winMenu.SetActive(true);
		}
		print ("challenge 6");
	}
	void Challenge7(int value)
	{
		gamePanel.runs.text = ""+instance.data.runs;
		activeBalls = true;

		if(instance.data.runs>=100 && instance.data.balls<=40)
		{
			winMenu.SetActive(true);
			
		}	
		print ("challenge 7");

	}
	/// <summary>
	/// Same as Challenge2, but needs six sixes in a row.
	/// </summary>
	void Challenge8(int value)
	{
		if (value == 6) {
			consective.Add(value);
			instance.data.sixes++;
			gamePanel.sixes.text = ""+instance.data.sixes;

			if(consective.Count>=6)
			{
				winMenu.SetActive(true);
				
				
			}
		}
		else 
		{
			consective.Clear();
			instance.data.sixes=0;
			gamePanel.sixes.text = "0";
		}
		print ("challenge 8");
	}
	void Challenge9(int value)
	{
		gamePanel.runs.text = ""+instance.data.runs;
		if(instance.data.runs>=200)
		{
			winMenu.SetActive(true);
		}
		print ("challenge 9");
	}
	void Challenge10(int value)
	{
		gamePanel.runs.text = ""+instance.data.runs;
		
		if(instance.data.runs>=300) {
			winMenu.SetActive(true);
		}
		print ("challenge 10");
	}
	
}
