/*
 * While the shared static flag is on, every frame shifts the object one unit along local x, in the
 * editor too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class MyProjectileEdit : MonoBehaviour
{
	public static bool m_ProjectilePlay = false;
	public float trailduration;


	void Update()
	{
		if(m_ProjectilePlay)
		{

			Vector3 temppos = transform.localPosition;
			temppos.x += 1.0f;
			transform.localPosition = temppos;

		}



	}
}
