using System;
using UnityEngine;

/// <summary>
/// Keeps the characters of the current language's hack lists (FontHack) in the dynamic font NGUI
/// draws with (NGUIText.dynamicFontOld), so their glyphs exist before any label needs them. The
/// lists come from the patched bundles, so they are loaded once the patch ends and again after
/// each language change.
/// </summary>
public static class UIFontManager
{
	/// <summary>
	/// True once the patch has ended; sounds wait for it (RUISound).
	/// </summary>
	public static bool m_bPatchEnd = false;

	/// <summary>
	/// Called after the hack characters were requested into the font (its texture was rebuilt).
	/// </summary>
	public static Action m_callbackOnFontTexRebuild;

	private static FontHack s_FontHack = new FontHack();

	/// <summary>
	/// The pixel size NGUI asks the dynamic font for when a label uses this font size
	/// (NGUIText.ResizeFont: fontSize / glyphScale).
	/// </summary>
	public static int AdjustedFontSize(int fontsize)
	{
		return Mathf.RoundToInt(fontsize / NGUIText.glyphScale);
	}

	public static void OnPatchEnd()
	{
		m_bPatchEnd = true;
		s_FontHack.Init();
	}

	public static void BeforeChangeLang()
	{
		s_FontHack.ResetFontHackState();
	}

	/// <summary>
	/// The hack lists are per language; once the patch has ended the new language's lists are
	/// loaded.
	/// </summary>
	public static void OnChangeLang()
	{
		if (m_bPatchEnd)
			s_FontHack.Init();
	}

	public static void EndChangeLang()
	{
		RequestFontHackChars();
	}

	public static void SetNeedRequestFontHack()
	{
		RequestFontHackChars();
	}

	/// <summary>
	/// Requests every listed character from the font NGUI uses; nothing happens while NGUI has no
	/// dynamic font yet.
	/// </summary>
	public static void RequestFontHackChars()
	{
		Font font = NGUIText.dynamicFontOld;
		if (font == null)
			return;

		s_FontHack.SetFontFromHack(font);
		if (m_callbackOnFontTexRebuild != null)
			m_callbackOnFontTexRebuild();
	}
}
