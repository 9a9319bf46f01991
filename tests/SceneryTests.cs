/*
 * Drives level scenes frame by frame through the Play and Levels helpers and checks what scenery
 * scripts do to transforms, material alpha, audio volume and GUI text. Each test starts a level,
 * advances a fixed number of frames, then asserts values computed from those counts. Several tests
 * finish by pressing Escape and checking that motion stops over the following frames.
 */
using UnityEngine;
using Xunit;

public class SceneryTests
{
	/// <summary>
	/// The property looks the player up again on each access, so every test gets the player of the
	/// level it has just started.
	/// </summary>
	static Transform Player => Play.Find("Player").transform;

	[Fact]
	public void PlatformSwingsAlongItsDirectionAndCarriesThePlayerOnTop()
	{
		Levels.Start(1);
		Play.Frames(10);
		Transform platform = Play.Find("OscillatingPlatform").transform;
		Vector3 step = Play.Get<OscillateObj>("OscillatingPlatform").GetDeltaPos();
		// Ten frames give an x step of sin(0.05 × 9) × 0.01, while the platform's y stays at 0.
		Assert.Equal(Mathf.Sin(0.05f * 9) * 0.01f, step.x, 5);
		Assert.Equal(0, platform.position.y);
		Play.Touch("OscillatingPlatform/Top", "OnTriggerStay");
		// After one stay event on the top trigger, the player's x ends at 1.25 times the platform
		// step.
		Assert.Equal(step.x * 1.25f, Player.position.x, 5);

		// Once Escape is pressed, the platform's x must not change over the next five frames.
		Play.Key(KeyCode.Escape);
		float x = platform.position.x;
		Play.Frames(5);
		Assert.Equal(x, platform.position.x);
	}

	[Fact]
	public void BouncerBobsWhileUnpausedAndTheOthersCircleAndSpin()
	{
		Levels.Start(1);
		// After 120 frames, Circler sits exactly at (0, 0, 10), Orbiter is 10 from (5, 2, 5), and
		// Spinner's z rotation matches 0.3 × 120 = 36 degrees.
		Play.Frames(120);
		Assert.NotEqual(0, Play.Find("Bouncer").transform.position.y);
		Assert.Equal(new Vector3(0, 0, 10), Play.Find("Circler").transform.position);
		Assert.Equal(10, Vector3.Distance(Play.Find("Orbiter").transform.position, new Vector3(5, 2, 5)), 4);
		Assert.Equal(Quaternion.Euler(0, 0, 0.3f * 120).z, Play.Find("Spinner").transform.rotation.z, 4);

		// Twenty more frames move Circler off the z axis but keep it 10 from the origin.
		Play.Frames(20);
		Transform circler = Play.Find("Circler").transform;
		Assert.NotEqual(0, circler.position.x);
		Assert.Equal(10, Vector3.Distance(circler.position, Vector3.zero), 4);

		Play.Key(KeyCode.Escape);
		float y = Play.Find("Bouncer").transform.position.y;
		Play.Frames(5);
		Assert.Equal(y, Play.Find("Bouncer").transform.position.y);
	}

	[Fact]
	public void ProximityFadesFollowThePlayersDistance()
	{
		Levels.Start(1);
		Play.Frames(1);
		Material fade = Play.Get<Renderer>("FadeNear").material;
		Material appear = Play.Get<Renderer>("AppearNear").material;
		Assert.Equal(0, appear.color.a);

		// Entering at z 10 and staying at z 4 gives 0.4 for the fading object and 0.6 for the
		// appearing one, which fits 4 / 10 and 1 − 4 / 10.
		Player.position = new Vector3(0, 0, 10);
		Play.Touch("FadeNear");
		Play.Touch("AppearNear");
		Player.position = new Vector3(0, 0, 4);
		Play.Touch("FadeNear", "OnTriggerStay");
		Play.Touch("AppearNear", "OnTriggerStay");
		Assert.Equal(0.4f, fade.color.a, 4);
		Assert.Equal(0.6f, appear.color.a, 4);

		// A closer entry keeps the largest distance; near the edge the alpha drops to 0.
		Play.Touch("AppearNear");
		Player.position = new Vector3(0, 0, 9.8f);
		Play.Touch("AppearNear", "OnTriggerStay");
		Assert.Equal(0, appear.color.a);
		// At z 12, past the entry point, the alpha stays at 0 instead of going below it.
		Player.position = new Vector3(0, 0, 12);
		Play.Touch("AppearNear", "OnTriggerStay");
		Assert.Equal(0, appear.color.a);
	}

	[Fact]
	public void SignSoundsByDistanceAndFallsSilentOnExit()
	{
		Levels.Start(1);
		Play.Frames(1);
		GameObject hearing = Play.Find("Player/Hearing");
		Collider sign = Play.Get<Collider>("TutorialSign1");
		AudioSource sound = sign.GetComponent<AudioSource>();
		// Messages go straight to the hearing object, so its trigger handlers run with the sign's
		// collider as the argument.
		hearing.SendMessage("OnTriggerEnter", sign);
		// Volume follows the player's position: z 6 gives 0.6, z 1 gives 0.1, and exiting sets it
		// to 0.
		Player.position = new Vector3(0, 0, 6);
		hearing.SendMessage("OnTriggerStay", sign);
		Assert.Equal(0.6f, sound.volume, 4);
		Player.position = new Vector3(0, 0, 1);
		hearing.SendMessage("OnTriggerStay", sign);
		Assert.Equal(0.1f, sound.volume, 4);
		hearing.SendMessage("OnTriggerExit", sign);
		Assert.Equal(0, sound.volume);

		// A revealed platform is left alone.
		Collider platform = Play.Get<Collider>("InvisPlatform_1");
		// Before its trigger is touched the platform plays at 0.9, and afterwards the stay event
		// leaves it at 0.
		hearing.SendMessage("OnTriggerStay", platform);
		Assert.Equal(0.9f, platform.GetComponent<AudioSource>().volume, 4);
		Play.Touch("InvisPlatform_1/Trigger");
		hearing.SendMessage("OnTriggerStay", platform);
		Assert.Equal(0, platform.GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void LevelTitleFadesInHoldsFadesOutAndGoes()
	{
		Levels.Start(3);
		// After 50 frames the alpha is near 0.5, after 150 it is full and after 200 it is below
		// full. The object still exists at 250 frames and is gone by 310.
		Play.Frames(50);
		GUIText title = Play.Get<GUIText>("LevelName");
		Assert.Equal("Bigger Baby Steps", title.text);
		Assert.Equal(0.5f, title.color.a, 2);
		Play.Frames(100);
		Assert.Equal(1, title.color.a);
		Play.Frames(50);
		Assert.True(title.color.a < 1);
		Play.Frames(50);
		Assert.NotNull(GameObject.Find("LevelName"));
		Play.Frames(60);
		Assert.Null(GameObject.Find("LevelName"));
	}
}
