/*
 * Merges the finished run into a ten-entry high-score table kept in PlayerPrefs, then prints the
 * run and the table. Longer times rank higher, and missing keys read as 0 and empty strings, so
 * any positive time enters an unfilled table. The run time is handed to Tweet and then zeroed.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class ShowScore : MonoBehaviour
{
	public string[] rank;

	public ShowScore()
	{
		rank = new string[]
		{
			"1st",
			"2nd",
			"3rd",
			"4th",
			"5th",
			"6th",
			"7th",
			"8th",
			"9th",
			"10th"
		};
	}

	public virtual void Start()
	{
		Array scores = new Array();
		Array dates = new Array();
		for (int i = 0; i < 10; i++)
		{
			scores.push(PlayerPrefs.GetFloat("Score" + i));
			dates.push(PlayerPrefs.GetString("Date" + i));
		}
		// 11 matches no row, so no line is indented when the run did not place.
		int newRank = 11;
		for (int i2 = 0; i2 < 10; i2++)
		{
			float elapsedtime = ElapsedTime.elapsedtime;
			float num = PlayerPrefs.GetFloat("Score" + i2);
			if (elapsedtime > num)
			{
				// For stored times 30, 20, 10 and a run of 25, slot 1 is found: 20 moves to slot 2
				// and 10 to slot 3, the tenth entry drops out, and 25 goes into slot 1.
				for (int j = i2; j < 9; j++)
				{
					PlayerPrefs.SetFloat("Score" + (j + 1), (float)scores[j]);
					PlayerPrefs.SetString("Date" + (j + 1), (string)dates[j]);
				}
				newRank = i2;
				PlayerPrefs.SetFloat("Score" + i2, ElapsedTime.elapsedtime);
				PlayerPrefs.SetString("Date" + i2, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
				break;
			}
		}
		guiText.text = "SCORE\n";
		// A zero time neither ranks, since 0 > 0 fails, nor prints a current line.
		bool flag3 = ElapsedTime.elapsedtime != 0f;
		string arg = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
		string arg2 = ElapsedTime.elapsedtime.ToString("F2");
		if (flag3)
		{
			guiText.text += arg + ", " + arg2 + "[s]\n";
		}
		Tweet.score = ElapsedTime.elapsedtime;
		ElapsedTime.elapsedtime = 0f;
		guiText.text += "\n";
		for (int jj = 0; jj < 10; jj++)
		{
			if (newRank == jj)
			{
				guiText.text += "     ";
			}
			string arg3 = rank[jj];
			string arg4 = PlayerPrefs.GetString("Date" + jj);
			string arg5 = PlayerPrefs.GetFloat("Score" + jj).ToString("F2");
			guiText.text += arg3 + ": " + arg4 + ", " + arg5 + "[s]\n";
		}
		bool flag5 = Screen.width >= 1000;
		if (flag5)
		{
			guiText.fontSize = 35;
		}
		bool flag6 = Screen.width >= 1900;
		if (flag6)
		{
			guiText.fontSize = 50;
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
