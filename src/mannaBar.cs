/*
 * Draws the player's mana bar, visible only in combat mode. It shrinks the bar's z scale and
 * shifts it along x so the bar stays anchored as mana drops. Mana left is playerIntelligence minus
 * playerIntelligenceSubtraktor.
 */
using UnityEngine;

public class mannabar :  MonoBehaviour
{	
	public float sizefactor =0.0019f;
	public float positionfactor =0.0037f;
	public float diff;
	public float maxval;
	public float percent;
	public float startposition;
		
		
	void Start () 
	{
		startposition = gameObject.transform.localPosition.x;
	}

	void Update ()
	{

		if(!mind.combatMode)
			GetComponent<Renderer>().enabled = false;
		else
			GetComponent<Renderer>().enabled = true;
		
		maxval = mind.playerIntelligence;
		
		diff = mind.playerIntelligence - mind.playerIntelligenceSubtraktor;
		// A spent amount larger than the maximum is clamped, so the bar never gets a negative
		// size.
		if(diff<0)
			diff=0;
		// With intelligence 50 and 10 spent, diff is 40 and percent is 80. Then x becomes start +
		// 20 * 0.0037 = start + 0.074, and scale z becomes 80 * 0.0019 = 0.152.
		percent = diff / (maxval/100);
		Vector3 newPosition = gameObject.transform.localPosition;
		newPosition.x = startposition +((100-percent)*positionfactor);
		gameObject.transform.localPosition = newPosition;
		Vector3 newScale = gameObject.transform.localScale;
		newScale.z =  percent*sizefactor;
		gameObject.transform.localScale = newScale;
	}
}
