using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

/// <summary>
/// Static latch set when a touch begins on this button; only Controller clears it, after starting a
/// slide.
/// </summary>
[Serializable]
public class ActionButton2 : MonoBehaviour
{
	[NonSerialized]
	public static bool touchchk;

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
			bool flag = touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position);
			if (flag)
			{
				touchchk = true;
			}
		}
	}

	public virtual void Main()
	{
	}
}
