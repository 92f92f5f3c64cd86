/*
 * Loads the main scene as soon as any touch lies over the button's texture, in any phase, not only
 * when it ends.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class StartButton : MonoBehaviour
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
				Application.LoadLevel("main");
			}
		}
	}

	public virtual void Main()
	{
	}
}
