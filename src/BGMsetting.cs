/*
 * Shows and flips the saved music preference. The stored integer 0 means on and -1 means off, and
 * a missing key reads as 0, so music starts on.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class BGMsetting : MonoBehaviour
{
	public Texture2D bgmon;
	public Texture2D bgmoff;
	public AudioClip bgm;

	public virtual void Start()
	{
		int num = PlayerPrefs.GetInt("BGMsetting");
		if (num == 0)
		{
			guiTexture.texture = bgmon;
		}
		else
		{
			guiTexture.texture = bgmoff;
		}
	}

	public virtual void Update()
	{
		int i = 0;
		Touch[] touchArray = Input.touches;
		for (int index = touchArray.Length; i < index; i++)
		{
			Touch touch = touchArray[i];
			bool flag = guiTexture.HitTest(touch.position);
			if (flag)
			{
				// Only the Ended phase toggles, so one tap flips the setting once. BgmPlayer reads
				// the new value on its next Start, and Controller reads it before each voice.
				if (touch.phase == TouchPhase.Ended)
				{
					int num = PlayerPrefs.GetInt("BGMsetting");
					if (num == 0)
					{
						guiTexture.texture = bgmoff;
						PlayerPrefs.SetInt("BGMsetting", -1);
					}
					else
					{
						guiTexture.texture = bgmon;
						PlayerPrefs.SetInt("BGMsetting", 0);
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
