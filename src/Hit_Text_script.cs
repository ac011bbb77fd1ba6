/*
 * Floating hit text. When mind.hitTextshow is raised, Update copies hitText and hitTextposition
 * into the child TextMesh and picks a tint from the static htColor. LateUpdate in the same frame
 * then starts a 0.5 s rise of 0.5 units with a fade to alpha 0 and clears hitTextshow.
 */
using UnityEngine;

public class Hit_Text_script : MonoBehaviour {

public  bool startanim;
public static int htColor;
public float rr, gg, bb;

public void Update () {

if(mind.hitTextshow)
{
startanim = false;
transform.position = mind.hitTextposition;
((TextMesh)GetComponentInChildren(typeof(TextMesh))).text = mind.hitText;

    // Only htColor values 1, 2 and 4 change the colour; any other value keeps the font colour and
    // the rr/gg/bb values from the previous hit.
    if(htColor == 1)
    {
    ((TextMesh)GetComponentInChildren(typeof(TextMesh))).font.material.color = Color.red;
    rr = 1f;
    gg = 0.1f;
    bb = 0.1f;
    }

    if(htColor == 2)
    {
    ((TextMesh)GetComponentInChildren(typeof(TextMesh))).font.material.color = Color.green;
    rr = 0.2f;
    gg = 1f;
    bb = 0.2f;
    }

    if(htColor == 4)
    {
    ((TextMesh)GetComponentInChildren(typeof(TextMesh))).font.material.color = new Color(0f, 0.8f, 1);
    rr = 0f;
    gg = 0.8f;
    bb = 1f;
    }
}

}

public void LateUpdate()
{
    // startanim is false only on frames where Update saw hitTextshow, so the tweens start once per
    // hit.
    if(startanim == false)
    {
    iTween.MoveFrom(gameObject, iTween.Hash("y", mind.hitTextposition.y));
    iTween.MoveTo(gameObject, iTween.Hash("y", mind.hitTextposition.y + 0.5f , "time", 0.5f, "easetype", iTween.EaseType.linear));
    // ColorFrom sets the tint to the chosen colour at full alpha immediately, then ColorTo fades
    // only the alpha to 0 over 0.5 s.
    iTween.ColorFrom (gameObject, iTween.Hash("r",rr ,"g",gg , "b",bb , "a",1f ,"namedcolorvalue", iTween.NamedValueColor._Tint));
    iTween.ColorTo (gameObject, iTween.Hash("r",rr ,"g",gg , "b",bb , "a" ,0f ,"time",0.5f,"delay", 0 , "namedcolorvalue", iTween.NamedValueColor._Tint,"easetype", iTween.EaseType.linear));
    mind.hitTextshow = false;
    startanim = true;
    }


}

}
