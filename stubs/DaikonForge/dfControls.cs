// Stand-in for the Daikon Forge UI plug-in: the controls the scripts use. A control under a hidden or disabled
// control takes no input; the host's input calls check that.
using UnityEngine;

public class dfControl : MonoBehaviour
{
	[SerializeField] bool isVisible = true;
	[SerializeField] bool isEnabled = true;
	public bool IsVisible { get { return isVisible; } set { isVisible = value; } }
	public bool IsEnabled { get { return isEnabled; } set { isEnabled = value; } }
}

public class dfPanel : dfControl { }

public class dfButton : dfControl { }

public class dfLabel : dfControl
{
	[SerializeField] string text = "";
	public string Text { get { return text; } set { text = value; } }
}

public class dfTextbox : dfControl
{
	[SerializeField] string text = "";
	public string Text { get { return text; } set { text = value; } }
}
