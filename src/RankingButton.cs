/*
 * Opens the ranking scene when a touch on this button's texture ends.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class RankingButton : MonoBehaviour
{

	public virtual void Start()
	{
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
				// A touch that began elsewhere also counts if it lifts over the texture, since
				// only the end phase is checked.
				if (touch.phase == TouchPhase.Ended)
				{
					Application.LoadLevel("ranking");
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
