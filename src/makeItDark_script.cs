/*
 * Dimming overlay moved along world x, at 0 when shown and -30 when hidden, using the same 0.5 s
 * tint tweens. It darkens for the shop or pause screen, and also while mind.allQuests is 0 and
 * this player's saved Quest4 value is above 0.
 */
using UnityEngine;
using System.Collections;

public class makeItDark_script : MonoBehaviour {

public bool inv1_ok;
public int solved;

public int _PlayerName;

    public void Start() {
    _PlayerName = mind.playerNumber;
    // The key is the player number followed by " Quest4"; for example, player 2 reads "2 Quest4".
    // GetInt returns 0 when the key is missing, which leaves the quest condition off.
    solved = PlayerPrefs.GetInt(_PlayerName + " Quest4");
    }

    public void Update () {
    if(mind.showShop || mind.showPause || (mind.allQuests == 0 && solved > 0))
    {
        if(!inv1_ok)
        {
            Vector3 pos = transform.position;
            pos.x = 0;
            transform.position = pos;
            inv1_ok = true;
            Dark();
        }
    }

    if(!mind.showShop && !mind.showPause)
    {
        // This is the negation of the quest condition above, so the overlay clears only when
        // neither the menus nor the quest state call for it.
        if(mind.allQuests != 0 || (mind.allQuests == 0 && solved <= 0))
        {
            if(inv1_ok)
            {
            inv1_ok = false;
            Transparent();
            StartCoroutine(Wait());
            }
        }
    }
}

public void Transparent()
{
    iTween.ColorTo(gameObject,iTween.Hash("r",0,"g",0,"b",0,"a",0f,"time",0.5f,"delay",0,"namedcolorvalue",iTween.NamedValueColor._Tint,"easetype", iTween.EaseType.linear ));
}

public void Dark()
{
    iTween.ColorFrom(gameObject,iTween.Hash("r",0,"g",0,"b",0,"a",0f,"namedcolorvalue",iTween.NamedValueColor._Tint));
    iTween.ColorTo(gameObject,iTween.Hash("r",0,"g",0,"b",0,"a",0.7f,"time",0.5f,"delay",0,"namedcolorvalue",iTween.NamedValueColor._Tint,"easetype", iTween.EaseType.linear ));
}

public IEnumerator Wait()
{
    yield return new WaitForSeconds(0.5f);
    Vector3 pos = transform.position;
    pos.x = -30f;
    transform.position = pos;
}
}
