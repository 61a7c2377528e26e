// The engine's part, for the stand-in engine: builds each scene's objects as the Unity scene holds
// them, runs frames, and plays the commands typed one a line.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The scene builds below are made in this order: camera, then the scene's root objects, then each
/// one's components. Their behaviours start in that order on the first frame.
/// </summary>
public static class Host {
	/// <summary>
	/// Seconds of game time in each frame. The wait command divides by it, so wait 1 runs
	/// RoundToInt(1 / 0.02) = 50 frames and wait 0.02 runs one.
	/// </summary>
	public const float Step = 0.02f;
	/// <summary>
	/// Application.loadedLevel is a name's index in this array and LoadLevel(int) looks a name up
	/// here, so Play is level 2.
	/// </summary>
	public static readonly string[] Levels = { "Menu", "SceneSelection", "Play", "ChallengeMode", "Worldcup" };

	public static void Main () {
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Command(line);
		}
	}

	public static void Start () {
		// Reset clears the objects, repeating calls, axes and quit flag left by any earlier run.
		// LoadLevel only marks Menu as pending, so the frame below runs on an empty scene, builds
		// Menu at its end, then runs Menu's first frame.
		Engine.Reset();
		Engine.levels = Levels;
		Engine.build = Build;
		Application.LoadLevel("Menu");
		Frame();
	}

	// One frame, and the first frame of a scene that it loaded.
	public static void Frame () {
		// Recurses while each frame loads yet another scene, so a command returns only after the
		// last scene loaded has run one frame.
		if (Engine.Frame(Step) && !Engine.quit) {
			Frame();
		}
	}

	public static void Command (string line) {
		// Runs of spaces give no empty words, and a blank line takes the empty case. A command
		// missing its arguments throws on w[1] or w[2].
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.Length > 0 ? w[0] : "") {
		case "key":
			// Input set here lasts one frame: Engine.Frame clears it after the frame. Axes are the
			// exception and keep their value until set again.
			Input.anyKeyDown = true;
			Frame();
			break;
		case "escape":
			Input.anyKeyDown = true;
			Input.keyDown = KeyCode.Escape;
			Frame();
			break;
		case "tap":
			Input.mouseButtonDown = 0;
			Frame();
			break;
		case "touch":
			Input.touches = new[] { new Touch { position = new Vector2(Number(w[1]), Number(w[2])) } };
			Frame();
			break;
		case "axis":
			Input.axes[w[1]] = Number(w[2]);
			Frame();
			break;
		case "wait":
			// Frames are counted, not timed: 1.1 seconds gives 55 frames, and a value below 0.01
			// gives none.
			for (int i = Mathf.RoundToInt(Number(w[1]) / Step); i > 0; i--) {
				Frame();
			}
			break;
		case "pref":
			// Runs no frame; later frames read the new value.
			PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
			break;
		case "load":
			Application.LoadLevel(w[1]);
			Frame();
			break;
		case "hit":
			Hit(w[1]);
			break;
		case "show":
			Show();
			break;
		case "":
			break;
		default:
			Console.WriteLine("Unknown command: " + line);
			break;
		}
	}

	static float Number (string s) {
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	// Runs frames until the bowler's ball is in play, then reports it reaching the zone of that value.
	static void Hit (string value) {
		GameObject ball = null;
		// Waits up to 500 frames, ten seconds of game time, for an active clone that Instantiate
		// named Ball(Clone). A ball already in play is found at once.
		for (int i = 0; i < 500 && !(ball = GameObject.Find("Ball(Clone)")); i++) {
			Frame();
		}
		GameObject zone = GameObject.Find("Zone " + value);
		if (!ball || !zone) {
			Console.WriteLine("No ball in play, or no zone " + value);
			return;
		}
		Console.WriteLine("Ball reaches zone " + value);
		// Stands in for physics: the zone's behaviours get OnCollisionEnter2D with the ball's
		// collider at once, and no frame runs after it.
		zone.SendMessage("OnCollisionEnter2D", new Collision2D { collider = ball.GetComponent<Collider2D>() });
	}

	static void Show () {
		foreach (GameObject g in Engine.objects) {
			TextMesh mesh = g.GetComponent<TextMesh>();
			UILabel label = g.GetComponent<UILabel>();
			// Lists only objects in the scene that are active through their parents. When an
			// object has both components, its TextMesh text is printed.
			if (g.activeInHierarchy && (mesh || label)) {
				Console.WriteLine(g.name + ": " + (mesh ? mesh.text : label.text));
			}
		}
		GameObject bat = GameObject.Find("Bat"), batsman = GameObject.Find("Batsman"), head = GameObject.Find("Head");
		if (bat) {
			Console.WriteLine("Bat velocity: " + bat.GetComponent<Rigidbody2D>().velocity);
		}
		if (batsman) {
			Console.WriteLine("Batsman Direction: " + batsman.GetComponent<Animator>().GetInteger("Direction"));
		}
		if (head) {
			Console.WriteLine("Head texture: " + head.renderer.material.mainTexture.name);
		}
	}

	// Builds the objects of a scene.
	public static void Build (string scene) {
		// Every scene gets this camera; Camera.main finds it by the MainCamera tag.
		GameObject camera = Make("Main Camera", null, "MainCamera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		if (scene == "Menu") {
			GameObject menu = Make("Menu");
			menu.AddComponent<Menu>();
			menu.AddComponent<AndroidAd>();
		}
		// The menu scenes end here with a Music object tagged Sound and none of the game objects
		// below.
		if (scene == "Menu" || scene == "SceneSelection") {
			Make("Music", null, "Sound").AddComponent<Sound_Script>();
			return;
		}
		GameObject win = null;
		// Scenes other than Play get the ads component on the camera and a Win Menu that starts
		// inactive. GameObject.Find cannot see the Win Menu until it is activated.
		if (scene != "Play") {
			camera.AddComponent<AdsController>().adUnitId = "interstitial-ad-unit";
			win = Make("Win Menu");
			Label("You Win", win).text = "You win!";
			win.SetActive(false);
		}

		GameObject game = Make("Game"), over = Make("Game Over");
		Vector3 hidden = new Vector3(0, 20, 0);
		AudioClip howzat = new AudioClip { name = "howzat" };
		AudioClip[] sounds = new AudioClip[7];
		for (int i = 0; i < sounds.Length; i++) {
			sounds[i] = new AudioClip { name = "score " + i };
		}
		GameObject vfx = Make("ScoreVFX");
		Text("Text", vfx);
		// Prefab takes the effect and its Text child out of the scene, so neither runs nor is
		// found. The component added afterwards goes into every copy.
		ScoreVFX effect = Engine.Prefab(vfx).AddComponent<ScoreVFX>();
		effect.scale = new FloatRange { min = 0.5f, max = 1.5f };

		// Each zone's name carries its value, which is what Hit looks up. Any scene other than
		// Play and ChallengeMode gets the World Cup colliders.
		foreach (int value in new[] { -1, 0, 1, 2, 4, 6 }) {
			GameObject zone = Make("Zone " + value);
			if (scene == "Play") {
				zone.AddComponent<ScoreCollider>().value = value;
			} else if (scene == "ChallengeMode") {
				zone.AddComponent<ScoreColliderChallenge>().value = value;
			} else {
				zone.AddComponent<ScoreColliderWorldCup>().value = value;
			}
		}
		if (scene == "Play") {
			Game g = game.AddComponent<Game>();
			g.gamePanel = new Game.GamePanel { runs = Text("Runs", game), strikeRate = Text("Strike Rate", game), highScore = Text("High Score", game) };
			g.gameOverPanel = new Game.GameOverPanel { controller = over, invisiblePosition = hidden, runs = Label("Over Runs", over), strikeRate = Label("Over Strike Rate", over), totalScore = Label("Over Total", over) };
			g.howzat = howzat;
			g.soundForScore = sounds;
			g.scoreVFX = effect;
		} else if (scene == "ChallengeMode") {
			GameChallenge g = game.AddComponent<GameChallenge>();
			g.gamePanel = new GameChallenge.GamePanel { runs = Text("Runs", game), balls = Text("Balls", game), fours = Text("Fours", game), sixes = Text("Sixes", game) };
			g.gameOverPanel = new GameChallenge.GameOverPanel { controller = over, invisiblePosition = hidden, runs = Label("Over Runs", over), balls = Label("Over Balls", over), totalScore = Label("Over Total", over) };
			g.howzat = howzat;
			g.soundForScore = sounds;
			g.scoreVFX = effect;
			g.winMenu = win;
			// win is never null in this branch, since only Play leaves it null.
			win.AddComponent<YouWinChallenge>();
		} else {
			GameWorldCup g = game.AddComponent<GameWorldCup>();
			g.gamePanel = new GameWorldCup.GamePanel { runs = Text("Runs", game), balls = Text("Balls", game), target = Text("Target", game) };
			g.gameOverPanel = new GameWorldCup.GameOverPanel { controller = over, invisiblePosition = hidden, runs = Label("Over Runs", over), balls = Label("Over Balls", over), totalScore = Label("Over Total", over) };
			g.howzat = howzat;
			g.soundForScore = sounds;
			g.scoreVFX = effect;
			g.winMenu = win;
		}

		GameObject bat = Make("Bat");
		bat.transform.position = new Vector3(3, -2, 0);
		bat.AddComponent<BatControl>().controlObject = bat.AddComponent<Rigidbody2D>();
		GameObject batsman = Make("Batsman");
		batsman.AddComponent<Animator>();
		batsman.AddComponent<playerController>();
		UniformController uniform = batsman.AddComponent<UniformController>();
		uniform.head = Make("Head", batsman.transform);
		uniform.head.AddComponent<Renderer>();
		uniform.headArr = new[] { new Texture2D { name = "Head 1" }, new Texture2D { name = "Head 2" } };
		GameObject ball = Make("Ball");
		ball.AddComponent<Collider2D>();
		GameObject bowler = Make("Bowler");
		bowler.transform.position = new Vector3(-6, 0, 0);
		// The Ball template leaves the scene. Instantiate of this body returns the matching body
		// on a copy named Ball(Clone), which has the collider that Hit sends.
		bowler.AddComponent<Bowler>().ball = Engine.Prefab(ball).AddComponent<Rigidbody2D>();
	}

	static GameObject Make (string name, Transform parent = null, string tag = "Untagged") {
		// The object joins the scene as it is made. A root object is destroyed on the next scene
		// load unless DontDestroyOnLoad kept it.
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.parent = parent;
		return g;
	}

	static TextMesh Text (string name, GameObject parent) {
		return Make(name, parent.transform).AddComponent<TextMesh>();
	}

	static UILabel Label (string name, GameObject parent) {
		return Make(name, parent.transform).AddComponent<UILabel>();
	}
}
