using UnityEngine;

/// <summary>
/// The build's level list, built in code in place of Unity's scenes: the title scene, then the one
/// example level under each of the five level names.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Index 0 is the title and 1 to 5 are the five names in this order, all built by Level;
	/// LoadLevel and the debug menu's level list go by these indexes, so the order matters.
	/// </summary>
	public static void Register()
	{
		Application.levels.Add(("startMenu", Title));
		foreach (string name in new[] { "tutorial", "Baby Steps", "Bigger Baby Steps", "Jump and Dodge", "Bank Heist" })
			Application.levels.Add((name, Level));
	}

	// Clears the engine, registers the levels and loads the given one.
	public static void Start(int level)
	{
		// Register only adds entries, so it comes after Reset; the indexes above hold only if the
		// list was empty beforehand.
		Engine.Reset();
		Register();
		Application.LoadLevel(level);
		Engine.Frame();
	}

	static void Title()
	{
		Make("StartMenu").AddComponent<StartMenu>().checkMark = new Texture2D { name = "checkMark" };
	}

	static void Level()
	{
		// Blank placeholders for the art and clips.
		Texture2D checkMark = new Texture2D { name = "checkMark" };
		// chime is shared by StatScreen and CheckBox, and hurt by Spikes, TurretBase and the
		// WallLaser collider; the tests check hurt by name as the Player's last clip.
		AudioClip hover = Clip("menuHover"), click = Clip("menuClick"), chime = Clip("chime"), hurt = Clip("hurt");

		// Under a root named Menu; the tests look it up as Menu/PauseMenu.
		GameObject pause = Make("PauseMenu", Make("Menu"));
		pause.AddComponent<AudioSource>();
		PauseMenu pauseMenu = pause.AddComponent<PauseMenu>();
		pauseMenu.menuHover = hover;
		pauseMenu.menuClick = click;
		pauseMenu.checkMark = checkMark;

		DebugMenu debugMenu = Make("DebugMenu").AddComponent<DebugMenu>();
		debugMenu.pauseMenu = pauseMenu;
		GameStats gameStats = Make("GameStats").AddComponent<GameStats>();

		GameObject statsScreen = Make("StatsScreen");
		statsScreen.AddComponent<AudioSource>();
		StatScreen statScreen = statsScreen.AddComponent<StatScreen>();
		// Off at load; the Goal test reaches it through play, and the last-level test enables it
		// directly.
		statScreen.enabled = false;
		statScreen.gameStats = gameStats;
		statScreen.clip = chime;

		Restart restart = Make("Restart").AddComponent<Restart>();
		restart.gameStats = gameStats;

		GameObject deadTexture = Make("DeadTexture");
		deadTexture.AddComponent<GUITexture>();
		deadTexture.AddComponent<FadeTexture>();
		// Inactive at load. The hazards hold this object, and the tests see it go active on a
		// death and inactive again about 80 frames after the respawn.
		deadTexture.SetActive(false);

		GameObject levelName = Make("LevelName");
		levelName.AddComponent<GUIText>().color = new Color(1, 1, 1, 0);
		levelName.AddComponent<FadeText>();

		GameObject player = Make("Player");
		player.AddComponent<CharacterController>();
		player.AddComponent<AudioSource>();
		// One unit above the Player's origin; the Gun hangs from this camera.
		GameObject camera = Make("Main Camera", player, 0, 1, 0);
		camera.AddComponent<Camera>();
		GameObject gun = Make("Gun", camera);
		// Inactive until the TutorialGun is touched; TutorialGunCollide holds it as playerGun, and
		// the tests touch the TutorialGun before firing.
		gun.SetActive(false);
		GameObject jumpBox = Make("JumpBox", player, 0, -1, 0);
		jumpBox.AddComponent<BoxCollider>();
		jumpBox.AddComponent<playerJumpBox>();
		GameObject hearing = Make("Hearing", player);
		hearing.AddComponent<SphereCollider>();
		hearing.AddComponent<lightProximity>();

		FPSControllerTest controller = player.AddComponent<FPSControllerTest>();
		controller.pauseMenuScript = pauseMenu;
		controller.debugMenu = debugMenu;
		controller.defaultFootStep = Clip("footStep");
		Shooting shooting = player.AddComponent<Shooting>();
		shooting.Gun = gun;
		shooting.gameStats = gameStats;
		shooting.debugMenu = debugMenu;
		shooting.pauseMenuScript = pauseMenu;
		restart.shootingScript = shooting;

		// light0 to light2 start on and light3 off; the respawn test expects light2 on afterwards.
		for (int i = 0; i < 4; i++)
			Make("light" + i).AddComponent<Light>().enabled = i < 3;

		GameObject bullet = Make("Bullet");
		bullet.AddComponent<Rigidbody>();
		bullet.AddComponent<SphereCollider>();
		bullet.AddComponent<Bullet>();
		// An inactive template for shots; fired copies appear as Bullet(Clone).
		bullet.SetActive(false);
		shooting.bulletPreFab = bullet;

		GameObject tutorialGun = Make("TutorialGun", null, 0, 0, 5);
		tutorialGun.AddComponent<BoxCollider>();
		tutorialGun.AddComponent<TutorialGunCollide>().playerGun = gun;

		GameObject ammo = Make("Ammo");
		ammo.AddComponent<AudioSource>();
		worldBullet one = ammo.AddComponent<worldBullet>();
		one.shootingScript = shooting;
		one.pauseMenuScript = pauseMenu;
		one.destroyClip = Clip("pickUp");
		GameObject ammoBox = Make("AmmoBox");
		ammoBox.AddComponent<AudioSource>();
		worldBullet_Full full = ammoBox.AddComponent<worldBullet_Full>();
		full.shootingScript = shooting;
		full.pauseMenuScript = pauseMenu;
		full.destroyClip = one.destroyClip;

		// At z 20; a respawn puts the Player at (0, 0, 20), facing startDir, 90 degrees about y.
		GameObject checkpoint = Make("Checkpoint", null, 0, 0, 20);
		checkpoint.AddComponent<BoxCollider>();
		checkpoint.AddComponent<Renderer>();
		checkpoint.AddComponent<AudioSource>();
		CheckBox checkBox = checkpoint.AddComponent<CheckBox>();
		checkBox.startDir = Quaternion.Euler(0, 90, 0);
		checkBox.clip = chime;

		GameObject collectible = Make("Collectible");
		collectible.AddComponent<SphereCollider>();
		collectible.AddComponent<Collectible_1>().gameStats = gameStats;
		collectible.AddComponent<Collectible_1_Particle>();

		GameObject platform = Make("InvisPlatform_1");
		platform.AddComponent<BoxCollider>();
		// Drawn with the hidden shader until the child Trigger is touched, after which the tests
		// expect Diffuse.
		platform.AddComponent<Renderer>().material = new Material(Shader.Find("Custom/Invis"));
		platform.AddComponent<AudioSource>();
		platform.AddComponent<InvisObject>().gameStats = gameStats;
		platform.AddComponent<ShaderVars>();
		GameObject trigger = Make("Trigger", platform);
		trigger.AddComponent<BoxCollider>();
		trigger.AddComponent<InvisObjectTEST>();

		// Heard by Player/Hearing; the collider is what the engine hands to its trigger.
		GameObject sign = Make("TutorialSign1", null, 0, 0, 10);
		sign.AddComponent<BoxCollider>();
		sign.AddComponent<AudioSource>();

		GameObject grass = Make("GrassZone");
		grass.AddComponent<BoxCollider>();
		SoundSetter soundSetter = grass.AddComponent<SoundSetter>();
		soundSetter.player = player;
		soundSetter.clip = Clip("grassStep");

		GameObject spikes = Make("Spikes");
		spikes.AddComponent<BoxCollider>();
		ReStarterParticle reStarter = spikes.AddComponent<ReStarterParticle>();
		reStarter.deadTexture = deadTexture;
		reStarter.clip = hurt;

		GameObject turretBase = Make("TurretBase");
		turretBase.AddComponent<BoxCollider>();
		TURRETCOLLIDER turretCollider = turretBase.AddComponent<TURRETCOLLIDER>();
		turretCollider.deadTexture = deadTexture;
		turretCollider.clip = hurt;

		// Robot 1 faces the Wall from behind it; robot 2 stands aside.
		Robot("IP-Robot-1", 31, 20, 180, player, deadTexture);
		// Faces +z, so a Player at (-20, 0, 10) stands 10 ahead in its beam, where the attack test
		// puts it.
		Robot("IP-Robot-2", -20, 0, 0, player, deadTexture);

		GameObject wallLaser = Make("WallLaser", null, 30, 1, 0);
		wallLaser.AddComponent<LineRenderer>();
		GameObject wallCollider = Make("laserCollider", wallLaser);
		wallCollider.AddComponent<BoxCollider>();
		WallLaserCollider wallLaserCollider = wallCollider.AddComponent<WallLaserCollider>();
		wallLaserCollider.deadTexture = deadTexture;
		wallLaserCollider.clip = hurt;
		wallLaser.AddComponent<WallLaser>();
		GameObject wall = Make("Wall", null, 30, 1, 10);
		// 4 wide and 1 deep: it spans x 28 to 32 and z 9.5 to 10.5, so WallLaser at z 0 facing +z
		// and robot 1 at x 31, z 20 facing -z both meet it 9.5 away.
		wall.transform.localScale = new Vector3(4, 4, 1);
		wall.AddComponent<BoxCollider>();

		GameObject oscillating = Make("OscillatingPlatform");
		oscillating.AddComponent<BoxCollider>();
		OscillateObj oscillate = oscillating.AddComponent<OscillateObj>();
		oscillate.pauseMenuScript = pauseMenu;
		oscillate.dir = new Vector3(1, 0, 0);
		oscillating.AddComponent<MovingPlatform>();
		GameObject top = Make("Top", oscillating);
		top.AddComponent<BoxCollider>();
		top.AddComponent<movingPlatformCollide>();

		Bouncer(Make("Bouncer"), shooting, pauseMenu);
		Make("Spinner").AddComponent<RotateObj>();
		Make("Circler").AddComponent<MoveInCircle>();
		Make("Orbiter", null, 5, 2, 5).AddComponent<MoveInCircleLessTerrible>().UseEditorPos = true;

		GameObject fadeNear = Make("FadeNear");
		fadeNear.AddComponent<BoxCollider>();
		fadeNear.AddComponent<Renderer>();
		fadeNear.AddComponent<InvisProximity>().player = player;
		GameObject appearNear = Make("AppearNear");
		appearNear.AddComponent<BoxCollider>();
		appearNear.AddComponent<Renderer>();
		appearNear.AddComponent<InvisProximityReverse>().player = player;

		// Two materials; touching the MazeSwitch should turn the second one Custom/Invis.
		Make("maze1").AddComponent<Renderer>().materials = new[] { new Material(Shader.Find("Diffuse")), new Material(Shader.Find("Diffuse")) };
		GameObject goal = Make("Goal");
		goal.AddComponent<BoxCollider>();
		goal.AddComponent<Goal_World1>();
		// Inactive until the MazeSwitch is touched.
		goal.SetActive(false);
		GameObject mazeSwitch = Make("MazeSwitch");
		mazeSwitch.AddComponent<BoxCollider>();
		mazeSwitch.AddComponent<Renderer>();
		// The switch bounces and spins until touched; the tests then expect both stopped, the
		// switch back at identity and red.
		Bouncer(mazeSwitch, shooting, pauseMenu);
		mazeSwitch.AddComponent<RotateObj>();
		mazeSwitch.AddComponent<mazeTriggerBox>().goal = goal;
	}

	static void Robot(string name, float x, float z, float turn, GameObject player, GameObject deadTexture)
	{
		GameObject robot = Make(name, null, x, 1, z);
		// turn is in degrees about y; 180 makes the robot look down -z.
		robot.transform.rotation = Quaternion.Euler(0, turn, 0);
		turretBehavior behavior = robot.AddComponent<turretBehavior>();
		behavior.player = player;
		behavior.deadTexture = deadTexture;
		robot.AddComponent<turretLightPulse>();
		GameObject head = Make("turretHead", robot);
		head.AddComponent<LineRenderer>();
		head.AddComponent<IPLaser>();
		Make("turret", head).AddComponent<LineRenderer>();
		// Set beside the beam, as its turned box is in the scenes, so the beam's raycast passes it.
		GameObject laserCollider = Make("laserCollider", head, 1, 0, 0);
		laserCollider.AddComponent<BoxCollider>();
		laserCollider.AddComponent<Renderer>();
		laserCollider.AddComponent<IPRLaserCollider>().deadTexture = deadTexture;
		Make("laserSoundCube", head).AddComponent<AudioSource>();
		Make("laserSoundCube_2", head).AddComponent<AudioSource>();
		Make("deadLight", head).AddComponent<Light>();
		Make("turretLight", robot).AddComponent<Light>();
	}

	static void Bouncer(GameObject obj, Shooting shooting, PauseMenu pauseMenu)
	{
		BouceObj bounce = obj.AddComponent<BouceObj>();
		bounce.shootingScript = shooting;
		bounce.pauseMenuScript = pauseMenu;
	}

	/// <summary>
	/// A new blank clip on each call; callers that want one clip in two places share the object, as
	/// full does with one's.
	/// </summary>
	static AudioClip Clip(string name) => new AudioClip { name = name };

	/// <summary>
	/// Names are not unique: each robot head and the WallLaser have a laserCollider, so lookups go
	/// by path.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject obj = new GameObject(name);
		// Parent first, so the position below is relative to it; with no parent it is a world
		// position.
		obj.transform.parent = parent?.transform;
		obj.transform.localPosition = new Vector3(x, y, z);
		return obj;
	}
}
