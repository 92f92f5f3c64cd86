/*
 * Opens the tweet intent page with the last run time when a touch on this texture ends; ShowScore
 * stores that time in score.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class Tweet : MonoBehaviour
{
	[NonSerialized]
	public static float score;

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
				if (touch.phase == TouchPhase.Ended)
				{
					// EscapeURL encodes the spaces, the hash sign and the embedded link, so the
					// whole message travels as one text parameter.
					string text = score.ToString("F2") + " [s] http://game.example/running #Unity_Chan_Running";
					Application.OpenURL("https://twitter.com/intent/tweet?text=" + WWW.EscapeURL(text));
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
