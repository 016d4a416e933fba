// The host's scenes, made in code since engine scenes are not written: just the objects that the scripts look up
// by tag or name and the prefabs that they instantiate, with every public field that a script uses set. Art is blank.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Each scene name is paired with a method that builds that scene's objects when it runs. The
	/// Howto-play and credits screens need only one object carrying their script, so they are built
	/// inline.
	/// </summary>
	public static void Register()
	{
		Player.AddScene("Logo", Logo);
		Player.AddScene("StartScreen", StartScreen);
		Player.AddScene("StartScreen_HowToPlay", () => Obj("HowToPlay").AddComponent<HowToPlayControl_Script>());
		Player.AddScene("StartScreen_Credits", () => Obj("Credits").AddComponent<Cedits_Control_Script>());
		Player.AddScene("StartScreen_HighScores", HighScores);
		Player.AddScene("Intro_Animation", Intro);
		Player.AddScene("Level_RandomMap", Level);
		Player.AddScene("TestFaceBook", TestFaceBook);
	}

	/// <summary>
	/// Builds a named, tagged object and optionally places it under a parent. When that parent is
	/// no longer in Player.objects, the child is also passed to Player.Prefab, matching how the
	/// parent was handled. Children of objects still in the scene stay plain scene objects.
	/// </summary>
	static GameObject Obj(string name, string tag = "Untagged", GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		if (parent != null && !Player.objects.Contains(parent)) Player.Prefab(go);
		// The position is set after parenting. The Transform.parent setter keeps world position,
		// and a new object starts at zero, so setting localPosition last makes x, y and z an
		// offset from the parent. For example, a Rock placed at -15 under a piece sits 15 units
		// behind the piece's origin.
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Returns the object it was given, so a new prefab can be assigned in the same expression that
	/// creates it.
	/// </summary>
	static GameObject Prefab(GameObject go)
	{
		Player.Prefab(go);
		return go;
	}

	/// <summary>
	/// Positions the object through Obj and gives it a GUIText with the starting string. An empty
	/// string is used where a script fills the text in later.
	/// </summary>
	static GameObject Text(string name, string text, float x, float y, string tag = "Untagged", GameObject parent = null)
	{
		GameObject go = Obj(name, tag, parent, x, y);
		go.AddComponent<GUIText>().text = text;
		return go;
	}

	static GameObject Sound(string name, bool loop = false)
	{
		GameObject go = Obj(name);
		go.AddComponent<AudioSource>().loop = loop;
		return go;
	}

	// the run cycle, idle, loops; every other clip plays once
	static GameObject Animated(GameObject go, params string[] clips)
	{
		Animation a = go.AddComponent<Animation>();
		foreach (string clip in clips) a[clip].wrapMode = clip == "idle" ? WrapMode.Loop : WrapMode.Default;
		return go;
	}

	/// <summary>
	/// Only the name tells these 1 by 1 textures apart, since they carry no pixels.
	/// </summary>
	static Texture2D Art(string name)
	{
		var t = new Texture2D(1, 1, TextureFormat.Alpha8, false);
		t.name = name;
		return t;
	}

	/// <summary>
	/// Each call makes a separate fade-out prefab tagged ScreenFade, so every script that is handed
	/// one gets its own copy.
	/// </summary>
	static GameObject FadeOut()
	{
		GameObject go = Obj("FadeOut", "ScreenFade");
		go.AddComponent<FadeOut>();
		return Prefab(go);
	}

	static void Logo()
	{
		Obj("Logo").AddComponent<LanreTiaLogoScreen>().FadeOutPrefab = FadeOut();
	}

	static void StartScreen()
	{
		TitleScreenScript t = Obj("TitleScreen").AddComponent<TitleScreenScript>();
		t.FadeOutPrefab = FadeOut();
		// The GUI style fields are given style names as plain strings.
		t.StartGuiStyle = "Start";
		t.HowPlayGuiStyle = "HowPlay";
		t.HighScoresGuiStyle = "HighScores";
		t.CreditsGuiStyle = "Credits";
		t.AppStoreGuiStyle = "AppStore";
		t.MusicOnTexture = Art("MusicOn");
		t.MusicOffTexture = Art("MusicOff");
		t.SFXOnTexture = Art("SFXOn");
		t.SFXOffTexture = Art("SFXOff");
		Obj("SetUpGame").AddComponent<SetUpGame_Script>();
		Sound("Music", true).AddComponent<Music_Control>();
	}

	static void HighScores()
	{
		HighScoreLevel h = Obj("HighScores").AddComponent<HighScoreLevel>();
		// Both score columns start empty at the same height, with names at x .3 and scores at x
		// .6.
		h.TextNames = Text("TextNames", "", .3f, .6f);
		h.TextScores = Text("TextScores", "", .6f, .6f);
	}

	static void Intro()
	{
		Intro_Script i = Obj("Intro").AddComponent<Intro_Script>();
		i.CaveManGO = Animated(Obj("CaveMan"), "Intro");
		i.TrexGO = Animated(Obj("Trex"), "Intro");
		i.IntroSound = Sound("IntroSound");
		i.IntroSound.AddComponent<Intro_SFX_Control>();
		i.LoadText = Text("LoadText", "Loading...", -1, .5f);
		Obj("Main Camera", "MainCamera").AddComponent<Camera>();
	}

	/// <summary>
	/// TopMenu points at the menu itself. Object.Instantiate remaps references inside the copied
	/// tree, so a clone's TopMenu points at that clone.
	/// </summary>
	static GameObject GameOverMenu()
	{
		GameObject menu = Obj("GameOverMenu");
		GameOverMenuScript g = menu.AddComponent<GameOverMenuScript>();
		g.TopMenu = menu;
		// These children are made while the menu is still in Player.objects, so they are not
		// passed to Player.Prefab one by one. They are copied through the menu's transform
		// children.
		Text("Text_YourName", "", .5f, .45f, parent: menu);
		Text("Text_HighScore", "", .5f, .7f, parent: menu);
		GameObject button = Obj("GameOverButton", parent: menu);
		button.AddComponent<GUITexture>();
		GameOverButton b = button.AddComponent<GameOverButton>();
		b.TopMenu = menu;
		b.FadeOutPrefab = FadeOut();
		// NameInput is not a child of the menu. When the menu is cloned, InputNameGO is outside
		// the copied tree, so it still points at this input prefab. Likewise, the input's
		// GameOverMenuPrefab keeps pointing at the menu prefab rather than at a clone.
		GameObject input = Obj("NameInput");
		input.AddComponent<NameInputScript>().GameOverMenuPrefab = menu;
		g.InputNameGO = Prefab(input);
		return Prefab(menu);
	}

	static GameObject PausedMenu()
	{
		GameObject menu = Obj("PausedMenu");
		PausedMenuScript p = menu.AddComponent<PausedMenuScript>();
		p.FadeOutPrefab = FadeOut();
		// PausedMenuPrefab refers to the menu, so in a clone it points at the clone itself.
		p.PausedMenuPrefab = menu;
		GameObject back = Obj("ReturnButton", parent: menu);
		back.AddComponent<GUITexture>();
		back.AddComponent<PauseMenu_ReturnButton_Script>().TopMenu = menu;
		GameObject quit = Obj("QuitButton", parent: menu);
		quit.AddComponent<GUITexture>();
		PauseMenu_QuitButton_Script q = quit.AddComponent<PauseMenu_QuitButton_Script>();
		q.TopMenu = menu;
		// The quit button shares the menu's fade prefab. That prefab is outside the menu's tree,
		// so clones keep the same reference.
		q.FadeOutPrefab = p.FadeOutPrefab;
		return Prefab(menu);
	}

	static GameObject LevelComplete()
	{
		// The bonus text gets an Animation with no clips named. It becomes its own prefab, and
		// LevelCompleteScript refers to it.
		GameObject bonus = Text("BonusAmmount", "1 X 100", .5f, .5f);
		bonus.AddComponent<Animation>();
		GameObject go = Animated(Obj("LevelComplete"), "Complete");
		go.AddComponent<LevelCompleteScript>().BonusAmmountPrefab = Prefab(bonus);
		return Prefab(go);
	}

	/// <summary>
	/// Every box is 40 deep and centred at z 0, so it spans z -20 to 20. That covers the Trex
	/// placed at z 8.5.
	/// </summary>
	static void Box(GameObject go, float x, float y, float width, float height, bool trigger = false)
	{
		BoxCollider b = go.AddComponent<BoxCollider>();
		b.center = new Vector3(x, y, 0);
		b.size = new Vector3(width, height, 40);
		b.isTrigger = trigger;
	}

	// a solid floor the piece's length back from its origin, with the trigger boxes that PlayerCharacter reads
	static GameObject[] Piece(string name, float length)
	{
		GameObject go = Obj(name);
		// The floor box is centred at -length/2 and is length wide, so it runs from -length to 0
		// and its top is at y 0. A 50-long piece spans x -50 to 0.
		Box(go, -length / 2, -10, length, 20);
		// The two checks are independent. JumpDuck and DuckJump get both a rock at 30% and a
		// branch at 70% of the length. JumpJump and DuckDuck still get only one of each kind. The
		// 2 by 2 rock trigger spans y 0 to 2, and the branch spans y 0 to 10.
		if (name.Contains("Jump")) Box(Obj("Rock", "Die_Trip", go, -length * .3f), 0, 1, 2, 2, true);
		if (name.Contains("Duck")) Box(Obj("Branch", "Die_Head", go, -length * .7f), 0, 5, 2, 10, true);
		// The result is a one-element array because the GenerateMap fields set here take arrays.
		// CheckPoint and EndCave take element 0.
		return new GameObject[] { Prefab(go) };
	}

	static void Level()
	{
		GameObject camera = Obj("Main Camera", "MainCamera");
		camera.AddComponent<Camera>();
		// The shake object is a child of the camera, so its idle, Shake and DieShake clips act
		// under the camera.
		GameObject shake = Animated(Obj("Camera_Shake", parent: camera), "Shake", "DieShake", "idle");

		GameObject caveMan = Animated(Obj("CaveMan", "CaveMan"), "idle", "Rolling", "Fall", "Land", "Jump", "Die_Head", "Die_Trip");
		caveMan.AddComponent<CharacterController>();
		PlayerCharacter p = caveMan.AddComponent<PlayerCharacter>();
		// Camera_Target is a child 6 units above the caveman. Transform.position adds the parent's
		// position, so the target follows him. The camera script is pointed at it at the end of
		// this method.
		p.Camera_Target = Obj("Camera_Target", parent: caveMan, y: 6);
		p.Camera_Shake = shake;
		p.EggMesh = Obj("EggMesh", parent: caveMan);
		p.EggMesh.AddComponent<Renderer>();
		p.RockHitSound = Sound("RockHitSound");
		p.TreeHitSound = Sound("TreeHitSound");
		p.Roar = Sound("Roar");
		p.ExtraLifeSound = Sound("ExtraLifeSound");
		p.RollSound = Sound("RollSound");
		p.JumpSound = Sound("JumpSound");
		p.LandSound = Sound("LandSound");
		p.ProgressCaveman = Obj("ProgressCaveman", x: .19f, y: .95f);
		p.ProgressCaveman.AddComponent<GUITexture>();
		// Score and lives texts become prefabs, tagged ScoreObject and LivesObject, instead of
		// staying in the scene.
		p.ScorePrefab = Prefab(Text("Score", "Score :  000000", .1f, .95f, "ScoreObject"));
		p.LivesPrefab = Prefab(Text("Lives", "Lives : 5", .9f, .95f, "LivesObject"));
		GameObject master = Obj("MasterControl", "MasterControl");
		master.AddComponent<MasterControlScript>().FadeOutPrefab = FadeOut();
		p.MasterControlPrefab = Prefab(master);
		// FadeIn is built by hand rather than through FadeOut, but it shares the ScreenFade tag
		// and is registered as a prefab in the same way.
		p.FadeInPrefab = Obj("FadeIn", "ScreenFade");
		p.FadeInPrefab.AddComponent<FadeIn>();
		Prefab(p.FadeInPrefab);
		p.PausedMenuPrefab = PausedMenu();
		p.GameOverMenuPrefab = GameOverMenu();
		GameObject checkPointText = Obj("CheckPointText");
		checkPointText.AddComponent<ChekPointText_Script>().TextTexture = Art("CheckPointText");
		p.CheckPointTextPrefab = Prefab(checkPointText);
		camera.AddComponent<Camera_Script>().target = p.Camera_Target.transform;

		GameObject trex = Animated(Obj("Trex", "Trex", x: 23, z: 8.5f), "idle", "Roar", "StopTurn", "EndLevel", "Intro", "Land", "TitleWalk");
		trex.AddComponent<CharacterController>();
		trex.AddComponent<Trex_Script>().LevelCompletePrefab = LevelComplete();
		Animated(Obj("TeethWipe", "TeethWipe"), "Close", "idle");
		// The start floor runs from x -100 to 30, under both the caveman's start and the Trex at x
		// 23.
		Box(Obj("StartFloor"), -35, -10, 130, 20);

		GenerateMap m = Obj("GenerateMap").AddComponent<GenerateMap>();
		m.FlatPlatform = Piece("FlatPlatform", 40);
		m.UpPlatformJump50 = Piece("UpPlatformJump50", 50);
		m.DownPlatformJump50 = Piece("DownPlatformJump50", 50);
		m.UpPlatformDuck50 = Piece("UpPlatformDuck50", 50);
		m.DownPlatformDuck50 = Piece("DownPlatformDuck50", 50);
		m.SingleJump = Piece("SingleJump", 40);
		m.SingleDuck = Piece("SingleDuck", 40);
		m.JumpDuck = Piece("JumpDuck", 50);
		m.DuckJump = Piece("DuckJump", 50);
		m.JumpJump = Piece("JumpJump", 50);
		m.DuckDuck = Piece("DuckDuck", 50);
		m.CheckPoint = Piece("CheckPoint", 50)[0];
		// This trigger is added at -25, the middle of the 50-long checkpoint piece, after the
		// piece has been through Player.Prefab. If the piece is no longer in Player.objects, Obj
		// passes the trigger to Player.Prefab as well.
		Box(Animated(Obj("CheckPoint", "CheckPoint", m.CheckPoint, -25), "open"), 0, 10, 2, 20, true);
		m.EndCave = Piece("EndCave", 300)[0];
		// The stop-camera trigger sits 5 units behind the origin of the 300-long end cave.
		Box(Obj("StopCam_EndLevel", "StopCam_EndLevel", m.EndCave, -5), 0, 10, 2, 20, true);
		GameObject gap = Obj("SpecialGap");
		// The two floor boxes cover x -35 to 0 and -80 to -50, leaving a hole from -50 to -35.
		Box(gap, -17.5f, -10, 35, 20);
		Box(gap, -65, -10, 30, 20);
		// The Death_Fall_Start trigger is 15 wide and centred at -42.5, so it fills exactly the
		// hole from -50 to -35. It spans y -20 to -5, below the floor top.
		Box(Obj("Gap", "Death_Fall_Start", gap, -42.5f), 0, -12.5f, 15, 15, true);
		m.SpecialPrebs = new GameObject[] { Prefab(gap), Piece("SpecialLong", 120)[0] };

		Obj("StartPaused").AddComponent<StartPaused>();
		Text("LevelNumText", "", .5f, 1).AddComponent<LevelNumText_Script>();
		Text("LevelNumber", "", .5f, .9f, "LevelNumber");
		Sound("LevelMusic", true).AddComponent<Music_Control>();
		Sound("LevBonus_Bang");
		Text("FramesPerSecond", "", .05f, .05f).AddComponent<FramesPerSecond>();
		Obj("GarbageCollector").AddComponent<Control_GarbageCollector>();
	}

	static void TestFaceBook()
	{
		Obj("TestFaceBook").AddComponent<TestFaceBook_Script>();
		// The Facebook window and the Facebook error object both refer to the same game-over menu
		// prefab.
		GameObject menu = GameOverMenu();
		Obj("Facebook_Window").AddComponent<Facebook_Window>().GameOverMenuPrefab = menu;
		Obj("Facebook_Error").AddComponent<Facebook_Error>().GameOverPrefab = menu;
		Obj("SN_EventManager", "SN_EventManager");
		Obj("SN_EventListener", "SN_EventListener");
	}
}
