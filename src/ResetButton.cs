/*
 * Draws an immediate-mode Reset button near the upper left and reloads the main scene when it is
 * clicked.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ResetButton : MonoBehaviour
{

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		bool flag = GUI.Button(new Rect(10f, 70f, 50f, 30f), "Reset");
		if (flag)
		{
			Application.LoadLevel("main");
		}
	}

	public virtual void Main()
	{
	}
}
