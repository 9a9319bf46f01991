/*
 * Drives level 1, and level 5 once, through the Play helpers and checks the game's objects by
 * name. It covers invisible platforms and collectibles with their counts in GameStats, turrets and
 * the wall laser, hazards and respawning, the maze switch, and the stat screen with its Continue
 * button. Each test loads its level first, then waits set numbers of frames before each check.
 * Those frame counts pin down how long each step of the game may take.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// A fresh lookup on each use, so every assert reads the counts as they stand then, from the
	/// GameStats of the level loaded last.
	/// </summary>
	static Stats Stats => Play.Get<GameStats>("GameStats").GetStats();
	static Transform Player => Play.Find("Player").transform;

	[Fact]
	public void InvisiblePlatformCountsItselfAndIsRevealedOnce()
	{
		Levels.Start(1);
		// Only the level's platform gets geoColBool set. The plain object made beside it has a
		// Renderer and a ShaderVars but no such flag, and serves as the case to compare against
		// below.
		Play.Get<ShaderVars>("InvisPlatform_1").geoColBool = true;
		GameObject plain = new GameObject("Plain");
		plain.AddComponent<Renderer>();
		plain.AddComponent<ShaderVars>();
		// The count is taken after frame 45 and by frame 55: 45 frames leave invisiblePlatforms at
		// 0, ten more bring it to 1, and the plain object is not counted.
		Play.Frames(45);
		Assert.Equal(0, Stats.invisiblePlatforms);
		Play.Frames(10);
		Assert.Equal(1, Stats.invisiblePlatforms);

		Material material = Play.Get<Renderer>("InvisPlatform_1").material;
		// GetFloat in this engine throws for a name never set, so this line also proves the game
		// wrote geoColBool into the material, as 1.
		Assert.Equal(1, material.GetFloat("geoColBool"));
		Assert.Equal(1, material.GetColor("geoColor").g);
		// GetColor gives the default colour for a name never set, so a green part of 0 means
		// geoColor was not set green on the plain object.
		Assert.Equal(0, plain.renderer.material.GetColor("geoColor").g);

		// Two touches, one count. After the reveal the platform is back on the Diffuse shader and
		// its sound is at volume 0.
		Play.Touch("InvisPlatform_1/Trigger");
		Play.Touch("InvisPlatform_1/Trigger");
		Assert.Equal("Diffuse", material.shader.name);
		Assert.Equal(0, Play.Get<AudioSource>("InvisPlatform_1").volume);
		Assert.Equal(1, Stats.platformsRevealed);
	}

	[Fact]
	public void TurretHeadLineIsHiddenAndItsColliderInvisible()
	{
		Levels.Start(1);
		Play.Frames(1);
		Assert.False(Play.Get<LineRenderer>("IP-Robot-1/turretHead").enabled);
		Assert.Equal("Custom/Invis", Play.Get<Renderer>("IP-Robot-1/turretHead/laserCollider").material.shader.name);
	}

	[Fact]
	public void CollectibleCountsItselfAndIsCollected()
	{
		Levels.Start(1);
		// The same 45 to 55 frame window as the platform: the collectible counts into
		// maxCollectibles only after frame 45.
		Play.Frames(45);
		Assert.Equal(0, Stats.maxCollectibles);
		Play.Frames(10);
		Assert.Equal(1, Stats.maxCollectibles);
		Play.Touch("Collectible");
		Assert.Equal(1, Stats.collectiblesGotten);
		// Collecting removes the object itself, so a lookup by name comes back null.
		Assert.Null(GameObject.Find("Collectible"));
	}

	[Fact]
	public void GoalShowsTheStatScreenLineByLineThenContinueLoadsTheNextLevel()
	{
		Levels.Start(1);
		// 60 frames passes the frame-55 point by which the collectible is counted, so the stat
		// screen below reads 1/1. Touching MazeSwitch first brings out the Goal, as the maze
		// switch test shows.
		Play.Frames(60);
		Play.Touch("Collectible");
		Play.Touch("MazeSwitch");
		Play.Touch("Goal");
		Assert.False(Screen.lockCursor);
		// Forward input is held through the whole stat screen. The player still being at the
		// origin 200 frames later shows that movement is ignored while the screen shows.
		Input.SetAxis("Vertical", 1);
		Play.Frames(49);
		// Lines come up one at a time: the Collectibles line is absent after 49 frames, and drawn
		// in green with the chime after 51.
		Assert.DoesNotContain(GUI.record, l => l.Contains("Collectibles"));
		Play.Frames(2);
		// Each stat line sits 50 pixels below the last, at y 284, 334, 384 and 434. The Invisible
		// Platforms line, at 0 of 1, is matched without a colour.
		Assert.Contains("Label \"Collectibles:1/1\" (447, 284, 130, 30) " + Color.green, GUI.record);
		Assert.Equal("chime", Play.Get<AudioSource>("StatsScreen").lastOneShot.name);
		Play.Frames(200);
		Assert.Equal(Vector3.zero, Player.position);
		Assert.Contains("Label \"Invisible Platforms:0/1\" (447, 334, 130, 70)", GUI.record);
		Assert.Contains("Label \"Shots Fired:0\" (447, 384, 130, 70) " + Color.green, GUI.record);
		Assert.Contains("Label \"Deaths:0\" (447, 434, 130, 70) " + Color.green, GUI.record);
		Assert.True(Play.Shows("Continue"));
		// Continue loads the next level, 1 + 1 = 2, and locks the cursor again.
		Play.Click("Continue");
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Screen.lockCursor);

		// From the last level, Continue wraps to the title screen, and time runs there even if
		// the level was paused.
		Levels.Start(5);
		Play.Frames(1);
		Play.Get<StatScreen>("StatsScreen").enabled = true;
		// 251 frames is the 49 + 2 + 200 after which Continue showed above. The pause and the Exit
		// To Main Menu click then leave the pause menu open on its confirm page, with time
		// stopped.
		Play.Frames(251);
		Play.Key(KeyCode.Escape);
		Play.Click("Exit To Main Menu");
		Play.Click("Continue");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(Screen.lockCursor);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SpikesKillAndThePlayerRespawnsAtTheCheckpoint()
	{
		Levels.Start(1);
		Play.Frames(1);
		Play.Touch("TutorialGun");
		// With the gun picked up, one shot leaves 2 of 3. The respawn below brings the count back
		// to 3 and light2 on again.
		Play.Button("Fire1");
		Transform checkpoint = Play.Find("Checkpoint").transform;
		// Until touched, the checkpoint is turned. Touching it and waiting 10 frames set it
		// straight and yellow.
		Assert.NotEqual(Quaternion.identity, checkpoint.rotation);
		Play.Touch("Checkpoint");
		Play.Frames(10);
		Assert.Equal(Quaternion.identity, checkpoint.rotation);
		Assert.Equal(Color.yellow, checkpoint.GetComponent<Renderer>().material.color);

		// (7, 0, 7) is away from both the origin and the checkpoint, so the respawn point can be
		// told apart.
		Player.position = new Vector3(7, 0, 7);
		Play.Touch("Spikes");
		Assert.Equal("hurt", Play.Get<AudioSource>("Player").lastOneShot.name);
		GameObject deadTexture = Play.Find("DeadTexture");
		// After the touch, the dead texture is fully opaque by frame 101, and the player still
		// stands where it died at frame 261. By frame 276 it is at the checkpoint; the hazard test
		// below waits 280.
		Play.Frames(101);
		Assert.Equal(1, deadTexture.GetComponent<GUITexture>().color.a);
		Play.Frames(160);
		Assert.Equal(new Vector3(7, 0, 7), Player.position);
		// Time is slowed just before the respawn so the assert below can show that respawning puts
		// it back to 1.
		Time.timeScale = 0.5f;
		Play.Frames(15);
		Assert.Equal(new Vector3(0, 0, 20), Player.position);
		// Rotations are compared through ToString, which rounds each part to one decimal, so small
		// float errors in the respawn turn do not fail the test.
		Assert.Equal(Quaternion.Euler(0, 90, 0).ToString(), Player.rotation.ToString());
		Assert.Equal(3, Play.Get<Shooting>("Player").bulletsLeft);
		Assert.True(Play.Get<Light>("light2").enabled);
		Assert.Equal(1, Stats.respawnCount);
		Assert.Equal(1, Time.timeScale);
		Play.Frames(80);
		// 80 frames later the texture is hidden and fadeInOver is false again, ready for the next
		// death.
		Assert.False(deadTexture.activeSelf);
		Assert.False(deadTexture.GetComponent<FadeTexture>().fadeInOver);
	}

	[Fact]
	public void TurretBaseAndWallLaserKillAsSpikesDo()
	{
		// Each hazard runs on a freshly started level 1, and respawnCount is expected to be 1 in
		// both passes. With no checkpoint touched, the player comes back at the origin.
		foreach (string hazard in new[] { "TurretBase", "WallLaser/laserCollider" })
		{
			Levels.Start(1);
			Play.Frames(1);
			Player.position = new Vector3(7, 0, 7);
			Play.Touch(hazard);
			Assert.Equal("hurt", Play.Get<AudioSource>("Player").lastOneShot.name);
			Play.Frames(280);
			Assert.Equal(Vector3.zero, Player.position);
			Assert.Equal(1, Stats.respawnCount);
		}
	}

	[Fact]
	public void IdleTurretSweepsItsBeamToWhatItMeets()
	{
		Levels.Start(1);
		Play.Frames(1);
		// Robot 1 starts facing the Wall, 9.5 away.
		Assert.Equal(9.5f - 3, Play.Get<LineRenderer>("IP-Robot-1/turretHead/turret").GetPosition(1).z, 3);
		// The collider's centre sits at the wall distance of 9.5, and its y scale is 19 = 2 x 9.5.
		// The line's end stops 3 short of the wall, at 6.5.
		Transform laserCollider = Play.Find("IP-Robot-1/turretHead/laserCollider").transform;
		Assert.Equal(9.5f, laserCollider.localPosition.z, 3);
		Assert.Equal(19, laserCollider.localScale.y, 3);
		// One frame has turned the head 2 degrees about y; only the quaternion's y part is
		// checked, to 5 places.
		Assert.Equal(Quaternion.Euler(0, 2, 0).y, Play.Find("IP-Robot-1/turretHead").transform.localRotation.y, 5);
		float range = Play.Get<Light>("IP-Robot-1/turretLight").range;
		// The light's range changes from one frame to the next even while the turret is idle.
		Play.Frames(1);
		Assert.NotEqual(range, Play.Get<Light>("IP-Robot-1/turretLight").range);
	}

	[Fact]
	public void TurretAttacksThePlayerInItsBeamThenRestarts()
	{
		Levels.Start(1);
		Play.Frames(1);
		Player.position = new Vector3(-20, 0, 10);
		// The player is placed at (-20, 0, 10), and the touch stands for it walking into robot 2's
		// beam.
		Play.Touch("IP-Robot-2/turretHead/laserCollider");
		// Two frames after the touch the turret attacks: red light, line on and ending at z 1.6,
		// and the head facing the player. The game also runs at a tenth of normal speed, with the
		// pause menu object off.
		Play.Frames(2);
		turretBehavior robot = Play.Get<turretBehavior>("IP-Robot-2");
		Transform head = Play.Find("IP-Robot-2/turretHead").transform;
		Assert.True(robot.IsTurretActive());
		Assert.Equal(Color.red, Play.Get<Light>("IP-Robot-2/turretLight").color);
		Assert.Equal(1, Play.Get<turretLightPulse>("IP-Robot-2").pulseSpeed);
		Assert.True(Play.Get<LineRenderer>("IP-Robot-2/turretHead").enabled);
		Assert.Equal(1.6f, Play.Get<LineRenderer>("IP-Robot-2/turretHead").GetPosition(1).z, 3);
		// Both vectors are unit length, so a distance of 0 to 3 places means the head's forward
		// points straight at the player.
		Assert.Equal(0, Vector3.Distance(head.forward, (Player.position - head.position).normalized), 3);
		Assert.Equal(0.1f, Time.timeScale);
		Assert.False(Play.Find("Menu/PauseMenu").activeSelf);
		Assert.Equal(1.04f, Play.Get<AudioSource>("IP-Robot-2/turretHead/laserSoundCube").pitch, 3);

		// The dead texture belongs to the Spikes object's ReStarterParticle; the turret's kill is
		// checked through that same object.
		GameObject deadTexture = Play.Get<ReStarterParticle>("Spikes").deadTexture;
		// The texture is still hidden 174 frames after the touch and shown at 176. 101 frames
		// later the player has not moved, and 2 more bring the respawn at the origin.
		Play.Frames(172);
		Assert.False(deadTexture.activeSelf);
		Play.Frames(2);
		Assert.True(deadTexture.activeSelf);
		Play.Frames(101);
		Assert.Equal(new Vector3(-20, 0, 10), Player.position);
		Play.Frames(2);
		// After the respawn the turret is back to idle: green light, line off, pause menu object
		// on again, and time at 1.
		Assert.False(robot.IsTurretActive());
		Assert.Equal(Vector3.zero, Player.position);
		Assert.Equal(Color.green, Play.Get<Light>("IP-Robot-2/turretLight").color);
		Assert.False(Play.Get<LineRenderer>("IP-Robot-2/turretHead").enabled);
		Assert.True(Play.Find("Menu/PauseMenu").activeSelf);
		Assert.Equal(1, Time.timeScale);
		// The texture stays up 120 more frames and is gone 10 after that. The turret does not
		// start attacking again on its own.
		Play.Frames(120);
		Assert.True(deadTexture.activeSelf);
		Play.Frames(10);
		Assert.False(deadTexture.activeSelf);
		Assert.False(robot.IsTurretActive());
	}

	[Fact]
	public void WallLaserReachesTheWallOrItsMaximum()
	{
		Levels.Start(1);
		Play.Frames(1);
		// 9.5 x 4.3 = 40.85 is the line's end. The start is 40.85 x -0.2 = -8.17, the collider's z
		// scale 40.85 x 0.85 ≈ 34.72, and its centre 40.85 x 0.41 ≈ 16.75.
		LineRenderer laser = Play.Get<LineRenderer>("WallLaser");
		Transform laserCollider = Play.Find("WallLaser/laserCollider").transform;
		Assert.Equal(9.5f * 4.3f, laser.GetPosition(1).z, 3);
		Assert.Equal(-9.5f * 4.3f * 0.2f, laser.GetPosition(0).z, 3);
		Assert.Equal(9.5f * 4.3f * 0.85f, laserCollider.localScale.z, 3);
		Assert.Equal(9.5f * 4.3f * 0.41f, laserCollider.localPosition.z, 3);
		Assert.True(laserCollider.gameObject.activeSelf);
		Quaternion turn = laserCollider.localRotation;
		// The collider's local rotation changes every frame.
		Play.Frames(1);
		Assert.NotEqual(turn, laserCollider.localRotation);

		Levels.Start(1);
		// Turned away from the wall, the laser meets nothing and its end goes to 2000 x 4.3 =
		// 8600, checked to one decimal place.
		Play.Find("WallLaser").transform.rotation = Quaternion.Euler(0, 180, 0);
		Play.Frames(1);
		Assert.Equal(2000 * 4.3f, Play.Get<LineRenderer>("WallLaser").GetPosition(1).z, 1);
	}

	[Fact]
	public void MazeSwitchShowsTheGoalAndOpensTheMaze()
	{
		Levels.Start(1);
		Play.Frames(10);
		// Touched after 10 frames; one more frame lets the change show.
		Play.Touch("MazeSwitch");
		Play.Frames(1);
		GameObject mazeSwitch = Play.Find("MazeSwitch");
		Assert.True(Play.Find("Goal").activeSelf);
		// This holds only with both BouceObj and RotateObj off. The switch is also set back to the
		// identity rotation and turned red.
		Assert.False(mazeSwitch.GetComponent<BouceObj>().enabled || mazeSwitch.GetComponent<RotateObj>().enabled);
		Assert.Equal(Quaternion.identity, mazeSwitch.transform.rotation);
		Assert.Equal(Color.red, mazeSwitch.renderer.material.color);
		// maze1 carries at least two materials, and the second is the one switched to
		// Custom/Invis.
		Assert.Equal("Custom/Invis", Play.Find("maze1").renderer.materials[1].shader.name);
	}
}
