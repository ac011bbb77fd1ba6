/*
 * Shows a critical-hit label that is parked off-screen at x -600 until the shared mind.criticalHit
 * flag is raised. Update then consumes the flag, moves the label to local (0, 90), floats it up 60
 * units over 0.5 s while fading it, and ResetPosition parks it again when the move finishes.
 */
using UnityEngine;

public class Critical_Hit_Text_script : MonoBehaviour {

public bool startanim;
public SpriteText text;

public void Awake()
{
Vector3 pos = transform.localPosition;
pos.x = -600;
transform.localPosition = pos;
startanim = true;
}


public void Update () {

if(mind.criticalHit){
mind.criticalHit = false;
startanim = false;

Vector3 pos = transform.localPosition;
pos.x = 0f;
pos.y = 90f;
transform.localPosition = pos;
}

    if(!startanim)
    {
    // startanim works as a one-shot latch, so these tweens start once per hit instead of every
    // frame; iTween calls ResetPosition through oncomplete after the 0.5 s move.
    iTween.MoveTo(gameObject, iTween.Hash("x", transform.position.x , "y", transform.position.y + 60f, "z", transform.position.z , "time", 0.5f, "easetype", iTween.EaseType.linear,"oncomplete","ResetPosition"));
    iTween.ColorFrom (gameObject, iTween.Hash("a",1.0f ,"namedcolorvalue", iTween.NamedValueColor._Tint));
    iTween.ColorTo (gameObject, iTween.Hash("a" ,0f ,"time",0.5f,"delay", 1.5f , "namedcolorvalue", iTween.NamedValueColor._Tint,"easetype", iTween.EaseType.linear));
    startanim = true;
    }
}

public void ResetPosition()
{
Vector3 pos = transform.localPosition;
pos.x = -600f;
transform.localPosition = pos;
}
}
