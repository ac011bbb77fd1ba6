/*
 * Death dialog. While mind.playerIsDead is set, Warte waits 2 s and then slides the window to x 0;
 * otherwise the window stays at x -600. OKButton saves the hero through the main camera's SaveHero
 * message and sets tot. On the next Update, tot starts Sterbe, which clears the death and trap
 * flags and restores an idle animation for the equipped weapon.
 */
using UnityEngine;
using System.Collections;

public class DieWindow_script : MonoBehaviour {

bool tot;
bool warteNoch;
GameObject ziel;


public void Start()
{
Vector3 pos = transform.position;
pos.x = -600f;
transform.position = pos;
ziel = GameObject.Find("camera prefab");
}

public void Update () {

if(mind.playerIsDead){
if(!warteNoch) StartCoroutine(Warte());
}else{
Vector3 pos = transform.position;
pos.x = -600f;
transform.position = pos;
}
// tot hands the OK click over to Update so that Sterbe runs as a coroutine on this component; tot
// is cleared first so Sterbe starts only once.
if(tot){ tot = false; StartCoroutine(Sterbe()); }
}

public void OKButton()
{
// Hunting quests are left out, so a death during Hunting1 to Hunting4 keeps the previously
// recorded playerLastQuest.
if(mind.playerActiveQuest != "Hunting1" && mind.playerActiveQuest != "Hunting2" && mind.playerActiveQuest != "Hunting3" && mind.playerActiveQuest != "Hunting4") mind.playerLastQuest = mind.playerActiveQuest;
Camera.main.SendMessage("SaveHero");
tot = true;
}

// Helden sterben

public IEnumerator Sterbe()
{
mind.ALLDIE = true;
mind.activatedTrap = false;
mind.playerIsDead = false;
mind.hitByTrap_now = false;
yield return new WaitForSeconds (0.3f);
mind.playerHitpointsSubstraktor = 0;
// If several playerAt flags are true, the later check wins; for example, staff and hammer both set
// gives 32.
if(mind.playerAtSword) mind.hero_animations = 1;
if(mind.playerAtXBow) mind.hero_animations = 12;
if(mind.playerAtBow) mind.hero_animations = 22;
if(mind.playerAtStaff) mind.hero_animations = 42;
if(mind.playerAtHammer) mind.hero_animations = 32;
mind.animationIdle = true;
warteNoch = false;

}


public IEnumerator Warte()
{
    yield return new WaitForSeconds(2);
    Vector3 pos = transform.position;
    pos.x = 0;
    transform.position = pos;
    warteNoch = true;
}
}
