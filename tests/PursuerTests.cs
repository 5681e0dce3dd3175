/*
 * Tests the angela(Clone) pursuer: in level 3 after the start trigger, and in level 6, where a
 * NavMeshAgent drives it. The tests time its spawn wait, check where it appears and how it leaves
 * when out of view, paused or switched off, and check what a catch changes. StartSpawning clears
 * the printed lines so that counts begin at the trigger.
 */
using UnityEngine;
using Xunit;

public class PursuerTests : Play {

	const string Clone = "angela(Clone)";

	static float WaitForClone(float most) { return Until(() => Obj(Clone) != null, most); }

	void StartSpawning() {
		Do("load 3", "wait 6", "move Player 0 1 7");
		Engine.printed.Clear();
	}

	[Fact]
	public void ThePursuerAppearsAheadAfterItsWaitAndCatchesThePlayer() {
		StartSpawning();
		float waited = WaitForClone(40);
		Assert.InRange(waited, 19.9f, 30);
		Assert.True(Printed("[log] visible detected"));
		Assert.Equal(1, Count("[sound] AudioEffects: scarySee"));
		Assert.InRange(Obj(Clone).transform.position.x, 39, 40);
		Do("wait 12");
		// From about x 39.5 to about 4 in 12 seconds is roughly 3 units a second.
		Assert.InRange(Obj(Clone).transform.position.x, 3, 5);
		Do("wait 1");
		Assert.False(Obj("Main Camera").GetComponent<Camera>().enabled);
		Assert.True(Obj("angelasCamera").GetComponent<Camera>().enabled);
		Assert.False(Obj("RightTouchPad").activeSelf || Obj("Single Joystick").activeSelf);
		Assert.True(Printed("[sound] AudioEffects: catchMusic"));
		Assert.Equal(0, Obj(Clone).GetComponent<angelaBehaviour>().speed);
		// Escape pauses and (640, 430) continues, as the village pause test shows. Once the
		// pursuer has caught, it stays through the pause.
		Do("key Escape", "click 640 430");
		Assert.NotNull(Obj(Clone));
		Do("wait 5");
		Assert.Equal(0, Engine.loadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("nextLoad"));
		Assert.True(Printed("[ad] shown"));
	}

	[Fact]
	public void OutOfViewThePursuerGoesAndANewWaitStarts() {
		StartSpawning();
		WaitForClone(40);
		// A 640-pixel drag turns the view 180 degrees, since 160 pixels turned it 45 in the
		// village test. The pursuer is then behind and leaves at once.
		Do("drag 400 360 1040 360");
		Assert.Null(Obj(Clone));
		Assert.InRange(WaitForClone(40), 19.9f, 30);
		Assert.InRange(Obj(Clone).transform.position.x, -40, -39);
		// Still one, so the second appearance plays no scarySee.
		Assert.Equal(1, Count("[sound] AudioEffects: scarySee"));
	}

	[Fact]
	public void TheSpawnRayRetriesBehindAnObjectAndWaitsAgainOnNothing() {
		StartSpawning();
		Do("move Player 7 1 -20", "wait 40");
		Assert.Null(Obj(Clone));
		Assert.InRange(Count("[log] Other object"), 10, 21);
		Obj("spawnPoint").SetActive(false);
		Do("move Player 0 1 7", "wait 1.1");
		Assert.Equal(1, Count("[log] collision not detected"));
		Obj("spawnPoint").SetActive(true);
		// Up to 1.1 seconds of the new wait ran before spawnPoint came back, so the lower bound is
		// 18.9.
		Assert.InRange(WaitForClone(40), 18.9f, 30);
	}

	[Fact]
	public void PauseRemovesThePursuerAndHoldsTheWait() {
		StartSpawning();
		WaitForClone(40);
		Do("key Escape");
		Assert.Null(Obj(Clone));
		// The full 20 to 30 range after 60 paused seconds shows the wait held while
		// Time.deltaTime, which is step times timeScale, was 0.
		Do("wait 60", "click 640 430");
		Assert.InRange(WaitForClone(40), 19.9f, 30);
	}

	[Fact]
	public void SpawningOffRemovesThePursuerAndOnAgainStartsANewWait() {
		StartSpawning();
		WaitForClone(40);
		angelaSpawner spawner = Obj("angelaSpawnerObject").GetComponent<angelaSpawner>();
		spawner.canSpawn = false;
		Do("wait 100");
		Assert.Null(Obj(Clone));
		spawner.canSpawn = true;
		Assert.InRange(WaitForClone(70), 19.9f, 30);
	}

	[Fact]
	public void TheOlderPursuerComesFromTheNearestPointBeyondThirtyAndCatches() {
		Do("load 6");
		Assert.InRange(WaitForClone(20), 4.9f, 10);
		Assert.InRange(Obj(Clone).transform.position.z, 44, 45);
		Until(() => Printed("[sound] AudioEffects: scarySee") || Obj(Clone).transform.position.z < 14, 30);
		Assert.True(Printed("[sound] AudioEffects: scarySee"));
		Assert.False(Drawn("RUN!"));
		// RUN! is not drawn by z 14 but is drawn by z 7.9.
		Until(() => Obj(Clone).transform.position.z < 7.9f, 10);
		Assert.True(Drawn("RUN!"));
		Until(() => !Obj("Main Camera").GetComponent<Camera>().enabled, 5);
		Assert.InRange(Obj(Clone).transform.position.z, 2, 3);
		Assert.True(Printed("[sound] Main Camera: catchAudio"));
		Assert.False(Obj("RightTouchPad").activeSelf || Obj("Single Joystick").activeSelf);
		Assert.Equal(0, Obj(Clone).GetComponent<NavMeshAgent>().speed);
		Assert.Equal(1, PlayerPrefs.GetInt("ShowAds"));
		Assert.True(Obj("angelasCamera").GetComponent<Camera>().enabled);
		Do("wait 8.1");
		Assert.Equal(0, PlayerPrefs.GetInt("nextLoad"));
		Assert.Equal(0, Engine.loadedLevel);
		Assert.Equal(1, Count("[sound] AudioEffects: scarySee"));
	}

	[Fact]
	public void TheOlderPursuerSeenThenOutOfViewGoesAfterItsWait() {
		Do("load 6");
		WaitForClone(20);
		Until(() => Printed("[sound] AudioEffects: scarySee"), 30);
		Do("move Player 0 1 60");
		// With the player at z 60 the old pursuer goes 3 to 4.6 seconds later. The next one
		// appears at z 20, which is 40 units away and beyond 30.
		Assert.InRange(Until(() => Obj(Clone) == null, 10), 2.9f, 4.6f);
		Assert.InRange(WaitForClone(20), 4.9f, 10);
		Assert.Equal(20, Obj(Clone).transform.position.z, 1);
		Global.isInMiniGame = true;
		Do("wait 0.05");
		Assert.Null(Obj(Clone));
	}
}
