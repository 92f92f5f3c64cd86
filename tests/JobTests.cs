/*
 * Drives the example's scenes through Engine.Frame and checks their objects, the played clips and
 * opened links, PlayerPrefs, the loaded level and the scripts' statics. Each test loads a scene
 * and runs one frame so that its scripts have started before any input. EngineTest's helpers
 * return the level that a frame loaded.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>One test for each thing the game does, through the scenes as the example builds them.</summary>
public class JobTests : EngineTest
{
	[Fact]
	public void Start_a_run_on_any_touch_of_the_start_image()
	{
		Engine.Load("title");
		Frame();
		// The start image reacts on Began, unlike the buttons in RuleTests. The level loads at the
		// end of that same frame, so Touch returns it.
		Assert.Equal("main", Touch(Centre("start"), TouchPhase.Began));
	}

	[Fact]
	public void Music_setting_shows_and_flips()
	{
		Engine.Load("title");
		Frame();
		GUITexture icon = Find<BGMsetting>().guiTexture;
		Assert.Equal("music on", icon.texture.name);
		Tap("music");
		Assert.Equal("music off", icon.texture.name);
		Assert.Equal(-1, PlayerPrefs.GetInt("BGMsetting"));
		Engine.Load("title");
		Frame();
		// Load replaced every object, so the icon is found again. It shows "music off" at once
		// because the setting is read from PlayerPrefs, which survive a Load.
		icon = Find<BGMsetting>().guiTexture;
		Assert.Equal("music off", icon.texture.name);
		Tap("music");
		Assert.Equal("music on", icon.texture.name);
		Assert.Equal(0, PlayerPrefs.GetInt("BGMsetting"));
	}

	[Fact]
	public void Background_music_plays_only_when_on()
	{
		Engine.Load("title");
		Frame();
		PlayerPrefs.SetInt("BGMsetting", -1);
		Engine.Load("main");
		Frame();
		// Load keeps Engine.played, so the list still holds what the title's first frame played,
		// with the setting unset (0) and shown as on. A single "bgm" therefore means that main,
		// started at -1, added none.
		Assert.Equal(new[] { "bgm" }, Engine.played.Select(c => c.name));
	}

	[Fact]
	public void Jump_and_slide_from_keys_and_buttons()
	{
		Engine.Load("main");
		Frame();
		Animator animator = Find<Animator>();
		Engine.played.Clear();
		Frame(KeyCode.Space);
		Assert.True(animator.GetBool("Jump Check"));
		// Animator.Step runs after the frame's Updates, so the state is already Jump on the frame
		// the key goes down.
		Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Jump"));
		Frame();
		Assert.False(animator.GetBool("Jump Check"));
		Touch(Centre("jump"), TouchPhase.Began);
		Assert.True(animator.GetBool("Jump Check"));
		Assert.False(ActionButton.touchchk);
		Frame(KeyCode.Z);
		Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Slide"));
		Touch(Centre("slide"), TouchPhase.Began);
		Assert.True(animator.GetBool("Slide Check"));
		Assert.False(ActionButton2.touchchk);
		Assert.Equal(new[] { "jump voice", "jump voice", "slide voice", "slide voice" }, Engine.played.Select(c => c.name));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	public void A_block_that_hits_the_runner_ends_the_run(int kind)
	{
		Engine.Load("main");
		Frame();
		CreateBlock spawner = Find<CreateBlock>();
		// Kind 0 is the low block, 1 the bobbing block and 2 the blinking block, each placed at z
		// -1 beside the runner.
		GameObject prefab = new[] { spawner.prefab1, spawner.prefab4, spawner.prefab3 }[kind];
		GameObject block = (GameObject)Object.Instantiate(prefab, new Vector3(0f, 0.82f, -1f), Quaternion.identity);
		Engine.played.Clear();
		block.SendMessage("OnCollisionEnter", new Collision());
		Frame();
		Assert.DoesNotContain(block, Engine.scene);
		Assert.True(Find<Animator>().GetBool("GameOver Check"));
		// Frames(1.6f) runs 48 frames and Frames(0.2f) runs 6 more, so the result scene loads
		// between 1.6 and 1.8 seconds after the hit.
		Frames(1.6f);
		Assert.Equal("main", Application.loadedLevelName);
		Frames(0.2f);
		Assert.Equal("result", Application.loadedLevelName);
		Assert.Equal(new[] { "game over voice" }, Engine.played.Select(c => c.name));
	}

	[Fact]
	public void Blocks_appear_after_the_interval_move_and_leave()
	{
		Engine.Load("main");
		Frames(3f);
		Assert.DoesNotContain(Engine.scene, o => o.name.EndsWith("block"));
		Frame();
		GameObject block = Engine.scene.Single(o => o.name.EndsWith("block"));
		Assert.Equal(-15f, block.transform.position.z);
		Assert.Contains(block.transform.position.y, new[] { 0.82f, 2f });
		Frames(1f);
		Assert.Equal(-7f, block.transform.position.z, 0.01f);
		Frames(2.2f);
		Assert.DoesNotContain(block, Engine.scene);
	}

	[Fact]
	public void Time_raises_the_difficulty_past_ten_seconds()
	{
		Engine.Load("main");
		Frames(10.1f);
		GUIText text = Find<ElapsedTime>().guiText;
		Assert.Equal("Time:10.10", text.text);
		Assert.Equal(35, text.fontSize);
		Assert.Equal(2, ElapsedTime.speed);
		Assert.Equal(8, Mover.speed);
		// 10.1 s is 303 frames. Past ten seconds the level is 2 and the interval drops from 3 to
		// 2.8, while Mover.speed stays 8.
		Assert.Equal(2.8f, CreateBlock.interval);
	}

	[Fact]
	public void Speed_shows_the_level()
	{
		ShowSpeed speed = Scenes.Text<ShowSpeed>("speed");
		ElapsedTime.speed = 3;
		Frame();
		Assert.Equal("Speed:3", speed.guiText.text);
	}

	[Fact]
	public void The_run_enters_the_score_table_and_ranking_shows_the_table_alone()
	{
		ElapsedTime.elapsedtime = 12.5f;
		Engine.Load("result");
		Frame();
		string date = PlayerPrefs.GetString("Date0");
		Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d$", date);
		Assert.Equal(12.5f, PlayerPrefs.GetFloat("Score0"));
		// The line starting with five spaces marks the run's own rank. The ranking scene below
		// shows the table without it.
		Assert.Matches(@"^SCORE\n[\d/: ]+, 12\.50\[s\]\n\n     1st: " + date + @", 12\.50\[s\]\n2nd: , 0\.00\[s\]\n", Find<ShowScore>().guiText.text);
		Assert.Equal(12.5f, Tweet.score);
		Assert.Equal(0f, ElapsedTime.elapsedtime);
		Engine.Load("ranking");
		Frame();
		Assert.StartsWith("SCORE\n\n1st: " + date + ", 12.50[s]\n2nd: , 0.00[s]\n", Find<ShowScore>().guiText.text);
		Assert.Equal(0f, PlayerPrefs.GetFloat("Score1"));
	}

	[Fact]
	public void Tweet_opens_the_link_with_the_escaped_score()
	{
		Engine.Load("result");
		Frame();
		Tweet.score = 12.5f;
		Tap("tweet");
		Assert.Equal(new[] { "https://twitter.com/intent/tweet?text=12.50%20%5Bs%5D%20http%3A%2F%2Fgame.example%2Frunning%20%23Unity_Chan_Running" }, Engine.openedURLs);
	}

	[Theory]
	[InlineData("result", "retry", "main")]
	[InlineData("ranking", "back", "title")]
	[InlineData("title", "ranking", "ranking")]
	public void A_button_leaves_the_scene(string scene, string button, string level)
	{
		Engine.Load(scene);
		Frame();
		Assert.Equal(level, Tap(button));
	}

	[Fact]
	public void Reset_and_Escape_leave_the_scene()
	{
		Engine.Load("main");
		Frame();
		// (35, 85) lies inside the Reset rectangle, which runs 10 to 60 across and 70 to 100 down,
		// and GUI.Button fires on Ended only, so the tap reloads main.
		Assert.Equal("main", Touch(new Vector2(35f, 85f), TouchPhase.Ended));
		Assert.Equal("title", Frame(KeyCode.Escape));
		// The empty frame releases Escape, so the next press is a new key-down for
		// Input.GetKeyDown. It also starts the title's scripts.
		Frame();
		Assert.False(Engine.quit);
		Frame(KeyCode.Escape);
		Assert.True(Engine.quit);
	}
}
