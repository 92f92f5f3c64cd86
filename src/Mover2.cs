/*
 * Moves a block along +z at Mover.speed while bouncing it between heights 0.85 and 2.5. It is
 * removed past z = 10 and flags game over on collision.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// ブロック移動クラス２
/// 縦移動ブロック
/// </summary>
[Serializable]
public class Mover2 : MonoBehaviour
{
	public int updown_speed;

	public Mover2()
	{
		updown_speed = 2;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		//移動
		float num = gameObject.transform.position.z + Mover.speed * Time.deltaTime;
		Vector3 vector = gameObject.transform.position;
		vector.z = num;
		gameObject.transform.position = vector;
		//縦方向
		float y = gameObject.transform.position.y;
		// Direction flips only once the block is outside the band, so it overshoots slightly. A
		// full sweep of 1.65 units at 2 per second takes about 0.83 s.
		bool flag = y > 2.5f;
		if (flag)
		{
			updown_speed = -2;
		}
		else
		{
			float y2 = gameObject.transform.position.y;
			bool flag2 = y2 < 0.85f;
			if (flag2)
			{
				updown_speed = 2;
			}
		}
		float num3 = gameObject.transform.position.y + updown_speed * Time.deltaTime;
		Vector3 vector2 = gameObject.transform.position;
		vector2.y = num3;
		gameObject.transform.position = vector2;
		//破壊検知
		float z = gameObject.transform.position.z;
		bool flag3 = z > 10f;
		if (flag3)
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
