/*
 * Spawns a random obstacle at z = -15 every interval seconds from a Start coroutine that never
 * ends. The Mover scripts then carry each obstacle toward positive z.
 */
using System.Collections;
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

/// <summary>
/// ブロック生成クラス
/// </summary>
[Serializable]
public class CreateBlock : MonoBehaviour
{
	public GameObject prefab1;
	public GameObject prefab2;
	public GameObject prefab3;
	public GameObject prefab4;
	[NonSerialized]
	public static float interval = 3;
	
	public virtual IEnumerator Start()
	{
		interval = 3;
		while (true)
			{
			// Integer Random.Range excludes 4 and gives 0 to 3. A 1 spawns prefab1 and a 3 spawns
			// prefab3 at height 0.82, a 2 spawns prefab2 and a 0 spawns prefab4 at height 2.
			int num = Random.Range(0, 4);
			yield return new WaitForSeconds(interval);
			bool flag = num == 1;
			if (!flag)
			{
				bool flag2 = num == 2;
				if (!flag2)
				{
					bool flag3 = num == 3;
					if (!flag3)
					{
						Instantiate(prefab4, new Vector3(0f, 2f, -15f), Quaternion.identity);
					}
					else
					{
						Instantiate(prefab3, new Vector3(0f, 0.82f, -15f), Quaternion.identity);
					}
				}
				else
				{
					Instantiate(prefab2, new Vector3(0f, 2f, -15f), Quaternion.identity);
				}
			}
			else
			{
				Instantiate(prefab1, new Vector3(0f, 0.82f, -15f), Quaternion.identity);
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
