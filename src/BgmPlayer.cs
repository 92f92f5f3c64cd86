/*
 * Starts the assigned music clip at scene start when the saved music setting is 0; changing the
 * setting later does not stop it here.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class BgmPlayer : MonoBehaviour
{
	public AudioClip bgm;

	public virtual void Start()
	{
		int num = PlayerPrefs.GetInt("BGMsetting");
		if (num == 0)
		{
			audio.clip = bgm;
			audio.Play();
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
