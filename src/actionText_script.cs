/*
 * Shows a status line for the player's current non-combat action. Start parks the object at x =
 * -600. Every Update parks it there again, then checks the action flags on mind. Each flag that is
 * set moves the object to x = 0 and writes its message. Because the checks run in a fixed order,
 * the last matching flag wins. If looting_now and lockpicking are both set, the text ends as "Lock
 * Picking...". Only the final position of the frame is rendered.
 */
using System;

[Serializable]
public class actionText_script : UnityEngine.MonoBehaviour
{
    public SpriteText text;

    public actionText_script()
    {
    }
    public virtual void Start()
    {
        {
            float hiddenX = -600f;
            // Transform positions are returned as Vector3 copies, so the copy is changed and
            // written back; the assigned temporaries only carry the chained assignment.
            UnityEngine.Vector3 hiddenPosition = this.transform.position;
            float assignedHiddenX;
            hiddenPosition.x = assignedHiddenX = hiddenX;
            UnityEngine.Vector3 assignedHiddenPosition;
            this.transform.position = assignedHiddenPosition = hiddenPosition;
        }
    }

    public virtual void Update()
    {
        {
            // Hiding first every frame means the line disappears as soon as no flag is set, though
            // the last message stays in text while it is parked.
            float hiddenX = -600f;
            UnityEngine.Vector3 hiddenPosition = this.transform.position;
            float assignedHiddenX;
            hiddenPosition.x = assignedHiddenX = hiddenX;
            UnityEngine.Vector3 assignedHiddenPosition;
            this.transform.position = assignedHiddenPosition = hiddenPosition;
            if (mind.looting_now)
            {
                {
                    float shownX = 0;
                    UnityEngine.Vector3 shownPosition = this.transform.position;
                    float assignedShownX;
                    shownPosition.x = assignedShownX = shownX;
                    UnityEngine.Vector3 assignedShownPosition;
                    this.transform.position = assignedShownPosition = shownPosition;
                    text.Text = "Searching...";
                }
            }
            if (mind.finding)
            {
                {
                    float shownX = 0;
                    UnityEngine.Vector3 shownPosition = this.transform.position;
                    float assignedShownX;
                    shownPosition.x = assignedShownX = shownX;
                    UnityEngine.Vector3 assignedShownPosition;
                    this.transform.position = assignedShownPosition = shownPosition;
                    text.Text = "Searching for Traps...";
                }
            }
            if (mind.disabeling)
            {
                {
                    float shownX = 0;
                    UnityEngine.Vector3 shownPosition = this.transform.position;
                    float assignedShownX;
                    shownPosition.x = assignedShownX = shownX;
                    UnityEngine.Vector3 assignedShownPosition;
                    this.transform.position = assignedShownPosition = shownPosition;
                    text.Text = "Disable Trap...";
                }
            }
            if (mind.lockpicking)
            {
                {
                    float shownX = 0;
                    UnityEngine.Vector3 shownPosition = this.transform.position;
                    float assignedShownX;
                    shownPosition.x = assignedShownX = shownX;
                    UnityEngine.Vector3 assignedShownPosition;
                    this.transform.position = assignedShownPosition = shownPosition;
                    text.Text = "Lock Picking...";
                }
            }
            if (mind.passing_now)
            {
                {
                    float shownX = 0;
                    UnityEngine.Vector3 shownPosition = this.transform.position;
                    float assignedShownX;
                    shownPosition.x = assignedShownX = shownX;
                    UnityEngine.Vector3 assignedShownPosition;
                    this.transform.position = assignedShownPosition = shownPosition;
                    text.Text = "Pass...";
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
