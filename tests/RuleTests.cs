/*
 * Checks the numeric rules and edge branches of the game's scripts. Several tests build a single
 * script on the empty scene with Scenes.Text, so only that script runs. They set the scripts'
 * statics or PlayerPrefs directly before a frame.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The rules and branches that the game rests on.</summary>
public class RuleTests : EngineTest
{
	[Theory]
	[InlineData(55f, 5)]
	[InlineData(50f, 6)]
	[InlineData(5f, 10)]
	public void A_run_enters_the_table_below_every_time_that_it_does_not_beat(float time, int rank)
	{
		for (int i = 0; i < 10; i++)
		{
			// The table holds 100, 90, ... 10 in Score0 to Score9. A run of 55 enters at index 5;
			// 50 ties Score5 and enters below it at index 6; 5 falls to index 10, off the table.
			PlayerPrefs.SetFloat("Score" + i, 100f - 10f * i);
			PlayerPrefs.SetString("Date" + i, "d" + i);
		}
		ElapsedTime.elapsedtime = time;
		ShowScore score = Scenes.Text<ShowScore>("score");
		Frame();
		List<float> scores = Enumerable.Range(0, 10).Select(i => 100f - 10f * i).ToList();
		List<string> dates = Enumerable.Range(0, 10).Select(i => "d" + i).ToList();
		scores.Insert(rank, time);
		// The run's date is the current time, so it is read back from the place where the run
		// should stand.
		dates.Insert(rank, PlayerPrefs.GetString("Date" + rank));
		Assert.Equal(scores.Take(10), Enumerable.Range(0, 10).Select(i => PlayerPrefs.GetFloat("Score" + i)));
		Assert.Equal(dates.Take(10), Enumerable.Range(0, 10).Select(i => PlayerPrefs.GetString("Date" + i)));
		Assert.Equal(rank < 10 ? 2 : 1, score.guiText.text.Split("     ").Length);
		// rank % 10 keeps the index in range for rank 10, where no marked line is expected.
		Assert.Equal(rank < 10, score.guiText.text.Contains("     " + score.rank[rank % 10] + ": "));
	}

	[Theory]
	[InlineData(9.9f, 1, 3)]
	[InlineData(60f, 7, 2)]
	public void The_level_rises_only_past_each_ten_seconds(float time, int level, float interval)
	{
		Scenes.Text<ElapsedTime>("time");
		Frame();
		// Zeroed after the first frame, Mover.speed shows whether passing a level sets it: at 9.9
		// s it stays 0, and at 60 s it becomes 15.
		Mover.speed = 0;
		ElapsedTime.elapsedtime = time;
		Frame();
		Assert.Equal(level, ElapsedTime.speed);
		Assert.Equal(level == 7 ? 15 : 0, Mover.speed);
		Assert.Equal(interval, CreateBlock.interval);
	}

	[Theory]
	[InlineData(1000, 35)]
	[InlineData(1900, 50)]
	public void The_time_font_grows_with_the_screen(int width, int size)
	{
		Screen.width = width;
		ElapsedTime time = Scenes.Text<ElapsedTime>("time");
		Frame();
		Assert.Equal(size, time.guiText.fontSize);
	}

	[Fact]
	public void With_music_off_no_voice_plays()
	{
		PlayerPrefs.SetInt("BGMsetting", -1);
		Engine.Load("main");
		// The setting is -1 before main loads, so jumps, slides and a forced game over then play
		// no clip, not even the music.
		Frame(KeyCode.Space);
		Frame(KeyCode.Z);
		Tap("jump");
		Tap("slide");
		Controller.gameOverChk = true;
		Frames(0.5f);
		Assert.Empty(Engine.played);
	}

	[Theory]
	[InlineData("title", "music")]
	[InlineData("title", "ranking")]
	[InlineData("result", "retry")]
	[InlineData("result", "back")]
	[InlineData("result", "tweet")]
	public void A_button_acts_only_on_a_touch_that_ends_on_it(string scene, string button)
	{
		Engine.Load(scene);
		Frame();
		Assert.Null(Touch(Centre(button), TouchPhase.Began));
		// (640, 700) is outside every image rectangle of both scenes, so the Ended touch hits
		// nothing.
		Assert.Null(Touch(new Vector2(640f, 700f), TouchPhase.Ended));
		Assert.Empty(Engine.openedURLs);
		Assert.Equal(0, PlayerPrefs.GetInt("BGMsetting"));
	}

	[Fact]
	public void A_bobbing_block_turns_at_its_bounds()
	{
		Engine.Load("main");
		GameObject block = (GameObject)Object.Instantiate(Find<CreateBlock>().prefab4, new Vector3(0f, 2f, -15f), Quaternion.identity);
		List<float> heights = new List<float>();
		for (int i = 0; i < 60; i++)
		{
			Frame();
			heights.Add(block.transform.position.y);
		}
		// Sixty frames is two seconds from height 2. The range shows the bounds, and a last height
		// above the minimum shows that the block turned back up.
		Assert.InRange(heights.Max(), 2.5f, 2.6f);
		Assert.InRange(heights.Min(), 0.78f, 0.85f);
		Assert.True(heights.Last() > heights.Min());
	}

	[Fact]
	public void A_blinking_block_swaps_its_own_parts_and_resets_their_scale_every_0_8_s()
	{
		Engine.Load("main");
		Mover3 prefab = Find<CreateBlock>().prefab3.GetComponent<Mover3>();
		Mover3 block = ((GameObject)Object.Instantiate(prefab.gameObject, new Vector3(0f, 0.82f, -15f), Quaternion.identity)).GetComponent<Mover3>();
		Frame();
		bool shown = block.prefab1.active;
		Assert.NotEqual(shown, block.prefab2.active);
		int frames = 1;
		for (; block.prefab1.active == shown; frames++)
		{
			Frame();
		}
		Assert.InRange(frames, 24, 25);
		Assert.Equal(shown, block.prefab2.active);
		Assert.InRange(block.prefab1.transform.localScale.x, 0.19f, 0.21f);
		Frame();
		Assert.InRange(block.prefab1.transform.localScale.x, 0.58f, 0.59f);
		Assert.Equal(block.prefab1.transform.localScale, block.prefab2.transform.localScale);
		// The prefab's parts are untouched, so the copy's Mover3 fields point at its own copied
		// parts.
		Assert.True(prefab.prefab1.active && !prefab.prefab2.active);
		Assert.Equal(1f, prefab.prefab1.transform.localScale.x);
	}

	[Fact]
	public void The_spawner_resets_a_shorter_interval_and_waits_it_first()
	{
		// After 2.5 s the interval reads 3 and no block exists, so the spawner reset the shorter
		// interval and waits the new one first.
		CreateBlock.interval = 2;
		Engine.Load("main");
		Frames(2.5f);
		Assert.Equal(3, CreateBlock.interval);
		Assert.DoesNotContain(Engine.scene, o => o.name.EndsWith("block"));
	}
}
