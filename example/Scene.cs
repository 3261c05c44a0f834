// The game's scene, made in code as the host would load it from the scene file (which is not in the repository).
using UnityEngine;

public static class Scene
{
	/// <summary>Makes a new scene with every object that the scripts find by name, and their components.</summary>
	public static void Build ()
	{
		// The objects below, with these names, are the ones the scripts and tests look up.
		Engine.NewScene ();
		GameObject main = Obj ("MainObj");
		MainScript ms = main.AddComponent<MainScript> ();
		main.AddComponent<MainMenuScript> ();
		main.AddComponent<Customization> ();
		main.AddComponent<Bot> ();
		Obj ("PluginDeposu").AddComponent<adsManager> ();
		Obj ("Everyplay").AddComponent<EveryplayRecButtons> ();
		Obj ("ControlButtonsPanel").AddComponent<PlayerButtonControls> ();
		Obj ("musicSource").AddComponent<AudioSource> ();
		GameObject fx = Obj ("effectSource");
		fx.AddComponent<AudioSource> ();
		effectController ec = fx.AddComponent<effectController> ();
		// The clip names come back in the tests as log lines such as "sound: jump".
		ec.jumpSound = new AudioClip ("jump");
		ec.potaSound = new AudioClip ("goalPostHit");
		fx = Obj ("effectSourceBall");
		fx.AddComponent<AudioSource> ();
		effectControllerBall eb = fx.AddComponent<effectControllerBall> ();
		eb.dongSound = new AudioClip ("bell");
		eb.macBittiSound = new AudioClip ("matchOver");
		eb.macDevamSound = new AudioClip ("matchGoesOn");
		eb.ballHitSound = new AudioClip ("ballHit");
		// At z -10 the camera sits in front of the 2D objects. Size 5 is the size the tests expect
		// back after a goal's zoom to 3.1.
		GameObject cam = Obj ("Main Camera", null, 0, 0, -10);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ().orthographicSize = 5;
		// The tag is "Ground" with a capital G. The ball players' GroundCheck feet count only
		// "Ground", while LegGraundCheck and CheckOnGorund count only "ground".
		Obj ("Ground", null, 0, -4).tag = "Ground";

		ms._timeScale = 1;
		ms.easeCurveIn = new AnimationCurve ();
		ms.easeCurveOut = new AnimationCurve ();
		ms.maps = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			ms.maps [i] = Obj ("Map" + (i + 1));
			// Every map starts hidden, and starting a match shows exactly one.
			ms.maps [i].SetActive (false);
		}
		ms.zeminmenu = Obj ("MenuGround");
		ms.backButtons = new[] { Obj ("BackButton", null, -600, 289) };
		ms.settingsButton = Obj ("SettingsButton", null, -598, -291);
		ms.settingsButtonShadow = Obj ("SettingsButtonShadow", null, -600, -298);
		ms.blueScoreStatusLabel = new[] { Label ("BlueScoreLabel") };
		ms.redScoreStatusLabel = new[] { Label ("RedScoreLabel") };
		Label ("quittimercounter");

		foreach (string name in new[] { "musicToggleSprite", "effectsToggleSprite", "replaysToggleSprite", "twoButtonsToggleSprite", "everyPlayOpenButton" })
			Obj (name).AddComponent<UISprite> ();
		foreach (string name in new[] { "goalSprite", "whoScores", "ready_Sprite", "wrestle_Sprite" }) {
			GameObject sprite = Obj (name);
			// These cue sprites start invisible and at zero scale.
			sprite.AddComponent<UISprite> ().alpha = 0;
			sprite.transform.localScale = Vector3.zero;
		}
		Obj ("MainMenuButtonsPanel").AddComponent<UIWidget> ();
		// Panels and mode hints start hidden at alpha 0.
		foreach (string name in new[] { "InGamePanel", "SettingsPanel", "quitPanel", "EndGamePanel", "GoalPanel", "onePlayer_oneButtonMode",
			"onePlayer_twoButtonsMode", "twoPlayers_oneButtonMode", "twoPlayers_TwoButtonsMode", "penaltyMode_oneButtonMode", "RedCustomPanel", "BlueCustomPanel" })
			Obj (name).AddComponent<UIWidget> ().alpha = 0;
		// These y values are resting places off screen. The tests see resumeButton move from 537
		// to 97 on a pause and back, BlueWins from 700 to 178 on a blue win, and musicByComposer
		// from -440 to -290 after launch.
		Obj ("musicByComposer", null, -26, -440);
		Obj ("resumeButton", null, 0, 537);
		Obj ("rematchButton", null, 0, 638);
		Obj ("menuButton", null, 0, 740);
		Obj ("BlueWins", null, 0, 700);
		Obj ("RedWins", null, 0, 700);
		Obj ("menuButtonEndGame", null, 0, 803);
		Obj ("rematchButtonEndGame", null, 0, 603);
		Obj ("fbShareButtonEndGame", null, 0, 701);
		Obj ("replayButton", null, -1200, -250);

		Wrestlers ();
		foreach (string name in new[] { "RedPlayer1", "RedPlayer2", "BluePlayer1", "BluePlayer2" })
			BallPlayer (name);
		GameObject top = Obj ("Top", null, 0, 3);
		top.AddComponent<Rigidbody2D> ();
		top.AddComponent<SpriteRenderer> ();
		top.AddComponent<ballStart> ();
		GameObject shadow = Obj ("TopShadow", top);
		shadow.AddComponent<SpriteRenderer> ();
		shadow.AddComponent<DropShadow> ();
		Obj ("areaEffectorRight", null, 8).AddComponent<areaEffector> ();
		Obj ("areaEffectorLeft", null, -8).AddComponent<areaEffector> ();
		Obj ("Pota", null, 8.6f, 1).tag = "potaCollider";
	}

	/// <summary>The two ragdoll wrestlers, joined at the hips, and the smoke prefab that a scoring head spawns.</summary>
	static void Wrestlers ()
	{
		// The smoke is a template for the heads to clone. Every new GameObject joins
		// Engine.objects, so removing it keeps it out of the scene and out of GameObject.Find's
		// reach, and only clones named "Duman(Clone)" appear.
		GameObject smoke = new GameObject ("Duman");
		Engine.objects.Remove (smoke);
		// At y 245 the wrestlers sit far above the arena while the menu shows. A match start moves
		// them down to about -0.15.
		GameObject body = Obj ("WrestlePlayer", null, 0, 245);
		body.AddComponent<Rigidbody2D> ();
		body.AddComponent<Reset> ();
		Part ("SagGot", body, 0.5f, 0).AddComponent<SagKarakter> ();
		Part ("SolGot", body, -0.5f, 0).AddComponent<SolKarakter> ();
		Part ("SagBaldir", body, 0.7f, -0.8f).AddComponent<HingeJoint2D> ();
		Part ("SolBaldir", body, -0.7f, -0.8f).AddComponent<HingeJoint2D> ();
		GameObject leg = Part ("SagBacak", body, 0.8f, -1.8f);
		leg.AddComponent<HingeJoint2D> ();
		leg.AddComponent<SagBacakZemin> ();
		leg = Part ("SolBacak", body, -0.8f, -1.8f);
		leg.AddComponent<HingeJoint2D> ();
		leg.AddComponent<SolBacakZemin> ();
		GameObject head = Part ("SagKafa", body, 0.5f, 1.5f);
		head.AddComponent<BlueHead_Wrestle> ().smoke = smoke;
		Obj ("sagkafadumanobj", head, 0, -0.5f);
		head = Part ("SolKafa", body, -0.5f, 1.5f);
		head.AddComponent<RedHead_Wrestle> ().smoke = smoke;
		Obj ("solkafadumanobj", head, 0, -0.5f);
	}

	/// <summary>A player of the ball game: head, arms, hinged legs, and two feet that check the ground.</summary>
	static void BallPlayer (string name)
	{
		GameObject player = Obj (name);
		player.AddComponent<Rigidbody2D> ();
		// Blue players get -1 and Red players 1. In the tests a sign of -1 turns the kick's leg
		// motor speeds around.
		player.AddComponent<PlayerController> ().sign = name.StartsWith ("Blue") ? -1 : 1;
		Obj ("Head", player);
		Obj ("RightArm", player);
		Obj ("LeftArm", player);
		Obj ("RightLeg", player).AddComponent<HingeJoint2D> ();
		Obj ("LeftLeg", player).AddComponent<HingeJoint2D> ();
		Obj ("LeftFoot", player).AddComponent<GroundCheck> ().isLeft = true;
		Obj ("RightFoot", player).AddComponent<GroundCheck> ();
	}

	static GameObject Part (string name, GameObject parent, float x, float y)
	{
		GameObject part = Obj (name, parent, x, y);
		part.AddComponent<Rigidbody2D> ();
		return part;
	}

	static GameObject Label (string name)
	{
		GameObject label = Obj (name);
		label.AddComponent<UILabel> ().text = "0";
		return label;
	}

	public static GameObject Obj (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject (name);
		// With a null parent the object sits at the root and x, y, z are world values. Otherwise
		// they are local to the parent.
		go.transform.parent = parent ? parent.transform : null;
		go.transform.localPosition = new Vector3 (x, y, z);
		return go;
	}
}
