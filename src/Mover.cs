/*
 * Moves an obstacle along +z at the shared speed, removes it past z = 10, and flags game over on
 * any collision.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// ブロック移動クラス
/// </summary>
[Serializable]
public class Mover : MonoBehaviour
{
	[NonSerialized]
	public static int speed = 8;

	public virtual void Start()
	{
		// Each new block resets the shared speed to 8 until ElapsedTime's next Update sets it
		// again.
		speed = 8;
	}

	public virtual void Update()
	{
		float num = gameObject.transform.position.z + speed * Time.deltaTime;
		Vector3 vector = gameObject.transform.position;
		vector.z = num;
		gameObject.transform.position = vector;
		float z = gameObject.transform.position.z;
		bool flag = z > 10f;
		if (flag)
		{
			Destroy(gameObject);
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		Controller.gameOverChk = true;
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
