/*
 * Loads the title scene when Escape is pressed, which Unity also reports for the Android back key.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class BackKey : MonoBehaviour
{

	public virtual void Update()
	{
		bool keyDown = Input.GetKeyDown(KeyCode.Escape);
		if (keyDown)
		{
			Application.LoadLevel("title");
		}
	}

	public virtual void Main()
	{
	}
}
