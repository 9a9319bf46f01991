/*
 * Plays level 1 to check the player: mouse look, walking with its footstep sound, and jumping
 * under gravity. It also covers the gun pickup and its shots, ammo coming back over time with
 * lights showing the count, and the ammo pickups. Other tests check that jumps are refused during
 * a robot attack and that input is ignored under the pause menu or stat screen. The walk and jump
 * numbers show each frame is 0.02 seconds long, which the other frame counts rest on.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
	static Transform Player => Play.Find("Player").transform;
	static Shooting Shooting => Play.Get<Shooting>("Player");

	/// <summary>
	/// Lights 0 to 3 show the shots left: with 3 shots lights 0, 1 and 2 are on, firing one turns
	/// light2 off, and a fourth shot lights light3.
	/// </summary>
	static bool Lit(int light) => Play.Get<Light>("light" + light).enabled;

	[Fact]
	public void PlayerLooksWalksFallsAndJumpsOnce()
	{
		Levels.Start(1);
		Play.Frames(1);
		// A pull of -100 on Mouse Y pitches the camera, not the player, and ends at 95 degrees
		// about x, checked on the x part only.
		Input.SetAxis("Mouse Y", -100);
		Play.Frames(1);
		Assert.Equal(Quaternion.Euler(95, 0, 0).x, Play.Find("Player/Main Camera").transform.localRotation.x, 4);
		Input.SetAxis("Mouse Y", 0);
		Input.SetAxis("Mouse X", 35);
		Play.Frames(1);
		Input.SetAxis("Mouse X", 0);
		// 35 x 5 / 3.5 = 50 degrees; then 15 units a second along the facing.
		Input.SetAxis("Vertical", 1);
		// 10 frames of 0.02 s at 15 units a second make 3 units: 3 sin 50 ≈ 2.298 on x and 3 cos
		// 50 ≈ 1.928 on z.
		Play.Frames(10);
		Assert.Equal(3 * System.MathF.Sin(50 * System.MathF.PI / 180), Player.position.x, 3);
		Assert.Equal(3 * System.MathF.Cos(50 * System.MathF.PI / 180), Player.position.z, 3);
		Assert.True(Play.Get<AudioSource>("Player").isPlaying);
		Input.SetAxis("Vertical", 0);
		Play.Frames(1);
		// The footstep sound plays while walking and stops one frame after the input goes to 0.
		Assert.False(Play.Get<AudioSource>("Player").isPlaying);

		Play.Button("Jump");
		// The jump frame rises 8 x 0.02 = 0.16. A second press in the next frame adds no new jump:
		// the height grows by the speed less one step of gravity, 0.16 + (8 - 0.1962) x 0.02 ≈
		// 0.316.
		Assert.Equal(8 * 0.02f, Player.position.y, 3);
		Play.Button("Jump");
		Assert.Equal(0.16f + (8 - 9.81f * 0.02f) * 0.02f, Player.position.y, 3);
		Play.Frames(100);
		// 100 frames bring the player back down to exactly 0.
		Assert.Equal(0, Player.position.y);

		// Off the ground, a JumpBox contact counts as ground.
		Player.position = new Vector3(0, 2, 0);
		Play.Touch("Player/JumpBox", "OnTriggerStay");
		Play.Button("Jump");
		Assert.True(Player.position.y > 2);
	}

	[Fact]
	public void JumpIsRefusedWhileARobotAttacks()
	{
		Levels.Start(1);
		Play.Frames(1);
		Play.Touch("IP-Robot-2/turretHead/laserCollider");
		Play.Frames(1);
		Play.Button("Jump");
		// One frame into robot 2's attack, a jump leaves the player on the ground.
		Assert.Equal(0, Player.position.y);
	}

	[Fact]
	public void NoInputIsTakenWhileThePauseMenuOrStatScreenShows()
	{
		Levels.Start(1);
		Play.Frames(1);
		// The gun is picked up first so that Fire1 would shoot. Under the pause menu and then the
		// stat screen, forward input and Fire1 neither move the player nor spend a shot.
		Play.Touch("TutorialGun");
		Play.Key(KeyCode.Escape);
		Input.SetAxis("Vertical", 1);
		Play.Button("Fire1");
		Input.SetAxis("Vertical", 0);
		Play.Key(KeyCode.Escape);
		Play.Get<StatScreen>("StatsScreen").enabled = true;
		Input.SetAxis("Vertical", 1);
		Play.Button("Fire1");
		Assert.Equal(Vector3.zero, Player.position);
		Assert.Equal(3, Shooting.bulletsLeft);
	}

	[Fact]
	public void FootstepZoneSwapsTheClipUnlessItsColliderIsASphere()
	{
		Levels.Start(1);
		Play.Frames(1);
		AudioSource steps = Play.Get<AudioSource>("Player");
		Play.Touch("GrassZone");
		Assert.Equal("grassStep", steps.clip.name);
		// Leaving the zone puts the usual footStep clip back.
		Play.Touch("GrassZone", "OnTriggerExit");
		Assert.Equal("footStep", steps.clip.name);

		GameObject sphereZone = new GameObject("SphereZone");
		// A zone with a SphereCollider and a new clip, touched the same way, leaves the clip as
		// footStep.
		sphereZone.AddComponent<SphereCollider>();
		SoundSetter setter = sphereZone.AddComponent<SoundSetter>();
		setter.player = Play.Find("Player");
		setter.clip = new AudioClip();
		Play.Touch("SphereZone");
		Assert.Equal("footStep", steps.clip.name);
	}

	[Fact]
	public void GunPickupThenShotsOneBulletAtATime()
	{
		Levels.Start(1);
		Play.Frames(1);
		// Fire1 before the gun is picked up makes no bullet.
		Play.Button("Fire1");
		Assert.Null(GameObject.Find("Bullet(Clone)"));

		Play.Touch("TutorialGun");
		Assert.True(Play.Find("Player/Main Camera/Gun").activeSelf);
		Assert.Null(GameObject.Find("TutorialGun"));
		Assert.True(Lit(0) && Lit(1) && Lit(2));

		Play.Button("Fire1");
		Play.Frames(1);
		Rigidbody bullet = Play.Get<Rigidbody>("Bullet(Clone)");
		// The bullet moves 7 a second along z without gravity; one frame takes it from z 1 to 1 +
		// 7 x 0.02 = 1.14.
		Assert.Equal(7, bullet.velocity.z);
		Assert.False(bullet.useGravity);
		Assert.Equal(1 + 7 * 0.02f, bullet.transform.position.z, 3);
		Assert.False(Lit(2));
		Assert.Equal(2, Shooting.bulletsLeft);
		Assert.Equal(1, Play.Get<GameStats>("GameStats").GetStats().shotsFired);

		// While a bullet is in flight, Fire1 spends nothing. 150 frames later the bullet is gone
		// and the next shot goes out.
		Play.Button("Fire1");
		Assert.Equal(2, Shooting.bulletsLeft);
		Play.Frames(150);
		Assert.Null(GameObject.Find("Bullet(Clone)"));
		Play.Button("Fire1");
		Assert.Equal(1, Shooting.bulletsLeft);

		// With no shots left, Fire1 leaves the count at 0.
		Shooting.bulletsLeft = 0;
		Play.Frames(150);
		Play.Button("Fire1");
		Assert.Equal(0, Shooting.bulletsLeft);
	}

	[Fact]
	public void ShotsComeBackEveryTenSecondsLightingTheNextLightUpToFour()
	{
		Levels.Start(1);
		Play.Frames(1);
		Play.Touch("TutorialGun");
		Play.Button("Fire1");
		// A shot comes back after 498 + 2 = 500 frames, 10 seconds at 0.02 s a frame, and lights
		// light2 again. 500 more bring the fourth shot and light3, and 500 after that the count
		// stays at 4.
		Play.Frames(498);
		Assert.Equal(2, Shooting.bulletsLeft);
		Play.Frames(2);
		Assert.Equal(3, Shooting.bulletsLeft);
		Assert.True(Lit(2));
		Play.Frames(500);
		Assert.True(Lit(3));
		Play.Frames(500);
		Assert.Equal(4, Shooting.bulletsLeft);
	}

	[Fact]
	public void AmmoBobsThenGivesOneShotAndAmmoBoxFillsToFour()
	{
		Levels.Start(1);
		Play.Frames(1);
		Play.Touch("TutorialGun");
		Play.Frames(20);
		Assert.NotEqual(0, Play.Find("Ammo").transform.position.y);
		// While paused the Ammo stops bobbing: its height is the same after 20 frames.
		Play.Key(KeyCode.Escape);
		float y = Play.Find("Ammo").transform.position.y;
		Play.Frames(20);
		Assert.Equal(y, Play.Find("Ammo").transform.position.y);
		Play.Key(KeyCode.Escape);

		// 3 shots plus the one from the Ammo make 4, which lights light3.
		Play.Touch("Ammo");
		Assert.Equal(4, Shooting.bulletsLeft);
		Assert.True(Lit(3));
		Assert.Null(GameObject.Find("Ammo"));
		// The pickup sound plays on from an object of its own.
		AudioSource pickUpSound = Play.Get<AudioSource>("One shot audio");
		Assert.True(pickUpSound.isPlaying && pickUpSound.clip.name == "pickUp");
		// Destroying the sound object makes the later lookup of "One shot audio" find the
		// AmmoBox's sound, not this one.
		Object.Destroy(pickUpSound.gameObject);

		// A full player leaves the box in place.
		Play.Touch("AmmoBox");
		Assert.NotNull(GameObject.Find("AmmoBox"));
		// After InitializeLights and a count of 1, the box fills the player back to 4 and goes
		// away, with its own pickUp sound.
		Shooting.InitializeLights();
		Shooting.bulletsLeft = 1;
		Play.Touch("AmmoBox");
		Assert.Equal(4, Shooting.bulletsLeft);
		Assert.Null(GameObject.Find("AmmoBox"));
		Assert.Equal("pickUp", Play.Get<AudioSource>("One shot audio").clip.name);
	}
}
