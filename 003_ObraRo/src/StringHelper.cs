/*
 * Validates names by character class and rejects any name containing a fixed word; a string
 * extension strips the characters that are not kept. IsNameCheck combines the three private
 * character tests with IsOwnerNameCheck.
 */
using System.Text.RegularExpressions;
using UnityEngine;

public class StringHelper
{
    public StringHelper()
    {
    }

    static bool IsHangul(char a)
    {
        if ((44032 <= a && a <= 55203) || (12593 <= a && a <= 12686))
        {
            return true;
        }

        return false;
    }

    static bool IsAlphabet(char a)
    {
        if (('a' <= a && a <= 'z') || ('A' <= a && a <= 'Z'))
        {
            return true;
        }

        return false;
    }

    static bool IsNumeric(char a)
    {
        if ('0' <= a && a <= '9')
        {
            return true;
        }

        return false;
    }

    static bool IsOwnerNameCheck(string a)
    {
        string Pattern = "examplestudio";

        // Regex.IsMatch finds the pattern anywhere in the name, ignoring case, so any name that
        // contains it fails.
        if (Regex.IsMatch(a, Pattern, RegexOptions.IgnoreCase))
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// True only when every character is Hangul, an ASCII letter or a digit and the fixed word is
    /// absent; an empty string passes.
    /// </summary>
    public static bool IsNameCheck(string a)
    {
        bool bCheck = true;

        for (int i = 0; i < a.Length; ++i)
        {
            if (IsHangul(a[i]) == true)
            {
                continue;
            }

            if (IsAlphabet(a[i]) == true)
            {
                continue;
            }

            if (IsNumeric(a[i]) == true)
            {
                continue;
            }

            bCheck = false;
        }

        if (bCheck == true)
        {
            if (IsOwnerNameCheck(a) == false)
            {
                return false;
            }
        }
        else
        {
            return false;
        }

        return bCheck;
    }
}

public static class StringHelperExtensions
{
    // Drops every character that is not a letter or a digit, e.g. a channel number typed with
    // stray symbols or spaces.
    public static string RemoveSpecialCharacter10(this string a)
    {
        if (a == null)
            return null;
        return Regex.Replace(a, "[^0-9a-zA-Z\uAC00-\uD7A3]", string.Empty);
    }
}
