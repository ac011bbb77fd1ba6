// Stand-in for the EZ GUI plug-in: the controls the scripts set and read (text, button state, bars, toggles, panels, the name field); nothing is drawn, the host reads their state.
using UnityEngine;

public delegate void EZKeyboardCommitDelegate(IKeyFocusable control);

public interface IKeyFocusable
{
	string Content { get; }
}

public class SpriteText : MonoBehaviour
{
	public string Text = "";
}

public class UIButton : MonoBehaviour
{
	// The order matters: initiative_placement casts 0, 1, 2 to NORMAL, OVER, ACTIVE.
	public enum CONTROL_STATE { NORMAL, OVER, ACTIVE, DISABLED }

	public string Text = "";
	public CONTROL_STATE controlState = CONTROL_STATE.NORMAL;

	// Enabled means any state but DISABLED; enabling a disabled button makes it NORMAL.
	public bool controlIsEnabled
	{
		get { return controlState != CONTROL_STATE.DISABLED; }
		set
		{
			if (!value) controlState = CONTROL_STATE.DISABLED;
			else if (controlState == CONTROL_STATE.DISABLED) controlState = CONTROL_STATE.NORMAL;
		}
	}

	public void SetControlState(CONTROL_STATE s) { controlState = s; }
}

public class UIProgressBar : MonoBehaviour
{
	public float Value;
}

// mainmenu selects the button of the current quality level with SetState(0): 0 is selected, 1 is not.
public class UIRadioBtn : MonoBehaviour
{
	public int state = 1;

	public void SetState(int n) { state = n; }
}

// The scripts use the states "on" and "off".
public class UIStateToggleBtn : MonoBehaviour
{
	public string StateName = "off";

	public void SetToggleState(string stateName) { StateName = stateName; }
}

// The panels are the manager's direct children, found by name; the one brought in is the only one active.
public class UIPanelManager : MonoBehaviour
{
	public string CurrentPanel { get; private set; }

	public void BringIn(string panelName)
	{
		bool found = false;
		foreach (Transform child in transform)
		{
			bool mine = child.gameObject.name == panelName;
			found |= mine;
			child.gameObject.active = mine;
		}
		if (!found)
		{
			GameObject panel = GameObject.Find(panelName);
			if (panel != null) panel.active = true;
		}
		CurrentPanel = panelName;
	}
}

public class UITextField : MonoBehaviour, IKeyFocusable
{
	EZKeyboardCommitDelegate commit;

	public string Content { get; private set; } = "";

	public void SetCommitDelegate(EZKeyboardCommitDelegate del) { commit = del; }

	// For the host: the player typed text and pressed Enter.
	public void Commit(string text)
	{
		Content = text ?? "";
		if (commit != null) commit(this);
	}
}
