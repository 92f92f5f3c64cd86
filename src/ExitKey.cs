/*
 * Quits the application in any frame where the Escape key is pressed.
 */
using UnityEngine;

[System.Serializable]
public class ExitKey : MonoBehaviour
{
	public ExitKey()
	{
	}

	public virtual void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
			Application.Quit ();
	}

	public virtual void Main ()
	{
	}

}
