// Stand-in of NGUI (customised copy): the parts of NGUIText that the client's copy of NGUIText.cs
// and its callers use but it does not hold: the full ParseSymbol (colour and style tags),
// FindFirstVisible and the doWrapText switch.
using System;
using UnityEngine;

static public partial class NGUIText
{
	/** Whether labels wrap their text at their line width (off for languages written without spaces) */
	static public bool doWrapText = true;

	static bool IsHex (string text, int offset, int count) {
		for (int i = offset; i < offset + count; i++) if (Uri.IsHexDigit (text[i]) == false) return false;
		return true;
	}

	/**
	 * Parses the tag at index: [-] (previous colour), [b] [i] [u] [s] and their [/...], [sub] [sup]
	 * [/sub] [/sup], [RRGGBB] and [RRGGBBAA]. On a tag, index moves past it, colors (if given)
	 * gets the new colour (or loses the last) and the style flags change; returns whether it was a tag.
	 */
	static public bool ParseSymbol (string text, ref int index, BetterList<Color> colors, bool premultiply,
		ref int sub, ref bool bold, ref bool italic, ref bool underline, ref bool strike) {
		int length = text.Length;
		if (index + 3 > length || text[index] != '[') return false;

		if (text[index + 2] == ']') {
			switch (text[index + 1]) {
			case '-':
				if (colors != null && colors.size > 1) colors.RemoveAt (colors.size - 1);
				break;
			case 'b': bold = true; break;
			case 'i': italic = true; break;
			case 'u': underline = true; break;
			case 's': strike = true; break;
			default: return false;
			}
			index += 3;
			return true;
		}

		if (index + 4 <= length && text[index + 3] == ']' && text[index + 1] == '/') {
			switch (text[index + 2]) {
			case 'b': bold = false; break;
			case 'i': italic = false; break;
			case 'u': underline = false; break;
			case 's': strike = false; break;
			default: return false;
			}
			index += 4;
			return true;
		}

		if (index + 5 <= length && text[index + 4] == ']') {
			string tag = text.Substring (index + 1, 3);
			if (tag == "sub") sub = 1;
			else if (tag == "sup") sub = 2;
			else return false;
			index += 5;
			return true;
		}

		if (index + 6 <= length && text[index + 5] == ']') {
			string tag = text.Substring (index + 1, 4);
			if (tag != "/sub" && tag != "/sup") return false;
			sub = 0;
			index += 6;
			return true;
		}

		if (index + 8 <= length && text[index + 7] == ']' && IsHex (text, index + 1, 6)) {
			if (colors != null) {
				Color c = ParseColor (text, index + 1);
				c.a = colors.size > 0 ? colors[colors.size - 1].a : 1f;
				if (premultiply && c.a != 1f) c = Color.Lerp (new Color (0f, 0f, 0f, c.a), c, c.a);
				colors.Add (c);
			}
			index += 8;
			return true;
		}

		if (index + 10 <= length && text[index + 9] == ']' && IsHex (text, index + 1, 8)) {
			if (colors != null) {
				Color c = ParseColor (text, index + 1);
				c.a = ((NGUIMath.HexToDecimal (text[index + 7]) << 4) | NGUIMath.HexToDecimal (text[index + 8])) / 255f;
				if (premultiply && c.a != 1f) c = Color.Lerp (new Color (0f, 0f, 0f, c.a), c, c.a);
				colors.Add (c);
			}
			index += 10;
			return true;
		}
		return false;
	}

	/** Index of the first character that shows (not white space or a control code); the length when none does */
	static public int FindFirstVisible (string text) {
		for (int i = 0; i < text.Length; i++) if (!char.IsWhiteSpace (text[i]) && !char.IsControl (text[i])) return i;
		return text.Length;
	}
}
