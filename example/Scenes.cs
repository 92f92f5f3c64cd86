// The four scenes, built from the project's scripts with the objects and field values that the
// game's scene files would hold, on the engine stand-in. Textures and clips are named blanks.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Builders are looked up by name when Engine.Load runs, so this must follow Engine.Reset,
	/// which clears them, and come before the first Load.
	/// </summary>
	public static void Register()
	{
		Engine.scenes["title"] = TitleScene;
		Engine.scenes["main"] = MainScene;
		Engine.scenes["result"] = ResultScene;
		Engine.scenes["ranking"] = RankingScene;
	}

	/// <summary>
	/// Every new GameObject joins Engine.scene as it is built, so a builder only creates objects,
	/// and their scripts start on the next Engine.Frame. The start image's centre is (640, 350) and
	/// the ranking image's is (640, 200).
	/// </summary>
	public static void TitleScene()
	{
		Image<StartButton>("start", new Rect(440, 300, 400, 100));
		BGMsetting setting = Image<BGMsetting>("music", new Rect(1160, 600, 100, 100));
		setting.bgmon = new Texture2D("music on");
		setting.bgmoff = new Texture2D("music off");
		Image<RankingButton>("ranking", new Rect(440, 150, 400, 100));
		new GameObject("exit key").AddComponent<ExitKey>();
		Music();
	}

	public static void MainScene()
	{
		// The jump and slide buttons lie below the Reset GUI button at (10, 70, 50, 30).
		Image<ActionButton2>("slide", new Rect(0, 0, 240, 64));
		// At 240 wide from 1040, the jump button ends at the right edge of the 1280-pixel screen
		// that the example and the tests set.
		Image<ActionButton>("jump", new Rect(1040, 0, 240, 64));
		Runner();
		CreateBlock spawner = new GameObject("spawner").AddComponent<CreateBlock>();
		// Each Block prefab is taken out of the scene, so its script never runs until the spawner
		// copies it in with Instantiate.
		spawner.prefab1 = Block<Mover>("low block");
		spawner.prefab2 = Block<Mover>("high block");
		// The blinking block is built by hand because its two parts are children: Engine.Prefab
		// removes the block together with them, and Instantiate points the copy's Mover3 fields at
		// the copied parts.
		GameObject blinking = new GameObject("blinking block");
		Mover3 mover3 = blinking.AddComponent<Mover3>();
		mover3.prefab1 = Part("part 1", blinking, true);
		mover3.prefab2 = Part("part 2", blinking, false);
		spawner.prefab3 = Engine.Prefab(blinking);
		spawner.prefab4 = Block<Mover2>("bobbing block");
		Text<ElapsedTime>("time");
		Text<ShowSpeed>("speed");
		new GameObject("reset").AddComponent<ResetButton>();
		new GameObject("back key").AddComponent<BackKey>();
		Music();
	}

	public static void ResultScene()
	{
		Text<ShowScore>("score");
		Image<Tweet>("tweet", new Rect(440, 200, 400, 100));
		Image<RetryButton>("retry", new Rect(440, 320, 400, 100));
		Image<BackButton>("back", new Rect(440, 440, 400, 100));
		new GameObject("back key").AddComponent<BackKey>();
	}

	public static void RankingScene()
	{
		Text<ShowScore>("score");
		Image<BackButton>("back", new Rect(440, 440, 400, 100));
		new GameObject("back key").AddComponent<BackKey>();
	}

	public static Controller Runner()
	{
		GameObject runner = new GameObject("runner");
		Animator animator = runner.AddComponent<Animator>();
		animator.firstState = "Run";
		// Step takes the first transition whose parameter is true, so GameOver wins over Jump and
		// Slide when several are set.
		animator.transitions = new[] { ("GameOver Check", "GameOver"), ("Jump Check", "Jump"), ("Slide Check", "Slide") };
		runner.AddComponent<AudioSource>();
		Controller controller = runner.AddComponent<Controller>();
		controller.jumpvoice = new AudioClip("jump voice");
		controller.slidevoice = new AudioClip("slide voice");
		controller.gameovervoice = new AudioClip("game over voice");
		return controller;
	}

	/// <summary>
	/// The texture takes the object's name, which Program.Show prints as the icon. The script is
	/// returned so that callers can set its fields, as the title does for BGMsetting.
	/// </summary>
	public static T Image<T>(string name, Rect rect) where T : MonoBehaviour, new()
	{
		GameObject image = new GameObject(name);
		GUITexture texture = image.AddComponent<GUITexture>();
		texture.texture = new Texture2D(name);
		texture.pixelInset = rect;
		return image.AddComponent<T>();
	}

	public static T Text<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject text = new GameObject(name);
		text.AddComponent<GUIText>();
		return text.AddComponent<T>();
	}

	public static BgmPlayer Music()
	{
		GameObject music = new GameObject("music player");
		music.AddComponent<AudioSource>();
		BgmPlayer player = music.AddComponent<BgmPlayer>();
		player.bgm = new AudioClip("bgm");
		return player;
	}

	public static GameObject Block<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject block = new GameObject(name);
		block.AddComponent<T>();
		return Engine.Prefab(block);
	}

	/// <summary>
	/// Setting parent adds the part to the block's children, which Remove and Copy follow.
	/// </summary>
	public static GameObject Part(string name, GameObject block, bool shown)
	{
		GameObject part = new GameObject(name) { active = shown };
		part.transform.parent = block.transform;
		return part;
	}
}
