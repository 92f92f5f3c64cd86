/*
 * Moves a blinking block along +z at Mover.speed. Its two child objects swap visibility every 0.8
 * s while shrinking, and a collision flags game over.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

/// <summary>
/// ブロック移動クラス３
/// 見えなくなるブロック
/// </summary>
[Serializable]
public class Mover3 : MonoBehaviour
{
	public GameObject prefab1;
	public GameObject prefab2;
	public float count;
	public float scale;

	public Mover3()
	{
		scale = 0.6f;
	}

	public virtual void Start()
	{
		// A coin flip at start inverts both children's active states, so blocks differ in which
		// child shows first.
		int num = Random.Range(0, 2);
		bool flag = num == 1;
		if (flag)
		{
			prefab1.active = !prefab1.active;
			prefab2.active = !prefab2.active;
		}
	}

	public virtual void Update()
	{
		count += Time.deltaTime;
		float z = gameObject.transform.position.z + Mover.speed * Time.deltaTime;
		Vector3 vector = gameObject.transform.position;
		vector.z = z;
		gameObject.transform.position = vector;
		float z2 = gameObject.transform.position.z;
		bool flag = z2 > 10f;
		if (flag)
		{
			Destroy(gameObject);
		}
		bool flag2 = scale > 0.1f;
		if (flag2)
		{
			// Scale drops 0.5 per second from 0.6, so after 0.8 s it is about 0.2 when the swap
			// resets it. At that pace the 0.1 floor is not reached.
			scale -= 0.5f * Time.deltaTime;
		}
		prefab1.transform.localScale = new Vector3(scale, scale, scale);
		prefab2.transform.localScale = new Vector3(scale, scale, scale);
		bool flag3 = count > 0.8f;
		if (flag3)
		{
			prefab1.active = !prefab1.active;
			prefab2.active = !prefab2.active;
			count = 0f;
			scale = 0.6f;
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
