/*
 * Shows the difficulty step that ElapsedTime sets, refreshed each frame, with a larger font on
 * screens at least 1000 or 1900 pixels wide.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class ShowSpeed : MonoBehaviour
{

	public virtual void Start()
	{
		bool flag = Screen.width >= 1000;
		if (flag)
		{
			guiText.fontSize = 35;
		}
		bool flag2 = Screen.width >= 1900;
		if (flag2)
		{
			guiText.fontSize = 50;
		}
	}

	public virtual void Update()
	{
		guiText.text = "Speed:" + ElapsedTime.speed;
	}

	public virtual void Main()
	{
	}
}
