/*
 * Runs a free-play innings. Score colliders report each ball's run value through AddScore, and
 * thrown balls are counted through AddThrownBall; both go to the single instance stored in Start.
 * A positive value adds runs and refreshes the runs and strike-rate texts. A value below one ends
 * the innings, shows the game-over panel and stores a new best total in PlayerPrefs. After that a
 * click reloads the scene, and Escape loads Menu.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Game : MonoBehaviour {
	public static Game instance;
	
	/// <summary>
	/// Static so callers can read it without a reference; Start clears it because a restart reloads
	/// the scene.
	/// </summary>
	public static bool Over {
		get;
		private set;
	}
	
	void Start () {
		instance = this;
		
		foreach (Rigidbody2D playball in playballs) {
			if (playball) {
				Destroy(playball.gameObject);
			}
		}
		playballs.Clear();
		
		Over = false;
		
		gamePanel.runs.text = "0";
		gamePanel.strikeRate.text = "0.00";
		
		int highScore = PlayerPrefs.GetInt("High Score", 0);
		gamePanel.highScore.text = highScore.ToString();
		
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
	}
	
	[Serializable]
	public class GamePanel {
		public TextMesh runs;
		public TextMesh strikeRate;
		public TextMesh highScore;
	}
	
	[Serializable]
	public class GameOverPanel {
		public GameObject controller;
		public Vector3 visiblePosition;
		public Vector3 invisiblePosition;
		public UILabel runs;
		public UILabel strikeRate;
		public UILabel totalScore;
	}
	
	class GameData {
		public int runs;
		public int hits;
		public int balls;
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
		Application.LoadLevel (Application.loadedLevel);
	}
	void StitchClosed(object sender, EventArgs e) {
		ShowGameOverPanel();
	}
	
	/// <summary>
	/// Goes through the instance stored in Start, so it fails if called before Start has run.
	/// </summary>
	public static void AddScore (int value) {
		instance.AddScoreInternal(value);
	}
	
	public static void AddThrownBall (Rigidbody2D ball) {
		instance.data.balls++;
		instance.playballs.Add(ball);
	}
	
	void ShowGameOverPanel () {
		canClickToRestart = true;
		
		GameOverPanel panel = gameOverPanel;
		panel.controller.transform.position = panel.visiblePosition;
		panel.runs.text = gamePanel.runs.text;
		panel.strikeRate.text = gamePanel.strikeRate.text;
		int totalScore = Mathf.RoundToInt(data.runs);
		panel.totalScore.text = totalScore.ToString();
		int highScore = PlayerPrefs.GetInt("High Score", 0);
		if (totalScore > highScore) {
			PlayerPrefs.SetInt("High Score", totalScore);
		}
		
	}
	
	void AddScoreInternal (int value) {
		if (Over) {
			return;
		}
		
		if (value > 0) {
			// The clip is picked by the run value itself, so soundForScore needs an entry at every
			// index a collider can report.
			AudioSource.PlayClipAtPoint(soundForScore[value], Vector3.zero);
			
			data.runs += value;
			data.hits++;
			
			// Runs per ball thrown: 10 runs off 4 balls shows 2.50.
			float strikeRate = (float)data.runs / data.balls;
			
			gamePanel.runs.text = data.runs.ToString();
			gamePanel.strikeRate.text = strikeRate.ToString("#0.00");
			
		} 
		// Zero or any negative value ends the innings; this test and the one above never both
		// pass.
		if (value < 1) {
			AudioSource.PlayClipAtPoint(howzat, Vector3.zero);
			Over = true;
			ShowGameOverPanel();
		}
	}
} 
