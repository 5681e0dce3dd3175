/*
 * Tests the mosaic at the level 3 altar: the quest that unlocks it, where a dragged tile lands,
 * and the win or loss that follows Escape. The constructor waits 6 seconds for the intro.
 * CompleteQuest walks to (0, 1, 7) and clicks the six tables at x = 10i - 3, from 7 to 57. Tile
 * finds a draw named tileN by the corner of its rect.
 */
using UnityEngine;
using Xunit;

public class MiniGameTests : Play {

	// The README's drags that solve the puzzle from its starting layout.
	static readonly string[] solution = {
		"drag 90 90 1000 360", "drag 450 90 90 90", "drag 270 270 450 90", "drag 630 630 270 270", "drag 450 630 630 630",
		"drag 270 450 450 630", "drag 450 270 270 450", "drag 450 450 450 270", "drag 270 630 450 450", "drag 90 630 270 630",
		"drag 90 450 90 630", "drag 630 450 90 450", "drag 1000 360 630 450", "drag 270 90 1000 360", "drag 630 270 270 90",
		"drag 90 270 630 270", "drag 630 90 90 270", "drag 1000 360 630 90" };

	public MiniGameTests() { Do("load 3", "wait 6"); }

	static void TapAltar() { Do("move Player 7 1 40", "click 640 360"); }

	static void CompleteQuest() {
		Do("move Player 0 1 7");
		for (int i = 1; i <= 6; i++) Do("move Player " + (10 * i - 3) + " 1 -20", "click 640 360");
	}

	static bool Tile(int tile, float x, float y) {
		return Engine.draws.Exists(d => d.text == "tile" + tile && d.rect.x == x && d.rect.y == y);
	}

	static void AssertControlsBack() {
		Assert.True(Obj("RightTouchPad").activeSelf && Obj("Single Joystick").activeSelf && Obj("Main Camera").activeSelf);
		Assert.False(Global.isInMiniGame);
	}

	[Fact]
	public void TheAltarHintsUntilTheQuestIsCompleteThenStartsTheGame() {
		TapAltar();
		Assert.True(Drawn("...: Look for them near the buildings, and also attentively listen the sounds by sides. It can help."));
		Assert.False(Obj("Mosaic").activeSelf);
		CompleteQuest();
		TapAltar();
		Assert.False(Obj("RightTouchPad").activeSelf || Obj("Single Joystick").activeSelf || Obj("Main Camera").activeSelf);
		Assert.True(Global.isInMiniGame);
		Assert.True(Obj("Mosaic").activeSelf);
	}

	[Fact]
	public void ADraggedTileSnapsOnlyIntoAFreeSlotNearItsCorner() {
		CompleteQuest();
		TapAltar();
		// The drop point minus 90 gives the corner, so (1000, 360) lands at (910, 270).
		Do("drag 90 90 1000 360");
		Assert.True(Tile(0, 910, 270));
		// Tile 1 is dropped with its corner at (60, 30) and snaps into the slot at (0, 0) that
		// tile 0 freed.
		Do("drag 270 90 150 120");
		Assert.True(Tile(1, 0, 0));
		// Dropped at (150, 300), tile 2 has its corner at (60, 210). The slot near it still holds
		// the tile from (90, 270), so the tile stays where it was dropped.
		Do("drag 450 90 150 300");
		Assert.True(Tile(2, 60, 210));
	}

	[Fact]
	public void TheRightOrderWinsAndTheAltarIsDone() {
		CompleteQuest();
		TapAltar();
		foreach (string drag in solution) Do(drag);
		Do("key Escape");
		AssertControlsBack();
		Assert.False(Obj("angelaSpawnerObject").GetComponent<angelaSpawner>().canSpawn);
		Assert.True(Drawn("...: Good job. Mission Complete!"));
		Assert.False(Obj("Gate").activeSelf);
		// Obj gives null here, so the solved mosaic is destroyed, not only hidden.
		Assert.Null(Obj("Mosaic"));
		TapAltar();
		Assert.False(Global.isInMiniGame);
	}

	[Fact]
	public void AnyOtherLayoutLosesAndKeepsTheTiles() {
		CompleteQuest();
		TapAltar();
		Do("drag 90 90 300 300", "key Escape");
		AssertControlsBack();
		Assert.True(Printed("[sound] AudioEffects: error"));
		Assert.False(Obj("Mosaic").activeSelf);
		TapAltar();
		Assert.True(Obj("Mosaic").activeSelf);
		Assert.True(Tile(0, 210, 210));
	}
}
