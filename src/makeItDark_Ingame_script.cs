/*
 * Dims the screen while the pause menu or inventory is open. On opening, it moves the overlay to
 * local y 0 and tweens its tint from transparent to alpha 0.7 over 0.5 s. On closing, it fades
 * back to alpha 0 and, after the same 0.5 s, moves the overlay to y 5.
 */
using UnityEngine;
using System.Collections;

public class makeItDark_Ingame_script : MonoBehaviour {

public bool inv1_ok;

public void Update ()
{
    if(mind.showPause || mind.showInventory)
    {
        // inv1_ok records whether the overlay is shown, so each open or close starts its tweens
        // once instead of every frame.
        if(!inv1_ok)
        {
            Vector3 pos = transform.localPosition;
            pos.y = 0;
            transform.localPosition = pos;
            inv1_ok = true;
            Dark();
        }
    }

    if(!mind.showPause && !mind.showInventory)
    {
        if(inv1_ok)
        {
            inv1_ok = false;
            Transparent();
            // Wait matches the 0.5 s fade, so the overlay moves away only after it is fully
            // transparent.
            StartCoroutine(Wait());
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
    Vector3 pos = transform.localPosition;
    pos.y = 5f;
    transform.localPosition = pos;
}

} // script ende
