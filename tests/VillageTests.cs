/*
 * Tests level 3, which the constructor loads, across its parts: intro camera, dialog lines, touch
 * look, skybox, quest, door and key, map, pause and sensitivity screens, trigger colliders,
 * pumpkin light, lamp, bell and timed scary sounds. A move places the Player at a world point and
 * a click lands on a screen point. Most tests first wait 6 seconds to pass the intro.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class VillageTests : Play {

	public VillageTests() { Do("load 3"); }

	static Transform Pose(string name) { return Obj(name).transform; }

	[Fact]
	public void TheIntroShowsItsCameraThenGivesTheViewBack() {
		Assert.False(Obj("Main Camera").GetComponent<Camera>().enabled);
		Assert.True(Obj("IntroCamera").GetComponent<Camera>().enabled);
		Assert.True(Printed("[animation] IntroCamera: StartCameraAnim"));
		Assert.True(Printed("[animation] HiddenDoor: doorHiddenOpen"));
		Do("wait 6");
		Assert.True(Obj("Main Camera").GetComponent<Camera>().enabled);
		Assert.False(Obj("IntroCamera").GetComponent<Camera>().enabled);
	}

	[Fact]
	public void DialogShowsALineForEightSecondsInTheSavedLanguage() {
		Assert.True(Drawn("I: Okay, i am here. What's next?"));
		Assert.Equal(11, Obj("DialogData").GetComponent<DialogData>().phrases.Count);
		Do("pref language 3", "load 3", "wait 7.5");
		Assert.True(Drawn("我：好的，我到了。接下來呢？"));
		// The line is visible at 7.5 seconds and gone at 8.5, so it ends between them.
		Do("wait 1");
		Assert.False(Drawn("我：好的，我到了。接下來呢？"));
	}

	[Fact]
	public void LookingTurnsTheCameraAndWhatFollowsIt() {
		// The left half of the screen is this pad, and a drag that starts there does not turn the
		// camera.
		Assert.Equal(new Rect(0, 0, 640, 720), Obj("LeftTouchPad").GetComponent<GUITexture>().pixelInset);
		Do("wait 6");
		Assert.Equal(90, Pose("Main Camera").eulerAngles.y, 2);
		Do("drag 700 360 860 360");
		// Dragging 160 pixels right turns the yaw from 90 to 45, and the compass arrow is drawn at
		// 360 - 45 = 315.
		Assert.Equal(45, Pose("Main Camera").eulerAngles.y, 2);
		Assert.Contains(Engine.draws, d => d.text == "compassArrow" && d.angle == 315);
		Do("drag 100 360 700 360");
		Assert.Equal(45, Pose("Main Camera").eulerAngles.y, 2);
		Do("drag 700 360 700 0");
		// Dragging 360 pixels up gives a pitch of 50. Dragging 720 pixels down gives 315, which is
		// how localEulerAngles reports -45.
		Assert.Equal(50, Pose("Main Camera").localEulerAngles.x, 2);
		Do("drag 700 0 700 720");
		Assert.Equal(315, Pose("Main Camera").localEulerAngles.x, 2);
		// These follow the camera's yaw of 45 but keep their pitch at 0.
		foreach (string follower in new[] { "spawnPointParent", "RotateHelper" }) {
			Assert.Equal(45, Pose(follower).eulerAngles.y, 2);
			Assert.Equal(0, Pose(follower).eulerAngles.x, 2);
		}
	}

	[Fact]
	public void TheSkyboxIsACopyFedWithItsTransform() {
		Material galaxy = Obj("GalaxyBox").GetComponent<GalaxyBoxUpdater>().galaxyBox;
		Assert.NotSame(galaxy, RenderSettings.skybox);
		Do("move GalaxyBox 5 0 0");
		// The matrix is indexed [row, column], so [0, 3] is the x of the translation, here the 5
		// of the move.
		Assert.Equal(5, RenderSettings.skybox.GetMatrix("_RotationMatrix")[0, 3]);
	}

	[Fact]
	public void TheStartTriggerStartsTheQuestThatTheSixthTableCompletes() {
		Do("wait 6", "move Player 0 1 7");
		Assert.True(Drawn("...: So, you must collect 6 ancient tables."));
		Assert.True(Drawn("Ancient tables: 0"));
		Assert.Null(Obj("StartTrigger"));
		Assert.True(Obj("angelaSpawnerObject").GetComponent<angelaSpawner>().canSpawn);
		// The 20-pixel turn alone leaves Table1 in place. The click in the loop is what removes
		// it.
		Do("move Player 7 1 -20", "drag 640 360 660 360");
		Assert.NotNull(Obj("Table1"));
		for (int i = 1; i <= 6; i++) {
			Assert.True(Drawn("Ancient tables: " + (i - 1)));
			// Table i is reached at x = 10i - 3, which is 7 for the first and 57 for the sixth, at
			// z -20.
			Do("move Player " + (10 * i - 3) + " 1 -20", "click 640 360");
			Assert.Null(Obj("Table" + i));
		}
		Assert.True(Obj("Quest Manager").GetComponent<QuestManager>().completed[2]);
		Assert.DoesNotContain(Engine.draws, d => d.text.StartsWith("Ancient tables"));
	}

	[Fact]
	public void TheDoorOpensOnlyWithTheKey() {
		Do("wait 6", "move Player 17 1 20", "click 640 360");
		Assert.True(Drawn("Hmm... 'Be carefull'. I have a bad feeling about this."));
		Assert.True(Obj("Door").activeSelf);
		Do("move Player 7 1 20", "click 640 360");
		Assert.Null(Obj("Key"));
		Assert.Contains("key", Obj("Inventory Manager").GetComponent<InventoryManager>().items);
		Do("move Player 17 1 20", "click 640 360");
		Assert.False(Obj("Door").activeSelf);
	}

	[Fact]
	public void TheCornerOfTheScreenTogglesTheMap() {
		Do("click 1100 10");
		Assert.False(Drawn("map"));
		// A click at (1270, 10) opens the map and one at (1100, 10) does not. A click at the
		// centre closes it.
		Do("click 1270 10");
		Assert.True(Drawn("map"));
		Do("click 640 360");
		Assert.False(Drawn("map"));
	}

	[Fact]
	public void PauseFreezesTimeUntilContinueAndQuitOpensTheMenu() {
		Do("pref language 2", "load 3", "key Escape");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Global.isInPause);
		Assert.False(Obj("RightTouchPad").activeSelf);
		Assert.False(Obj("Single Joystick").activeSelf);
		Assert.True(Drawn("Продовжити"));
		Do("click 640 430");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Global.isInPause);
		Assert.True(Obj("RightTouchPad").activeSelf && Obj("Single Joystick").activeSelf);
		Do("key Escape", "click 640 600");
		Assert.Equal(0, Engine.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheSensitivityScreenSendsItsValueToThePlayer() {
		// Sets the Take screen index directly, so that Escape draws Sensetives.
		Obj("Main Camera").GetComponent<Take>().currScreen = 1;
		Do("key Escape");
		Assert.True(Drawn("Sensetives"));
		// Clicking (745.5, 200) picks the value and clicking (400, 600) sends it, giving 7.5.
		Do("click 745.5 200", "click 400 600");
		Assert.Equal(7.5f, Obj("Player").GetComponent<ChangeSensetive>().sensetive, 2);
	}

	[Fact]
	public void CollidersPlayMusicAndLeadToTheEnd() {
		Do("move Player 0 1 -40");
		Assert.True(Printed("[sound] Main Camera: forestMusic"));
		// Reaching x 100 saves nextLoad 4, and level 4 ends up loaded.
		Do("move Player 100 1 0");
		Assert.Equal(4, PlayerPrefs.GetInt("nextLoad"));
		Assert.Equal(4, Engine.loadedLevel);
	}

	[Fact]
	public void PumpkinsFadeInNearAndOutFar() {
		Light light = Obj("Pumpkin").GetComponent<Light>();
		Do("move Player -15 1 0", "wait 1.5");
		Assert.True(light.intensity >= 2);
		Do("move Player -8 1 0", "wait 1.5");
		Assert.True(light.intensity >= 2);
		Do("move Player 0 1 0", "wait 1.5");
		Assert.True(light.intensity <= 0);
	}

	[Fact]
	public void WorkTurnsItsLightOffOrRingsOnce() {
		Do("move Player 0 1 19");
		Assert.True(Obj("Lamp").GetComponent<Light>().enabled);
		Do("move Player 0 1 21");
		Assert.False(Obj("Lamp").GetComponent<Light>().enabled);
		// Reaching z 28 twice, with a return to z 0 between, rings the bell once.
		Do("move Player -20 1 26", "move Player -20 1 28", "move Player -20 1 0", "move Player -20 1 28");
		Assert.Equal(1, Count("[sound] Bell: bell"));
	}

	[Fact]
	public void ScarySoundsComeAfterTwentyToThirtySecondsThenEveryThirtyToForty() {
		// The checks fall at 19.9, 29.9, 49.8 and 69.8 seconds of total wait.
		Do("wait 19.9");
		Assert.Equal(0, Count("[sound] ScaryAudio: whisper"));
		Do("wait 10");
		Assert.Equal(1, Count("[sound] ScaryAudio: whisper"));
		Do("wait 19.9");
		Assert.Equal(1, Count("[sound] ScaryAudio: whisper"));
		Do("wait 20");
		Assert.Equal(2, Count("[sound] ScaryAudio: whisper"));
	}
}
