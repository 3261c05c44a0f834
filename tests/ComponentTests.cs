// Components that are not in the game's scene, each on objects made for the test with the names and tags
// the component looks up.
using UnityEngine;
using Xunit;
using static Scene;

public class ComponentTests
{
	/// <summary>
	/// Each call makes a new object named Floor that carries only the tag and a Collider2D, so the
	/// contacts in these tests differ only in their tag.
	/// </summary>
	static Collider2D Col (string tag)
	{
		GameObject go = Obj ("Floor");
		go.tag = tag;
		return go.AddComponent<Collider2D> ();
	}

	static void Touch (Component c, string message, string tag)
	{
		// Calls the named handler on c's object directly, with a Collision2D around a fresh
		// collider of that tag, as a physics contact would.
		Engine.Message (c.gameObject, message, new Collision2D (Col (tag)));
	}

	static HingeJoint2D Hinge (Component c, string path)
	{
		// Finds the hinge by a slash path below c, such as "RightArm/Leg1". A missing part makes
		// FindChild give null, and the GetComponent call then throws.
		return c.transform.FindChild (path).GetComponent<HingeJoint2D> ();
	}

	// The punching player, its arms, mouth and two LegGraundCheck feet.
	static PlayerScript Puncher ()
	{
		Engine.NewScene ();
		GameObject p = Obj ("Puncher");
		p.AddComponent<Rigidbody2D> ();
		PlayerScript ps = p.AddComponent<PlayerScript> ();
		ps.mouths = new[] { new Sprite ("a"), new Sprite ("b") };
		foreach (string arm in new[] { "RightArm", "LeftArm" }) {
			GameObject upper = Obj (arm, p);
			upper.AddComponent<HingeJoint2D> ();
			Obj ("Leg1", upper).AddComponent<HingeJoint2D> ();
		}
		Obj ("Mouth", Obj ("Head", p)).AddComponent<SpriteRenderer> ();
		// Only the left foot sets LeftOrLeg, so touching it must raise LeftOnGraund and not
		// RightOnGraound.
		Obj ("LeftFoot", p).AddComponent<LegGraundCheck> ().LeftOrLeg = true;
		Obj ("RightFoot", p).AddComponent<LegGraundCheck> ();
		return ps;
	}

	static void Arms (PlayerScript ps, float upper, float lower)
	{
		foreach (string arm in new[] { "RightArm", "LeftArm" }) {
			Assert.Equal (upper, Hinge (ps, arm).motor.motorSpeed);
			Assert.Equal (lower, Hinge (ps, arm + "/Leg1").motor.motorSpeed);
		}
	}

	static void Punch ()
	{
		// Steps one frame, presses the key, then steps a second frame in which the press can act.
		// Every punch in these tests uses this same sequence.
		Engine.Step (0.02f);
		Engine.Press (KeyCode.RightArrow);
		Engine.Step (0.02f);
	}

	[Fact]
	public void PunchAndPullDriveBothArmsMirroredBySign ()
	{
		PlayerScript ps = Puncher ();
		// With sign -1 the idle pose is upper -100 and lower 100 at torque 100. Holding the right
		// arrow gives 1000 and -900, and letting go gives -1000 and 1000.
		ps.sign = -1;
		Engine.Step (0.02f);
		Arms (ps, -100, 100);
		Assert.Equal (100, Hinge (ps, "RightArm").motor.maxMotorTorque);
		Engine.Press (KeyCode.RightArrow);
		Engine.Step (0.02f);
		Arms (ps, 1000, -900);
		SpriteRenderer mouth = ps.transform.FindChild ("Head/Mouth").GetComponent<SpriteRenderer> ();
		Assert.Contains (mouth.sprite, ps.mouths);
		// Clearing the sprite shows that the release itself sets mouths[1], rather than the sprite
		// being left over from the press.
		mouth.sprite = null;
		Engine.Release (KeyCode.RightArrow);
		Engine.Step (0.02f);
		Arms (ps, -1000, 1000);
		Assert.Same (ps.mouths [1], mouth.sprite);
	}

	[Fact]
	public void PunchJumpsUpwardOnlyWhileALegTouchesLowercaseGround ()
	{
		PlayerScript ps = Puncher ();
		ps.transform.eulerAngles = new Vector3 (0, 0, 216.87f); // up is (0.6, -0.8)
		Rigidbody2D rb = ps.GetComponent<Rigidbody2D> ();
		Component left = ps.transform.FindChild ("LeftFoot"), right = ps.transform.FindChild ("RightFoot");
		// A capitalized Ground tag does not count: the punch after it leaves the y velocity at 0.
		Touch (left, "OnCollisionEnter2D", "Ground");
		Punch ();
		Assert.Equal (0, rb.velocity.y);
		Touch (left, "OnCollisionEnter2D", "ground");
		Assert.True (ps.LeftOnGraund);
		Assert.False (ps.RightOnGraound);
		Punch ();
		// The push has length 60, since 36² + 48² = 60². After the left foot leaves, a punch
		// changes nothing. A right-foot contact then adds another 48 in y, giving 96.
		Assert.Equal (36, rb.velocity.x, 2);
		Assert.Equal (48, rb.velocity.y, 2);
		Touch (left, "OnCollisionExit2D", "ground");
		Punch ();
		Assert.Equal (48, rb.velocity.y, 2);
		Touch (right, "OnCollisionEnter2D", "ground");
		Assert.True (ps.RightOnGraound);
		Punch ();
		Assert.Equal (96, rb.velocity.y, 2);
	}

	[Theory]
	[InlineData (50f, true, -7f)]
	[InlineData (300f, true, 8.4f)]
	[InlineData (180f, true, 0f)]
	[InlineData (50f, false, 0f)]
	public void RightingTorqueGrowsWithTiltOnlyOnGround (float z, bool grounded, float spin)
	{
		PlayerScript ps = Puncher ();
		// Tilts of 50 and 300 (that is, -60) both fit spin = -0.14 × tilt, giving -7 and 8.4. A
		// tilt of 180 gives 0, and no contact also gives 0.
		ps.transform.eulerAngles = new Vector3 (0, 0, z);
		if (grounded)
			Touch (ps.transform.FindChild ("RightFoot"), "OnCollisionEnter2D", "ground");
		Engine.Step (0.04f); // the first frame only sees the contact: one frame of torque
		Assert.Equal (spin, ps.GetComponent<Rigidbody2D> ().angularVelocity, 3);
	}

	[Fact]
	public void SpinIsClampedToTwentyEvenOffGround ()
	{
		Rigidbody2D rb = Puncher ().GetComponent<Rigidbody2D> ();
		// No foot touches anything here, so the clamp to ±20 holds without any righting torque.
		rb.angularVelocity = 50;
		Engine.Step (0.02f);
		Assert.Equal (20, rb.angularVelocity);
		rb.angularVelocity = -50;
		Engine.Step (0.02f);
		Assert.Equal (-20, rb.angularVelocity);
	}

	[Fact]
	public void PunchArrivedPausesRightingForOneToThreeSeconds ()
	{
		PlayerScript ps = Puncher ();
		Rigidbody2D rb = ps.GetComponent<Rigidbody2D> ();
		ps.transform.eulerAngles = new Vector3 (0, 0, 50);
		Touch (ps.transform.FindChild ("LeftFoot"), "OnCollisionEnter2D", "ground");
		Engine.Step (0.02f);
		// After the contact frame, PunchArrived keeps angular velocity at 0 for at least 0.96 s.
		// By about 3.2 s in, the righting torque has reached the -20 clamp.
		ps.PunchArrived ();
		Engine.Step (0.96f);
		Assert.Equal (0, rb.angularVelocity);
		Engine.Step (2.2f);
		Assert.Equal (-20, rb.angularVelocity);
	}

	// LeftChar (W, "Sol" joints) and RightChar (UpArrow, "Sag" joints) mirror each other's speeds.
	static GameObject Driver (bool left)
	{
		Engine.NewScene ();
		// Both sides' joints exist whichever driver is added, so a test can check that the other
		// side stays still.
		foreach (string name in new[] { "SolBacak", "SolBaldir", "SagBacak", "SagBaldir" }) {
			GameObject go = Obj (name);
			go.AddComponent<HingeJoint2D> ();
			go.AddComponent<Rigidbody2D> ();
		}
		GameObject d = Obj ("Driver");
		if (left)
			d.AddComponent<LeftChar> ();
		else
			d.AddComponent<RightChar> ();
		return d;
	}

	static T Part<T> (string name)
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	static void Legs (string side, float bacak, float baldir)
	{
		Assert.Equal (bacak, Part<HingeJoint2D> (side + "Bacak").motor.motorSpeed);
		Assert.Equal (baldir, Part<HingeJoint2D> (side + "Baldir").motor.motorSpeed);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void LegDriverSpringsAndCrouchesWithFixedSpeedsThenStops (bool left)
	{
		Driver (left);
		string side = left ? "Sol" : "Sag";
		KeyCode key = left ? KeyCode.W : KeyCode.UpArrow;
		// s flips the signs of the speeds between the two drivers. hold is how long each motion
		// runs before its speeds return to 0: 0.1 s for LeftChar and 0.5 s for RightChar. Each
		// step adds 0.04 s to get past that end.
		float s = left ? -1 : 1, hold = left ? 0.1f : 0.5f;
		Engine.Step (0.02f);
		// With no key down, the driver starts by crouching at ±1000 with both motors on.
		Legs (side, -1000 * s, 1000 * s);
		Assert.True (Part<HingeJoint2D> (side + "Bacak").useMotor && Part<HingeJoint2D> (side + "Baldir").useMotor);
		Engine.Step (hold + 0.04f);
		Legs (side, 0, 0);
		Engine.Press (key);
		Engine.Step (0.04f);
		Legs (side, 5000 * s, -5000 * s);
		Engine.Step (hold + 0.04f);
		Legs (side, 0, 0);
		Engine.Release (key);
		Engine.Step (0.04f);
		Legs (side, -1000 * s, 1000 * s);
		// A press during the crouch, and a release during the spring, each take effect after it.
		Engine.Press (key);
		Engine.Step (hold + 0.04f);
		// The press came mid-crouch, yet after hold + 0.04 s the spring speeds are showing.
		Legs (side, 5000 * s, -5000 * s);
		Engine.Release (key);
		Engine.Step (hold + 0.04f);
		Legs (side, -1000 * s, 1000 * s);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void LegDriverPushesItsOwnLegOncePerPressAfterGround (bool left)
	{
		GameObject d = Driver (left);
		KeyCode key = left ? KeyCode.W : KeyCode.UpArrow;
		Rigidbody2D own = Part<Rigidbody2D> (left ? "SolBacak" : "SagBacak"), other = Part<Rigidbody2D> (left ? "SagBacak" : "SolBacak");
		for (int i = 0; i < 3; i++) {
			if (i == 1)
				Engine.Message (d, "ground", true);
			Engine.Press (key);
			Engine.Step (0.6f);
			Engine.Release (key);
			Engine.Step (0.6f);
			// The expected value is 3000 after the second press and still 3000 after the third,
			// with no new ground message between them.
			Assert.Equal (i == 0 ? 0 : 3000, own.velocity.y, 2);
		}
		Assert.Equal (0, other.velocity.y);
	}

	[Fact]
	public void CheckOnGorundTracksLowercaseGroundContact ()
	{
		Engine.NewScene ();
		CheckOnGorund c = Obj ("Leg").AddComponent<CheckOnGorund> ();
		// Only the lowercase ground tag sets OnGround; Ground is ignored.
		Touch (c, "OnCollisionEnter2D", "Ground");
		Assert.False (c.OnGround);
		Touch (c, "OnCollisionEnter2D", "ground");
		Assert.True (c.OnGround);
		Touch (c, "OnCollisionExit2D", "ground");
		Assert.False (c.OnGround);
	}

	// Camera helpers.
	[Fact]
	public void FollowCameraStepsAQuarterTowardTargetPlusOffsetKeepingDepth ()
	{
		Engine.NewScene ();
		FollowCamera f = Obj ("Cam", null, 0, 0, -10).AddComponent<FollowCamera> ();
		f.target = Obj ("Target", null, 2, 0, 0);
		f.offset = new Vector3 (0, 4, 0);
		// The aim point is (2, 4). After one frame, y has covered a quarter of its gap (1 of 4)
		// but x only 0.05 of 2, and z stays at the camera's -10.
		Engine.Step (0.02f);
		Vector3 p = f.transform.position;
		Assert.Equal (0.05, p.x, 4);
		Assert.Equal (1, p.y, 4);
		Assert.Equal (-10, p.z, 4);
	}

	[Fact]
	public void OrthographicBoundsSpanTheScreenAndSetGoalPositions ()
	{
		Engine.NewScene ();
		Camera cam = Obj ("Cam", null, 0, 0, -10).AddComponent<Camera> ();
		cam.orthographicSize = 4.5f;
		// A half-height of 4.5 and a half-width of 8 mean a 16:9 screen. The call also sets
		// MainScript's static goal and saver positions.
		Bounds b = cam.OrthographicBounds ();
		Assert.Equal (8, b.extents.x, 4);
		Assert.Equal (4.5, b.extents.y, 4);
		Assert.Equal (7.7, MainScript.redKaleXPos, 4);
		Assert.Equal (-7.7, MainScript.blueKaleXPos, 4);
		Assert.Equal (12.5, MainScript.saverTopPos, 4);
	}

	[Fact]
	public void UIViewportFitsItsCameraToTheMarkedRegionOfTheMainCamera ()
	{
		Engine.NewScene ();
		GameObject main = Obj ("Main Camera");
		main.tag = "MainCamera";
		main.AddComponent<Camera> ().orthographicSize = 4.5f;
		GameObject go = Obj ("Viewport");
		Camera cam = go.AddComponent<Camera> ();
		UIViewport v = go.AddComponent<UIViewport> ();
		v.topLeft = Obj ("TopLeft", null, -6, 2.25f).transform;
		v.bottomRight = Obj ("BottomRight", null, 2, -1.125f).transform;
		v.fullSize = 4;
		// The main camera spans x -8..8 and y -4.5..4.5. The marked corners give x = (-6+8)/16 =
		// 0.125, width = 8/16 = 0.5, y = (-1.125+4.5)/9 = 0.375, height = 3.375/9 = 0.375, and
		// size = fullSize 4 × 0.375 = 1.5.
		Engine.Step (0.02f);
		Assert.Equal (0.125, cam.rect.x, 4);
		Assert.Equal (0.375, cam.rect.y, 4);
		Assert.Equal (0.5, cam.rect.width, 4);
		Assert.Equal (0.375, cam.rect.height, 4);
		Assert.Equal (1.5, cam.orthographicSize, 4);
	}

	[Fact]
	public void DropShadowSitsJustUnderItsParentEveryFrame ()
	{
		Engine.NewScene ();
		GameObject shadow = Obj ("Shadow", Obj ("Top", null, 3, 4), 5, 5);
		shadow.AddComponent<DropShadow> ();
		// Though the shadow is placed with 5, 5, it ends at the parent's (3, 4) moved by (-0.1,
		// +0.1).
		Engine.Step (0.04f);
		Assert.Equal (2.9, shadow.transform.position.x, 4);
		Assert.Equal (4.1, shadow.transform.position.y, 4);
	}

	// The two-button player (PlayerController) with its GroundCheck feet.
	static PlayerController Kicker ()
	{
		Engine.NewScene ();
		GameObject p = Obj ("RedPlayer1");
		p.AddComponent<Rigidbody2D> ();
		Obj ("RightLeg", p).AddComponent<HingeJoint2D> ();
		Obj ("LeftLeg", p).AddComponent<HingeJoint2D> ();
		Obj ("LeftFoot", p).AddComponent<GroundCheck> ().isLeft = true;
		Obj ("RightFoot", p).AddComponent<GroundCheck> ();
		return p.AddComponent<PlayerController> ();
	}

	static void Kick (PlayerController pc, float speed)
	{
		foreach (string leg in new[] { "RightLeg", "LeftLeg" }) {
			HingeJoint2D hj = Hinge (pc, leg);
			Assert.True (hj.useMotor);
			Assert.Equal (speed, hj.motor.motorSpeed);
			Assert.Equal (1000, hj.motor.maxMotorTorque);
		}
	}

	[Fact]
	public void KickHoldAndReleaseSwingBothLegsMirroredBySign ()
	{
		PlayerController pc = Kicker ();
		pc.sign = -1;
		// With sign -1, holding swings both legs at -1000 and releasing swings them at 1000, each
		// with torque 1000.
		pc.KickHold ();
		Kick (pc, -1000);
		pc.KickRelease ();
		Kick (pc, 1000);
	}

	[Fact]
	public void KickPushesOnlyWhileGroundCheckReportsAFoot ()
	{
		PlayerController pc = Kicker ();
		Rigidbody2D rb = pc.GetComponent<Rigidbody2D> ();
		GameObject left = pc.transform.FindChild ("LeftFoot").gameObject, right = pc.transform.FindChild ("RightFoot").gameObject;
		// GroundCheck wants the capitalized Ground tag, unlike the lowercase ground used by the
		// PlayerScript feet. Each grounded KickHold adds 60 in y (60, then 120), and with no foot
		// down it adds nothing.
		Engine.Message (left, "OnTriggerStay2D", Col ("ground"));
		Assert.False (pc.leftOnGround);
		Engine.Message (left, "OnTriggerStay2D", Col ("Ground"));
		Assert.True (pc.leftOnGround);
		Assert.False (pc.rightOnGround);
		pc.KickHold ();
		Assert.Equal (60, rb.velocity.y, 3);
		Engine.Message (left, "OnTriggerExit2D", Col ("Ground"));
		Assert.False (pc.leftOnGround);
		pc.KickHold ();
		Assert.Equal (60, rb.velocity.y, 3);
		Engine.Message (right, "OnTriggerStay2D", Col ("Ground"));
		Assert.True (pc.rightOnGround);
		pc.KickHold ();
		Assert.Equal (120, rb.velocity.y, 3);
		Engine.Message (right, "OnTriggerExit2D", Col ("Ground"));
		Assert.False (pc.rightOnGround);
	}
}
