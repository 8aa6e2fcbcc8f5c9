// Stand-in for EZGUI (the sprite and menu library): the sprite keeps the animation it plays, the panel
// manager switches its child panels on and off by name.
using UnityEngine;

public class PackedSprite : MonoBehaviour
{
	// The animation playing: its name, or its index as text.
	public string playing;

	public void PlayAnim(int index) { playing = index.ToString(); }
	public void PlayAnim(string name) { playing = name; }
}

public class UIPanelManager : MonoBehaviour
{
	public void ActivatePanel(string panel) { transform.FindChild(panel).gameObject.SetActiveRecursively(true); }
	public void DeactivatePanel(string panel) { transform.FindChild(panel).gameObject.SetActiveRecursively(false); }
}

public class UIStateToggleBtn : MonoBehaviour
{
}
