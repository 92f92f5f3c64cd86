/*
 * Drives the player's Animator from the keyboard, the two touch-button latches and the shared
 * game-over flag, and plays voice clips when the music setting is 0. Jump and Slide are cleared at
 * the top of each Update and set only by input seen that frame, so each works as a one-frame
 * trigger. Obstacle collisions set gameOverChk, and 1.7 seconds after the Animator enters GameOver
 * the result scene loads.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// キャラクターの操作クラス
/// </summary>
[Serializable]
public class Controller : MonoBehaviour
{
	[NonSerialized]
	public static bool gameOverChk;
	public float count;
	public AudioClip jumpvoice;
	public AudioClip slidevoice;
	public AudioClip gameovervoice;
	public bool endvocieFlag;

	public Controller()
	{
		// Lets the game-over voice play at most once per instance.
		endvocieFlag = true;
	}

	public virtual void Start()
	{
		Initialize();
	}

	/// <summary>
	/// 初期化
	/// </summary>
	public virtual void Initialize()
	{
		// gameOverChk is static and survives scene loads, so it must be cleared here or a new run
		// would end at once.
		gameOverChk = false;
		Animator animator = (Animator)GetComponent(typeof(Animator));
		animator.SetBool("Jump Check", false);
		animator.SetBool("Slide Check", false);
		animator.SetBool("GameOver Check", false);
	}

	public virtual void Update()
	{
		Animator animator = (Animator)GetComponent(typeof(Animator));
		animator.SetBool("Jump Check", false);
		animator.SetBool("Slide Check", false);
		//jump
		bool key = Input.GetKey(KeyCode.Space);
		// GetKey is true on every frame the key stays down, so the trigger and the voice restart
		// each of those frames.
		if (key)
		{
			animator.SetBool("Jump Check", true);
			int num = PlayerPrefs.GetInt("BGMsetting");
			if (num == 0)
			{
				audio.clip = jumpvoice;
				audio.Play();
			}
		}
		//slide
		bool flag = Input.GetKey(KeyCode.Z);
		if (flag)
		{
			animator.SetBool("Slide Check", true);
			int num2 = PlayerPrefs.GetInt("BGMsetting");
			if (num2 == 0)
			{
				audio.clip = slidevoice;
				audio.Play();
			}
		}
		//画面下部（右）ボタンタッチ時
		bool touchchk = ActionButton.touchchk;
		if (touchchk)
		{
			animator.SetBool("Jump Check", true);
			ActionButton.touchchk = false;
			int num3 = PlayerPrefs.GetInt("BGMsetting");
			if (num3 == 0)
			{
				audio.clip = jumpvoice;
				audio.Play();
			}
		}
		//画面下部(左)ボタンタッチ時
		bool touchchk2 = ActionButton2.touchchk;
		if (touchchk2)
		{
			animator.SetBool("Slide Check", true);
			ActionButton2.touchchk = false;
			int num4 = PlayerPrefs.GetInt("BGMsetting");
			if (num4 == 0)
			{
				audio.clip = slidevoice;
				audio.Play();
			}
		}
		//ゲームオーバー時
		bool flag2 = gameOverChk;
		if (flag2)
		{
			animator.SetBool("GameOver Check", true);
			bool num5 = endvocieFlag;
			if (num5)
			{
				int num6 = PlayerPrefs.GetInt("BGMsetting");
				if (num6 == 0)
				{
					audio.clip = gameovervoice;
					audio.Play();
					// The flag clears only when the voice plays, so with music off it stays true.
					endvocieFlag = false;
				}
			}
		}
		bool flag3 = animator.GetCurrentAnimatorStateInfo(0).IsName("GameOver");
		if (flag3)
		{
			count += Time.deltaTime;
			bool flag4 = count > 1.7f;
			if (!flag4)
			{
				return;
			}
			Application.LoadLevel("result");
		}
	}

	public virtual void Main()
	{
	}
}
