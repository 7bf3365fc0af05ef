// Stand-in of the UnitySysFont add-on for NGUI: a label drawn with the system font. It keeps its
// text; nothing is drawn.
using UnityEngine;

public class UISysFontLabel : UIWidget
{
	[SerializeField] string mText = "";

	public string Text {
		get { return mText; }
		set {
			if (mText == value) return;
			mText = value ?? "";
			MarkAsChanged ();
		}
	}

	/** Rebuilds the text texture: marks the label changed */
	public void ReForceUpdate () {
		MarkAsChanged ();
	}
}
