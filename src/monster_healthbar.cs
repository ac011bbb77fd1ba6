/*
 * Scales and shifts a bar so it shows current hit points as a share of the maximum. SetHP and
 * SetMAX store the values, and Update recomputes the bar every frame. Negative hit points are
 * shown as zero.
 */
using System;
using UnityEngine;

[Serializable]
public class monster_healthbar : MonoBehaviour
{
	public float sizefactor;

	public float positionfactor;

	private float maxval;

	private float nowval;

	private float percent;

	private float startposition;

	public monster_healthbar()
	{
		sizefactor = 0.0019f;
		positionfactor = 0.0037f;
		maxval = 1f;
		nowval = 1f;
	}

	public virtual void Start()
	{
		startposition = transform.localPosition.x;
		maxval = 1f;
		nowval = 1f;
	}

	public virtual void Update()
	{
		if (!(nowval >= 0))
		{
			nowval = 0;
		}
		// Example: maxval 200 and nowval 50 give percent 25. The bar's z scale becomes 25 × 0.0019
		// = 0.0475 and its x moves by 75 × 0.0037 = 0.2775 from startposition.
		percent = nowval / (maxval / 100);
		Vector3 localPosition = transform.localPosition;
		localPosition.x = startposition + (100f - percent) * positionfactor;
		transform.localPosition = localPosition;
		Vector3 localScale = transform.localScale;
		localScale.z = percent * sizefactor;
		transform.localScale = localScale;
	}

	public virtual void SetHP(int hitpoints)
	{
		nowval = hitpoints;
	}

	public virtual void SetMAX(int maxpoints)
	{
		maxval = maxpoints;
	}
}
