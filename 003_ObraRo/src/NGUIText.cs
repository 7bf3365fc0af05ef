using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Helper class containing functionality related to using dynamic fonts.
/// </summary>

static public partial class NGUIText
{
	/// <summary>
	/// Bitmap font used by the labels.
	/// </summary>

	static public UIFont dynamicFont;

	/// <summary>
	/// Dynamic font used by the labels.
	/// </summary>

	static public Font dynamicFontOld;

	/// <summary>
	/// How the symbols are printed.
	/// </summary>
	static public SymbolStyle symbolStyle;

	static CharacterInfo mChar;

	static Color32 s_c0;
	static Color32 s_c1;

	/// <summary>
	/// Glyph information shared by the glyph lookups.
	/// </summary>

	static public GlyphInfo mGlyph = new GlyphInfo();

	/// <summary>
	/// Font size used by the text generation functions.
	/// </summary>

	static public int fontSize = 16;

	/// <summary>
	/// Font scale applied to the font size.
	/// </summary>

	static public float fontScale = 1f;

	/// <summary>
	/// Scale of the printed glyphs.
	/// </summary>

	static public float glyphScale = 1f;

	/// <summary>
	/// Font style used by the text generation functions.
	/// </summary>

	static public FontStyle fontStyle = FontStyle.Normal;

	/// <summary>
	/// Alignment used by the text generation functions.
	/// </summary>

	static public Alignment alignment = Alignment.Left;

	/// <summary>
	/// Color of the text.
	/// </summary>

	static public Color tint = Color.white;

	/// <summary>
	/// Maximum width of the text. If the generated text crosses this boundary, it gets wrapped.
	/// </summary>

	static public int regionWidth = 1000000;

	/// <summary>
	/// Maximum height of the text. If the generated text crosses this height, it gets clipped.
	/// </summary>

	static public int regionHeight = 1000000;

	/// <summary>
	/// Maximum number of lines generated, if the number if higher than 0. Anything higher than 0 implies overflow = clamped.
	/// </summary>

	static public int maxLines = 0;

	/// <summary>
	/// Whether the specified color will be premultiplied by alpha.
	/// </summary>

	static public bool premultiply = false;

	/// <summary>
	/// Top color of the gradient.
	/// </summary>

	static public Color gradientTop = Color.white;

	/// <summary>
	/// Bottom color of the gradient.
	/// </summary>

	static public Color gradientBottom = Color.white;

	/// <summary>
	/// Whether to encode gradient values as vertex colors.
	/// </summary>

	static public bool gradient = false;

	/// <summary>
	/// Vertical offset of the baseline, calculated from the dynamic font.
	/// </summary>

	static public float baseOffset = 0f;

	/// <summary>
	/// Horizontal spacing between characters.
	/// </summary>

	static public float spacingX = 0f;

	/// <summary>
	/// Extra spacing between lines.
	/// </summary>

	static public float lineScale = 0f;

	/// <summary>
	/// Font size adjusted by the glyph scale.
	/// </summary>

	static public int spaceWidth = 0;

	/// <summary>
	/// Character spacing adjusted by the font scale.
	/// </summary>

	static public float finalSpacingX = 0f;

	/// <summary>
	/// Line height adjusted by the font scale.
	/// </summary>

	static public float finalLineHeight = 0f;

	/// <summary>
	/// Whether symbols are used.
	/// </summary>

	static public bool useSymbols = false;

	/// <summary>
	/// Whether to process the encoded symbols inside the text.
	/// </summary>

	static public bool supportEncoding = false;

	/// <summary>
	/// Whether words are ended at spaces while wrapping.
	/// </summary>

	static public bool wrapAtWords = true;

	/// <summary>
	/// Color of the next glyph.
	/// </summary>

	static Color mColor = new Color(0f, 0f, 0f, 0f);

	/// <summary>
	/// Vertex colors for the generated characters.
	/// </summary>

	static BetterList<Color> colors = new BetterList<Color>();

	static BetterList<float> sizes = new BetterList<float>();

	/// <summary>
	/// Offsets in pairs (x, y), probably for drawing the same glyph several times shifted by half a
	/// pixel.
	/// </summary>
	static float[] mBoldOffset = new float[]
	{
		-0.5f, 0f, 0.5f, 0f,
		 0f, -0.5f, 0f, 0.5f,
	};

	/// <summary>
	/// Recalculate the 'fontSize' value using the height of the specified font.
	/// </summary>

	static public void ResizeFont()
	{
		ResizeFont(true);
	}

	static public void ResizeFont(bool isRescale)
	{
		// spaceWidth is the pixel size requested from the dynamic font; with fontSize 16 and
		// glyphScale 0.5 it is 32, and glyphs are later scaled back by glyphScale.
		spaceWidth = Mathf.RoundToInt(fontSize / glyphScale);
		finalSpacingX = spacingX * fontScale;
		finalLineHeight = (fontSize + lineScale) * fontScale;
		useSymbols = (dynamicFont != null) && dynamicFont.hasSymbols && supportEncoding && symbolStyle != SymbolStyle.None;

		if (dynamicFontOld != null && isRescale)
		{
			// ')' is measured to center text vertically; 'A' is the fallback when the font lacks
			// it, and baseOffset is 0 when neither is available.
			dynamicFontOld.RequestCharactersInTexture(")_-", spaceWidth, fontStyle);

			if (!dynamicFontOld.GetCharacterInfo(')', out mChar, spaceWidth, fontStyle))
			{
				dynamicFontOld.RequestCharactersInTexture("A", spaceWidth, fontStyle);

				if (!dynamicFontOld.GetCharacterInfo('A', out mChar, spaceWidth, fontStyle))
				{
					baseOffset = 0f;
					return;
				}
			}

			float min = mChar.vert.yMax;
			float max = mChar.vert.yMin;
			// With yMax 12, yMin -4 and spaceWidth 16, baseOffset is round(12 + (16 - 12 - 4) *
			// 0.5) = 12.
			baseOffset = Mathf.Round(min + ((spaceWidth - min + max) * 0.5f));
		}
	}

	/// <summary>
	/// Request the specified symbols to be present within the font's textures.
	/// </summary>

	static public void RequestCharactersInTexture(string text)
	{
		if (dynamicFontOld != null)
		{
			dynamicFontOld.RequestCharactersInTexture(text, spaceWidth, fontStyle);
		}
	}

	/// <summary>
	/// Find a symbol sequence, if possible.
	/// </summary>

	static public BMSymbol GetSymbol(string text, int index, int textLength)
	{
		return (dynamicFont != null) ? dynamicFont.MatchSymbol(text, index, textLength) : null;
	}

	/// <summary>
	/// Get info on the next character within the string.
	/// </summary>

	static public float GetGlyphWidth(int ch, int prev)
	{
		if (dynamicFont != null)
		{
			var bm = dynamicFont.bmFont;
			var gl = bm.GetGlyph(ch);

			if (gl != null)
			{
				float scale = fontScale;
				// Kerning against the previous character applies only when there is one; prev 0
				// marks a line or symbol start.
				return scale * ((prev != 0) ? gl.advance + gl.GetKerning(prev) : gl.advance);
			}
		}
		else if (dynamicFontOld != null)
		{
			if (dynamicFontOld.GetCharacterInfo((char)ch, out mChar, spaceWidth, fontStyle))
			{
				// Dynamic font widths are rounded to whole pixels so measuring agrees with
				// GetGlyph's rounded advance.
				return Mathf.Round(mChar.width * fontScale * glyphScale);
			}
		}
		return 0f;
	}

	/// <summary>
	/// Returns the shared mGlyph instance, so each call overwrites the previous result; copy fields
	/// before the next call. Returns null when no glyph exists.
	/// </summary>
	static public GlyphInfo GetGlyph(int ch, int prev)
	{
		if (dynamicFont != null)
		{
			var bm = dynamicFont.bmFont;
			var gl = bm.GetGlyph(ch);

			if (gl != null)
			{
				int kern = (prev != 0) ? gl.GetKerning(prev) : 0;

				mGlyph.v0.x = gl.offsetX + kern;
				// Bitmap offsets grow downward, so y is negated; v1 is the top edge and v0 the
				// bottom.
				mGlyph.v1.y = -gl.offsetY;

				mGlyph.v1.x = mGlyph.v0.x + gl.width;
				mGlyph.v0.y = mGlyph.v1.y - gl.height;

				mGlyph.u0.x = gl.x;
				// The UV y range is swapped so the bitmap's top row maps to the quad's top.
				mGlyph.u0.y = gl.y + gl.height;

				mGlyph.u1.x = gl.x + gl.width;
				mGlyph.u1.y = gl.y;

				mGlyph.advance = gl.advance + kern;
				mGlyph.channel = gl.channel;
				mGlyph.flipped = false;

				if (fontScale != 1f)
				{
					mGlyph.v0 *= fontScale;
					mGlyph.v1 *= fontScale;
					mGlyph.advance *= fontScale;
				}
				return mGlyph;
			}
		}
		else if (dynamicFontOld != null)
		{
			if (dynamicFontOld.GetCharacterInfo((char)ch, out mChar, spaceWidth, fontStyle))
			{
				mGlyph.v0.x = mChar.vert.xMin;
				mGlyph.v1.x = mGlyph.v0.x + mChar.vert.width;

				// Subtracting baseOffset moves dynamic glyphs onto the same baseline as bitmap
				// glyphs.
				mGlyph.v0.y = mChar.vert.yMax - baseOffset;
				mGlyph.v1.y = mGlyph.v0.y - mChar.vert.height;

				mGlyph.u0.x = mChar.uv.xMin;
				mGlyph.u0.y = mChar.uv.yMin;

				mGlyph.u1.x = mChar.uv.xMax;
				mGlyph.u1.y = mChar.uv.yMax;

				mGlyph.advance = mChar.width;
				mGlyph.channel = 0;
				mGlyph.flipped = mChar.flipped;

				float scale = fontScale * glyphScale;
				if (scale != 1f)
				{
					mGlyph.v0 *= scale;
					mGlyph.v1 *= scale;
					mGlyph.advance *= scale;
				}

				mGlyph.advance = Mathf.Round(mGlyph.advance);
				return mGlyph;
			}
		}
		return null;
	}

	/// <summary>
	/// Parse a RrGgBb color encoded in the string.
	/// </summary>

	static public Color ParseColor(string text, int offset)
	{
		// Reads six hex digits from offset; the caller must ensure offset + 5 is within the
		// string. "FF8000" gives r 255, g 128, b 0 with alpha 1.
		int r = (NGUIMath.HexToDecimal(text[offset]) << 4) | NGUIMath.HexToDecimal(text[offset + 1]);
		int g = (NGUIMath.HexToDecimal(text[offset + 2]) << 4) | NGUIMath.HexToDecimal(text[offset + 3]);
		int b = (NGUIMath.HexToDecimal(text[offset + 4]) << 4) | NGUIMath.HexToDecimal(text[offset + 5]);
		float f = 1f / 255f;
		return new Color(f * r, f * g, f * b);
	}

	/// <summary>
	/// The reverse of ParseColor -- encodes a color in RrGgBb format.
	/// </summary>

	static public string EncodeColor(Color c)
	{
		// The packed int is RGBA; shifting right by 8 drops alpha and the mask keeps the 24 color
		// bits.
		int i = 0xFFFFFF & (NGUIMath.ColorToInt(c) >> 8);
		return NGUIMath.DecimalToHex24(i);
	}

	/// <summary>
	/// Parse an embedded symbol, such as [FFAA00] (set color) or [-] (undo color change). Returns whether the index was adjusted.
	/// </summary>

	static public bool ParseSymbol(string text, ref int index)
	{
		int sub = 1;
		bool bold = false;
		bool italic = false;
		bool underline = false;
		bool strikethrough = false;
		return ParseSymbol(text, ref index, null, false, ref sub, ref bold, ref italic, ref underline, ref strikethrough);
	}

	/// <summary>
	/// Strip the encoded symbols from the string.
	/// </summary>

	static public string StripSymbols(string text)
	{
		if (text != null)
		{
			// imax is refreshed after each removal and i is not advanced, so tags that follow each
			// other directly are all removed.
			for (int i = 0, imax = text.Length; i < imax; )
			{
				if (text[i] == '[')
				{
					int sub = 0;
					bool bold = false;
					bool italic = false;
					bool underline = false;
					bool strikethrough = false;
					int used_end = i;
					if (ParseSymbol(text, ref used_end, null, false, ref sub, ref bold, ref italic, ref underline, ref strikethrough))
					{
						text = text.Remove(i, used_end - i);
						imax = text.Length;
						continue;
					}
				}
				++i;
			}
		}
		return text;
	}

	/// <summary>
	/// Replace a trailing space with a new line, or append a new line.
	/// </summary>

	static public void EnsureNewLine(ref System.Text.StringBuilder sb)
	{
		// A space at index 0 is kept as is, since only positions above 0 are replaced.
		int j_length = sb.Length - 1;
		if (j_length > 0 && sb[j_length] == ' ') sb[j_length] = '\n';
		else sb.Append('\n');
	}

	static void EnsureSpace(ref System.Text.StringBuilder sb)
	{
		int j_length = sb.Length - 1;
		if (j_length > 0 && sb[j_length] == ' ') sb[j_length] = '\n';
	}

	/// <summary>
	/// Returns the size in pixels that the text would take up, with wrapping at regionWidth but no
	/// line limit. Empty or null text gives zero.
	/// </summary>
	static public Vector2 CalculatePrintedSize(string text)
	{
		Vector2 v1 = Vector2.zero;
		{
			if (string.IsNullOrEmpty(text))
				return v1;

			if (supportEncoding)
				text = StripSymbols(text);

			// Ensure we have the characters to work with
			RequestCharactersInTexture(text);

			float x = 0f;
			float y = 0f;
			float maxX = 0f;

			int textLength = text.Length;
			int prev = 0;
			int charIndex = 0;
			while (charIndex < textLength)
			{
				// Code 10 is a newline; other control codes below 32 take no width.
				int cur = text[charIndex];

				if (cur == 10)
				{
					if (x > maxX) maxX = x;
					x = 0f;
					y += finalLineHeight;
					++charIndex;
					continue;
				}

				// Skip invalid characters
				if (cur < 32)
				{
					++charIndex;
					continue;
				}

				BMSymbol symbol = useSymbols ? GetSymbol(text, charIndex, textLength) : null;

				// See if there is a symbol matching this text
				if (symbol == null)
				{
					// Get the glyph for this character
					float gw = GetGlyphWidth(cur, prev);

					if (gw != 0f)
					{
						// Add the width of this glyph
						gw += finalSpacingX;

						// Wrap long text if necessary
						if (Mathf.RoundToInt(x + gw) > regionWidth)
						{
							// The trailing spacing after the last glyph is not part of the line's
							// width.
							if (x > maxX) maxX = x - finalSpacingX;
							x = gw;
							y += finalLineHeight;
						}
						else x += gw;

						// Count this character
						prev = cur;

						// Move to the next glyph
						++charIndex;
					}
					else
					{
						// Move to the next glyph
						++charIndex;
						continue;
					}
				}
				else
				{
					float sw = finalSpacingX + symbol.advance * fontScale;

					// Wrap long text if necessary
					if (Mathf.RoundToInt(x + sw) > regionWidth)
					{
						if (x > maxX) maxX = x - finalSpacingX;
						x = sw;
						y += finalLineHeight;
					}
					else x += sw;

					// Move past the symbol
					charIndex += symbol.sequence.Length;
					// Kerning is never applied across a symbol.
					prev = 0;
				}
			}
			// The final line may be the widest; its trailing spacing is removed too.
			v1.x = ((x > maxX) ? x - finalSpacingX : maxX);
			// Counts the final line, so a single line is one finalLineHeight tall.
			v1.y = y + finalLineHeight;
		}
		return v1;
	}

	static public string StripInvalidVisibleSeg(string text)
	{
		int total_count = text.Length;
		int first_visible_index = FindFirstVisible(text);
		// Drops everything before the first visible character as reported by FindFirstVisible.
		return text.Substring(first_visible_index, total_count - first_visible_index);
	}

	static public bool WrapText(string text, out string finalText)
	{
		return WrapText(text, out finalText, false);
	}

	/// <summary>
	/// Wrap the specified text to fit within the maximum size, optionally keeping the symbols intact.
	/// </summary>

	static public bool WrapText (string text, out string finalText, bool keepSymbols)
	{
		// A region or line height below 1 cannot hold any line, so nothing is produced and the
		// call reports failure.
		if (regionWidth < 1 ||
			regionHeight < 1 ||
			finalLineHeight < 1f)
		{
			finalText = string.Empty;
			return false;
		}

		// With maxLines 3, finalLineHeight 20 and regionHeight 100, height is 60, so at most 3
		// lines fit.
		float height = (maxLines > 0) ? Mathf.Min((float)regionHeight, finalLineHeight * maxLines) : regionHeight;
		int textLimit = (maxLines > 0) ? maxLines : 1000000;
		// The 0.01 guards against float error: 60 / 20 computed as 2.9999 would otherwise floor to
		// 2 lines instead of 3.
		textLimit = Mathf.FloorToInt(Mathf.Min(textLimit, height / finalLineHeight) + 0.01f);

		// If we don't have a valid line limit, there is no point in going further
		if (textLimit == 0)
		{
			finalText = string.Empty;
			return false;
		}

		// String builder used to create the wrapped text
		if (string.IsNullOrEmpty(text)) text = " ";

		RequestCharactersInTexture(text);
		System.Text.StringBuilder sb = new System.Text.StringBuilder();

		int textLength = text.Length;
		float remainingWidth = regionWidth;
		int start = 0;
		int offset = 0;
		int lineCount = 1;
		int prev = 0;
		bool lastWasSpace = true;

		// Run through all characters
		for (; offset < textLength; ++offset)
		{
			char ch = text[offset];

			// New line character -- start a new line
			if (ch == '\n')
			{
				if (lineCount == textLimit) break;
				remainingWidth = regionWidth;
				
				// Add the previous word to the final string
				if (start < offset) sb.Append(text.Substring(start, offset - start + 1));
				else sb.Append(ch);

				lastWasSpace = true;
				++lineCount;
				start = offset + 1;
				prev = 0;
				continue;
			}

			// When encoded symbols such as [RRGGBB] or [-] are encountered, skip past them
			if (supportEncoding)
			{
				if (ParseSymbol(text, ref offset))
				{
					// ParseSymbol has already moved offset past the tag; stepping back one cancels
					// the loop's ++offset so the next character is not skipped.
					--offset;
					continue;
				}
			}

			BMSymbol symbol = useSymbols ? GetSymbol(text, offset, textLength) : null;
			float glyphWidth;

			// Find symbol width
			if (symbol == null)
			{
				// Get the width of the glyph
				float w = GetGlyphWidth(ch, prev);
				// Characters with no glyph take no width and are left inside the current word, to
				// be copied unchanged.
				if (w == 0f) continue;
				glyphWidth = finalSpacingX + w;
			}
			else glyphWidth = finalSpacingX + symbol.advance * fontScale;

			// Reduce the width
			remainingWidth -= glyphWidth;

			// If this marks the end of a word, add it to the final string.
			if (wrapAtWords && ch == ' ' && prev != ' ' && start < offset)
			{
				// Length includes the space itself, so the space ends up on the current line.
				int wordEnd = offset - start + 1;

				// If the next character is a newline, stop skipping ignored characters to prevent space at the end of the line
				if (lineCount == textLimit && remainingWidth <= 0f && offset < textLength)
				{
					char c = text[offset];
					if (c <= ' ') --wordEnd;
				}

				sb.Append(text.Substring(start, wordEnd));
				lastWasSpace = false;
				start = offset + 1;
				prev = ch;
			}

			// Doesn't fit?
			if (remainingWidth < 0f)
			{
				// Can't start a new line
				if (lastWasSpace || lineCount == textLimit)
				{
					// This is the first word on the line -- add it up to the character that fits
					sb.Append(text.Substring(start, Mathf.Max(0, offset - start)));

					// The post-increment compares the line count before this break; once the limit
					// is reached the rest of the text is dropped.
					if (lineCount++ == textLimit)
					{
						start = offset;
						break;
					}

					if (keepSymbols) EnsureSpace(ref sb);
					else EnsureNewLine(ref sb);

					lastWasSpace = true;

					// Skip over the space if this is a space character
					if (ch == ' ')
					{
						start = offset + 1;
						remainingWidth = regionWidth;
					}
					else
					{
						start = offset;
						// The character that overflowed starts the new line, so its width is
						// already taken from the fresh line.
						remainingWidth = (regionWidth - glyphWidth);
					}
					prev = 0;
				}
				else
				{
					// Skip all spaces before the word
					while (start < textLength && text[start] == ' ') ++start;

					// Revert the position to the beginning of the word and reset the line
					lastWasSpace = true;
					remainingWidth = regionWidth;
					// Setting offset to start - 1 makes the loop's increment land on the first
					// character of the word, which is measured again on the new line.
					offset = start - 1;
					prev = 0;

					if (lineCount++ == textLimit) break;

					if (keepSymbols) EnsureSpace(ref sb);
					else EnsureNewLine(ref sb);
					continue;
				}
			}
			else prev = ch;

			// Advance the position by symbol's width, just in case there are more after this one
			if (symbol != null)
			{
				// A symbol spans several characters; the loop's ++offset supplies the last step.
				offset += symbol.length - 1;
				prev = 0;
			}
		}

		if (start < offset) sb.Append(text.Substring(start, offset - start));
		finalText = sb.ToString();
		// True when all text was consumed, or the line count stayed within maxLines; with maxLines
		// at 0 only the first condition can hold.
		return (offset == textLength || lineCount <= Mathf.Min(maxLines, textLimit));
	}

	/// <summary>
	/// Information about a single printed glyph.
	/// </summary>

	public class GlyphInfo
	{
		public Vector2 v0;
		public Vector2 v1;
		public Vector2 u0;
		public Vector2 u1;
		public float advance;
		public int channel;
		public bool flipped;
	}

	public enum Alignment
	{
		Automatic,
		Left,
		Center,
		Right,
		Justified,
	}

	public enum SymbolStyle
	{
		None,
		Normal,
		Colored,
	}
}
