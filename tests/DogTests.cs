/*
 * Loads level 5 with the compl setting at 0 to 3 and checks when Dog(Clone) appears, its speed and
 * run, when it is removed, and what a catch switches on and off.
 */
using UnityEngine;
using Xunit;

public class DogTests : Play {

	const string Dog = "Dog(Clone)";

	static float WaitForDog(float most) { return Until(() => Obj(Dog) != null, most); }

	[Fact]
	public void WithNoDifficultyTheChaseGoesBackToTheMenu() {
		Do("load 5");
		// Play's constructor clears the saved settings, so compl reads 0 here.
		Assert.True(Printed("[error] Complexity isn't true"));
		Assert.Equal(0, Engine.loadedLevel);
	}

	[Theory]
	[InlineData(1, 60, 2)]
	[InlineData(2, 40, 3)]
	[InlineData(3, 20, 4)]
	public void TheDogComesAfterTheWaitOfItsDifficultyAndRuns(int difficulty, int least, float speed) {
		Do("pref compl " + difficulty, "load 5");
		// Until counts in float steps of 0.05 seconds, so the lower bound sits 0.1 under the wait
		// to absorb rounding. For difficulty 2 the range is 39.9 to 60.
		Assert.InRange(WaitForDog(100), least - 0.1f, least + 20);
		Do("wait 0.05");
		Assert.Equal(speed, Obj(Dog).GetComponent<NavMeshAgent>().speed);
		Assert.True(Printed("[animation] Dog(Clone): run"));
		Assert.InRange(Obj(Dog).transform.position.z, 28, 30);
	}

	[Fact]
	public void OutOfViewTheDogGoesUnlessItComesBack() {
		Do("pref compl 1", "load 5");
		WaitForDog(100);
		// Coming back within 1.5 seconds keeps the dog through 5 more seconds.
		Do("move Dog(Clone) 0 1 -30", "wait 1.5", "move Dog(Clone) 0 1 25", "wait 5");
		Assert.NotNull(Obj(Dog));
		// Once out of view it is still there after 1.9 seconds and gone after 3.1.
		Do("move Dog(Clone) 0 1 -30", "wait 1.9");
		Assert.NotNull(Obj(Dog));
		Do("wait 1.2");
		Assert.Null(Obj(Dog));
		Assert.InRange(WaitForDog(100), 59.9f, 80);
	}

	[Fact]
	public void TheDogCatchesWithinThreeUnits() {
		Do("pref compl 3", "load 5");
		WaitForDog(100);
		Do("move Dog(Clone) 0 1 6");
		Until(() => Printed("[sound] Main Camera: losed"), 2);
		Assert.InRange(Obj(Dog).transform.position.z, 2.5f, 3);
		Assert.False(Obj("Main Camera").GetComponent<AudioSource>().loop);
		Assert.True(Obj("DogLight").GetComponent<Light>().enabled && Obj("DogCamera").GetComponent<Camera>().enabled);
		Assert.False(Obj("Single Joystick").GetComponent<GUITexture>().enabled);
		Assert.False(Obj("SpotLight").GetComponent<Light>().enabled);
		Assert.False(Obj("Main Camera").GetComponent<Spawner>().playing);
		Assert.InRange(Until(() => Drawn("Next"), 5), 2.9f, 3.1f);
		Do("wait 1");
		Assert.True(Printed("[animation] Dog(Clone): catch"));
		Assert.Equal(1, Count("[sound] Main Camera: losed"));
		Do("click 100 80");
		Assert.Equal(0, Engine.loadedLevel);
	}

	[Fact]
	public void AFallenDogIsRemovedAndTheSpawnerWaitsAgain() {
		Do("pref compl 2", "load 5");
		WaitForDog(100);
		// Dropping it to y -10 removes it within the same command, and the next dog needs the
		// 40-second wait of difficulty 2.
		Do("move Dog(Clone) 0 -10 20");
		Assert.Null(Obj(Dog));
		Assert.InRange(WaitForDog(100), 39.9f, 60);
	}
}
