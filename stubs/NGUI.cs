// Stand-in for the NGUI members that the scripts use (NGUI is a store asset): alpha kept within 0..1 as
// NGUI keeps it, label text (printed when it changes), checkbox state and a font that measures text.
using System.Linq;
using UnityEngine;

public class UIRect : MonoBehaviour {
	float value = 1;
	public float alpha { get => value; set => this.value = Mathf.Clamp01(value); }
}

public class UIPanel : UIRect { }
public class UISprite : UIRect { }

public class UILabel : UIRect {
	public UIFont font;
	string shown;
	public string text {
		get => shown;
		set {
			if (value != shown) Debug.Log(gameObject.name + ": " + value);
			shown = value;
		}
	}
}

public class UICheckbox : MonoBehaviour {
	public bool isChecked;
}

public class UIFont {
	public enum SymbolStyle { None }
	public int size = 16;

	// Width of the longest line, at half the size a character, and height of the lines.
	public Vector2 CalculatePrintedSize(string text, bool encoding, SymbolStyle symbolStyle) {
		var lines = (text ?? "").Split('\n');
		return new Vector2(lines.Max(l => l.Length) * size / 2f, lines.Length * size);
	}
}
