using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes of the build, made in code with the values an inspector would hold. Art and sound are
/// named blank placeholders.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Indices are the level numbers used by "load N" and by nextLevel; any other index builds
	/// nothing and gives null.
	/// </summary>
	public static string Build(int index) {
		switch (index) {
		case 0: Menu(); return "Menu";
		case 1: Obj("Story").AddComponent<StartStory>().guiskin = Skin(); return "Story";
		case 2: Obj("Loading").AddComponent<Loading>(); return "Loading";
		case 3: Village(); return "Village";
		case 4: Obj("End").AddComponent<End>().guiskin = Skin(); return "End";
		case 5: DogChase(); return "Dog chase";
		case 6: OldPursuer(); return "Old pursuer";
		default: return null;
		}
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null) {
		GameObject o = new GameObject(name);
		// The parent is set before localPosition, so x, y and z are relative to the parent.
		o.transform.parent = parent == null ? null : parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	/// <summary>
	/// Every call makes a separate asset; two Skin() calls give two objects both named "skin".
	/// </summary>
	static T Named<T>(string name) where T : Object, new() { return new T { name = name }; }
	static Texture2D Tex(string name) { return Named<Texture2D>(name); }
	static AudioClip Clip(string name) { return Named<AudioClip>(name); }
	static GUISkin Skin() { return Named<GUISkin>("skin"); }

	static AudioSource Audio(GameObject o, string clip, bool playOnAwake = false) {
		AudioSource a = o.AddComponent<AudioSource>();
		a.clip = clip == null ? null : Clip(clip);
		// Only sources that play on their own loop; the others play once when started.
		a.loop = a.playOnAwake = playOnAwake;
		return a;
	}

	static void Menu() {
		GameObject menu = Obj("Menu");
		Audio(menu, "menuMusic", true);
		MainMenu main = menu.AddComponent<MainMenu>();
		main.logo = Tex("logo");
		main.skin = Skin();
		for (int i = 0; i < 4; i++) {
			main.butTextures.Add(Tex("button" + i));
			main.butTexturesPressed.Add(Tex("buttonPressed" + i));
		}
		main.pashalkaMusic = Clip("pashalkaMusic");
		menu.AddComponent<MenuAds>();
	}

	static Collider Box(GameObject o, float x = 1, float y = 1, float z = 1, bool trigger = false) {
		// size is the whole box, centred on the object; the defaults make a unit cube.
		Collider c = o.AddComponent<Collider>();
		c.size = new Vector3(x, y, z);
		c.isTrigger = trigger;
		return c;
	}

	static GameObject Tagged(GameObject o, string tag) {
		o.tag = tag;
		return o;
	}

	static void Pad(string name) { Obj(name).AddComponent<GUITexture>(); }

	static List<string> Lines(string lines) { return lines.Split('|').ToList(); }

	// The player walks with the host's controls (the move command); its camera looks along +X at start.
	static GameObject Player(out GameObject camera) {
		GameObject player = Obj("Player", 0, 1, 0);
		Box(player, 1, 2, 1);
		// At the player's local origin, so the camera is at world height 1, where the player
		// stands.
		camera = Tagged(Obj("Main Camera", 0, 0, 0, player), "MainCamera");
		camera.AddComponent<Camera>();
		Audio(camera, null);
		return player;
	}

	// The pursuer: a 2-unit body with its own camera, off until it catches the player.
	static GameObject Pursuer() {
		GameObject angela = Obj("angela");
		Box(angela, 1, 2, 1);
		// Disabled, so Camera.main, the first enabled camera tagged MainCamera, stays the
		// player's.
		Tagged(Obj("angelasCamera", 0, 1, 0, angela), "MainCamera").AddComponent<Camera>().enabled = false;
		return Engine.Prefab(angela);
	}

	static void Village() {
		GameObject cam;
		GameObject player = Player(out cam);
		player.AddComponent<ChangeSensetive>();
		Take take = cam.AddComponent<Take>();
		take.mapTexture = Tex("map");
		take.guiskin = Skin();
		take.buttTextures = new[] { Tex("continueButton"), Tex("quitButton") };
		take.buttTexturesPressed = new[] { Tex("continueButtonPressed"), Tex("quitButtonPressed") };
		Compass compass = cam.AddComponent<Compass>();
		compass.tex = Tex("compass");
		compass.arrowTex = Tex("compassArrow");
		Dialog dialog = cam.AddComponent<Dialog>();
		dialog.guiskin = Skin();
		cam.AddComponent<CameraRotate>();
		GameObject spawnParent = Obj("spawnPointParent", 0, 0, 0, player);
		spawnParent.AddComponent<parentSpawn>();
		// spawnPointParent hangs under the player, so this point follows the player, 40 units
		// along the parent's local +Z.
		GameObject spawnPoint = Obj("spawnPoint", 0, 0, 40, spawnParent);
		Box(spawnPoint);

		Pad("LeftTouchPad");
		Pad("RightTouchPad");
		Pad("Single Joystick");
		QuestManager quests = Obj("Quest Manager").AddComponent<QuestManager>();
		// The quest lists are parallel by index; only entry 2 is filled, with a count of 6, and
		// questNumber 2 below refers to it.
		quests.counts.AddRange(new byte[] { 0, 0, 6 });
		quests.completed.AddRange(new[] { false, false, false });
		quests.names.AddRange(new[] { "", "", "Ancient tables" });
		Obj("Inventory Manager").AddComponent<InventoryManager>();
		Audio(Obj("AudioEffects"), null);

		angelaSpawner spawner = Obj("angelaSpawnerObject").AddComponent<angelaSpawner>();
		GameObject angela = Pursuer();
		angela.AddComponent<angelaBehaviour>().speed = 3;
		spawner.angelaPrefab = angela;
		spawner.musicAttack = Clip("attackMusic");
		spawner.scarySeeAudio = Clip("scarySee");
		spawner.musicCatch = Clip("catchMusic");
		spawner.pointSpawn = spawnPoint.transform;
		spawner.timeMin = 20;
		spawner.timeMax = 30;
		spawner.timeMinDestroy = 5;
		spawner.timeMaxDestroy = 10;

		ActionTrigger start = Obj("StartTrigger", 0, 1, 10).AddComponent<ActionTrigger>();
		start.actionDistance = 4;
		start.showReplic = start.startQuest = start.makeSpawn = true;
		start.replicNumber = 1;
		start.questNumber = 2;
		// Six tables along z -20 at x 10 to 60, matching the count of 6 for quest 2.
		for (int i = 1; i <= 6; i++) Box(Tagged(Obj("Table" + i, 10 * i, 1, -20), "canTake"));
		GameObject key = Tagged(Obj("Key", 10, 1, 20), "item");
		Box(key);
		key.AddComponent<Item>().nameItem = "key";
		GameObject door = Tagged(Obj("Door", 20, 1, 20), "actionObject");
		Box(door, 1, 2, 2);
		actionObject lockedDoor = door.AddComponent<actionObject>();
		lockedDoor.showReplic = lockedDoor.isNeedItem = lockedDoor.makeHidden = true;
		lockedDoor.replicCount = 7;
		lockedDoor.needItem = "key";

		// Kept inactive, so Camera.main skips it while it is off.
		GameObject mosaicCamera = Tagged(Obj("Mosaic", 0, 50, 0), "MainCamera");
		mosaicCamera.AddComponent<Camera>();
		mosaicCamera.SetActive(false);
		// At x 90 the gate stands before the exit trigger at x 100; it is the mini game's
		// unhiddenObject.
		GameObject gate = Obj("Gate", 90, 1, 0);
		Box(gate, 1, 3, 6);
		GameObject altar = Tagged(Obj("Altar", 10, 1, 40), "miniGame");
		Box(altar);
		MiniGame game = altar.AddComponent<MiniGame>();
		game.questNumber = 2;
		game.gameCamera = mosaicCamera;
		game.showReplicWin = game.makeHidden = game.disableSpawn = true;
		game.replicNumber = 9;
		game.unhiddenObject = gate;
		Mosaic mosaic = mosaicCamera.AddComponent<Mosaic>();
		mosaic.panelAction = Tex("mosaicPanel");
		// pieceTexs must already hold at least 16 slots; a shorter array throws here.
		for (int i = 0; i < 16; i++) mosaic.pieceTexs[i] = Tex("tile" + i);
		mosaic.myMiniGame = game;
		mosaic.audioError = Clip("error");
		mosaic.maincamera = cam;

		GameObject music = Obj("MusicTrigger", 0, 1, -40);
		Box(music, 4, 4, 4, true);
		ColliderTrigger musicTrigger = music.AddComponent<ColliderTrigger>();
		musicTrigger.playMusic = true;
		musicTrigger.audioClip = Clip("forestMusic");
		GameObject exit = Obj("ExitTrigger", 100, 1, 0);
		Box(exit, 4, 4, 4, true);
		ColliderTrigger exitTrigger = exit.AddComponent<ColliderTrigger>();
		exitTrigger.goToNextLevel = true;
		// Level 4 is the End scene in Build.
		exitTrigger.nextLevel = 4;

		GameObject pumpkin = Obj("Pumpkin", -40, 1, 0);
		pumpkin.AddComponent<Light>();
		pumpkin.AddComponent<PumkinBehaviour>().maxIntensity = 2;
		GameObject lamp = Obj("Lamp", 0, 3, 80);
		lamp.AddComponent<Light>().intensity = 1;
		lamp.AddComponent<Work>().dists.AddRange(new float[] { 0, 0 });
		GameObject bell = Obj("Bell", -20, 1, 40);
		Audio(bell, "bell");
		Work ring = bell.AddComponent<Work>();
		ring.type = Work.enType.playSound;
		ring.dists.AddRange(new float[] { 0, 0 });
		GameObject scary = Obj("ScaryAudio");
		Audio(scary, "whisper");
		scary.AddComponent<RandomScaryAudio>().audioSource = scary;

		VideoMaster video = Obj("VideoMaster").AddComponent<VideoMaster>();
		GameObject intro = Tagged(Obj("IntroCamera", -10, 10, -10), "MainCamera");
		intro.AddComponent<Camera>().enabled = false;
		intro.AddComponent<Animation>();
		intro.AddComponent<HandlerAnimation>();
		// Slot 0 of cameras, times and animations must already exist; these are set by index, not
		// grown.
		video.cameras[0] = intro;
		video.times[0] = 6;
		video.animations[0] = Named<AnimationClip>("introFlight");
		GameObject hiddenDoor = Obj("HiddenDoor", 30, 1, -40);
		AnimationClip doorOpen = Named<AnimationClip>("doorHiddenOpen");
		// Play by name finds only clips added with AddClip, so the clip goes in under its own
		// name.
		hiddenDoor.AddComponent<Animation>().AddClip(doorOpen, doorOpen.name);
		hiddenDoor.AddComponent<testAnim>().myanim = doorOpen;
		GameObject galaxy = Obj("GalaxyBox");
		galaxy.AddComponent<GalaxyBoxUpdater>().galaxyBox = Named<Material>("galaxySkybox");
		Obj("RotateHelper").AddComponent<RotateHelper>();
		Obj("GlobalVars").AddComponent<GlobalVars>();

		// Dialog's English lines are DialogData's phrases, which it sets in its Start.
		DialogData data = Obj("DialogData").AddComponent<DialogData>();
		// Eleven empty slots, one for each line of the translations below.
		data.phrases.AddRange(new string[11]);
		// Start is sent here, during the build, so whatever it writes into phrases is in place
		// before the copies below, which take the list as it stands.
		Engine.Send(data, "Start");
		dialog.replics.AddRange(data.phrases);
		dialog.replicsEng.AddRange(data.phrases);
		// Split on '|' into eleven lines, in the same order as the English phrases.
		dialog.replicsRus = Lines("Я: Итак, я здесь. Что дальше?|...: Итак, ты должен собрать 6 древних табличек.|Я: Где они? Здесь темно.|...: Ищи их возле построек и внимательно прислушивайся к звукам вокруг. Это может помочь.|...: Компас поможет сориентироваться.|Я: Возьму фонарик. Ну, я пошел.|...: И будь осторожен.|Хм... «Будь осторожен». У меня плохое предчувствие.|Я: Да. Я сделал это. Что теперь?|...: Отличная работа. Миссия выполнена!|Хорошо.");
		dialog.replicsUkr = Lines("Я: Отже, я тут. Що далі?|...: Отже, ти маєш зібрати 6 стародавніх табличок.|Я: Де вони? Тут темно.|...: Шукай їх біля будівель і уважно прислухайся до звуків навколо. Це може допомогти.|...: Компас допоможе зорієнтуватися.|Я: Візьму ліхтарик. Ну, я пішов.|...: І будь обережний.|Хм... «Будь обережний». У мене погане передчуття.|Я: Так. Я зробив це. Що тепер?|...: Чудова робота. Місію виконано!|Добре.");
		dialog.replicsChn = Lines("我：好的，我到了。接下來呢？|……：你必須收集六塊古老的石板。|我：它們在哪裡？這裡很黑。|……：在建築物附近尋找它們，也要仔細聆聽周圍的聲音。這會有幫助。|……：指南針會幫你辨別方向。|我：我帶上手電筒。我出發了。|……：要小心。|嗯……「要小心」。我對此有種不好的預感。|我：是的，我做到了。現在呢？|……：做得好。任務完成！|好的。");
	}

	// The camera looks along +Z from above the player; the dog comes from 30 units ahead.
	static void DogChase() {
		GameObject cam = Tagged(Obj("Main Camera", 0, 2, 0), "MainCamera");
		cam.AddComponent<Camera>();
		Audio(cam, "chaseMusic", true);
		GameObject dog = Obj("Dog");
		dog.AddComponent<NavMeshAgent>();
		dog.AddComponent<Animation>();
		Box(dog);
		DogBehavior behaviour = dog.AddComponent<DogBehavior>();
		behaviour.anims.Add(Named<AnimationClip>("run"));
		behaviour.anims.Add(Named<AnimationClip>("catch"));
		behaviour.guiskin = Skin();
		// Both start disabled; DogCamera carries no MainCamera tag, so Camera.main never picks it.
		Obj("DogLight", 0, 1, 0, dog).AddComponent<Light>().enabled = false;
		Obj("DogCamera", 0, 1, -1, dog).AddComponent<Camera>().enabled = false;
		Spawner spawner = cam.AddComponent<Spawner>();
		spawner.dog = Engine.Prefab(dog);
		spawner.spawnPoint = Obj("DogSpawnPoint", 0, 1, 30).transform;
		spawner.losed = Clip("losed");
		Box(Obj("Player", 0, 1, 0), 1, 2, 1);
		Pad("Single Joystick");
		Obj("SpotLight", 0, 3, 0).AddComponent<Light>().intensity = 1;
	}

	// The player looks along +Z; spawn points stand 20, 45 and 60 units away.
	static void OldPursuer() {
		GameObject cam;
		Player(out cam);
		Pad("RightTouchPad");
		Pad("Single Joystick");
		Audio(Obj("AudioEffects"), null);
		GameObject angela = Pursuer();
		angela.AddComponent<NavMeshAgent>().speed = 2;
		angela.AddComponent<angelaBehaviourOld>().agentSpeed = 4;
		angelaSpawnerOld spawner = Obj("angelaSpawnerOld").AddComponent<angelaSpawnerOld>();
		spawner.points.Add(Obj("SpawnPointNear", 0, 1, 20).transform);
		spawner.points.Add(Obj("SpawnPointAhead", 0, 1, 45).transform);
		// SpawnPointFar lies along +X, not ahead like the other two.
		spawner.points.Add(Obj("SpawnPointFar", 60, 1, 0).transform);
		spawner.canSpawn = true;
		spawner.timeMin = 5;
		spawner.timeMax = 10;
		spawner.timeMinDestroy = 6;
		spawner.timeMaxDestroy = 10;
		spawner.angelaPrefab = angela;
		spawner.scarySee = Clip("scarySee");
		spawner.catchAudio = Clip("catchAudio");
		spawner.guiskin = Skin();
	}
}
