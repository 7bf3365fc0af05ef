/*
 * Turns a nine-bit neighbour mask into a list of tile indices for drawing. AutoTile stores one bit
 * per named position, and the caller sets bits for the neighbours it finds. The shared AutoTileSet
 * instance then takes the mask in GetMatchingIndex. That method always starts the list with 1 and
 * picks one main index from the four bits UM, UR, ML and BL. For some masks it then appends corner
 * indices 17 to 20, depending on BM, BR, C1 and C2.
 */
using System.Collections.Generic;

public class AutoTile
{
    /// <summary>
    /// Bit n is set when position n has been marked; only positions 0 to 8 are named.
    /// </summary>
    public int flags = 0;

    public const int NONE = -1;
    /// <summary>
    /// Positions are used as shift counts, and C# masks a shift count to its low five bits, so -1
    /// addresses bit 31.
    /// </summary>
    public const int UL = 0;
    public const int UM = 1;
    public const int UR = 2;
    public const int ML = 3;
    public const int BL = 4;
    public const int BM = 5;
    public const int BR = 6;
    public const int C1 = 7;
    public const int C2 = 8;

    public AutoTile()
    {
    }

    public void Clear()
    {
        flags = 0;
    }

    public void Set(int pos)
    {
        int bit = 1 << pos;
        flags |= bit;
    }

    /// <summary>
    /// Clears one position and leaves the rest; Clear() with no argument resets all of them.
    /// </summary>
    public void Clear(int pos)
    {
        int bit = 1 << pos;
        flags &= (~bit);
    }

    /// <summary>
    /// Test and CheckFlag perform the same check.
    /// </summary>
    public bool Test(int pos) { return CheckFlag(pos); }

    public bool CheckFlag(int pos)
    {
        int bit = 1 << pos;
        if ((flags & bit) == 0)
        {
            return false;
        }
        return true;
    }
};

public class AutoTileSet
{
    /// <summary>
    /// Filled by BuildList with one AutoTile per row of raw.
    /// </summary>
    public List<AutoTile> list = new List<AutoTile>();

    /// <summary>
    /// Shared instance, created once with the type, so the table is parsed only once.
    /// </summary>
    public static AutoTileSet instance = new AutoTileSet();

    /// <summary>
    /// Rows read by BuildList; each row has ten columns, but only the first nine are read.
    /// </summary>
    private int[,] raw = {
					{ 1,	1,	1,	1,	1,	1,	1,	1,	1,	1 },
					{ 1,	1,	1,	1,	1,	1,	1,	0,	1,	17 },
					{ 1,	1,	1,	1,	1,	1,	1,	1,	0,	18 },
					{ 1,	1,	1,	1,	1,	1,	0,	1,	1,	19 },
					{ 1,	1,	1,	1,	1,	0,	1,	1,	1,	20 },
				};

    public AutoTileSet()
    {
        BuildList();
    }

    public void BuildList()
    {
        for (int i = 0; i < 5; i++)
        {
            AutoTile at = new AutoTile();
            for (int j = 0; j < 9; j++)
            {
                // A non-zero cell in column j sets bit j of that row's tile, and a zero leaves the
                // bit clear.
                if (raw[i, j] == 0)
                {
                    continue;
                }
                at.Set(j);
            }
            list.Add(at);
        }
    }

    public bool GetMatchingIndex(AutoTile inat, ref List<int> matchedList)
    {
        matchedList.Clear();
        // The list is reset and seeded with 1, so it is never empty on return.
        matchedList.Add(1);
        // No bits set returns false with [1]; only bit 0 (value 1) returns [1, 2].
        if (inat.flags == 0)
        {
            return false;
        }

        if (inat.flags == 1)
        {
            matchedList.Add(2);
            return true;
        }

        // The main index comes from the four bits UM, UR, ML and BL. None of them gives 2; exactly
        // one gives 3 (UM), 4 (ML), 5 (UR) or 6 (BL); UM with UR gives 7. These cases return at
        // once without corner checks.
        if (!inat.CheckFlag(AutoTile.UM))
        {
            if (!inat.CheckFlag(AutoTile.UR))
            {
                if (!inat.CheckFlag(AutoTile.ML))
                {
                    if (!inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(2);
                        return true;
                    }
                }
            }
        }

        if (inat.CheckFlag(AutoTile.UM))
        {
            if (!inat.CheckFlag(AutoTile.UR))
            {
                if (!inat.CheckFlag(AutoTile.ML))
                {
                    if (!inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(3);
                        return true;
                    }
                }
            }
        }

        if (inat.CheckFlag(AutoTile.ML))
        {
            if (!inat.CheckFlag(AutoTile.UM))
            {
                if (!inat.CheckFlag(AutoTile.UR))
                {
                    if (!inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(4);
                        return true;
                    }
                }
            }
        }

        if (inat.CheckFlag(AutoTile.UR))
        {
            if (!inat.CheckFlag(AutoTile.UM))
            {
                if (!inat.CheckFlag(AutoTile.ML))
                {
                    if (!inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(5);
                        return true;
                    }
                }
            }
        }

        if (inat.CheckFlag(AutoTile.BL))
        {
            if (!inat.CheckFlag(AutoTile.UM))
            {
                if (!inat.CheckFlag(AutoTile.UR))
                {
                    if (!inat.CheckFlag(AutoTile.ML))
                    {
                        matchedList.Add(6);
                        return true;
                    }
                }
            }
        }

        if (inat.CheckFlag(AutoTile.UM))
        {
            if (inat.CheckFlag(AutoTile.UR))
            {
                if (!inat.CheckFlag(AutoTile.ML))
                {
                    if (!inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(7);
                        return true;
                    }
                }
            }
        }

        // ML with BL gives 8, which also returns at once.
        if (inat.CheckFlag(AutoTile.ML))
        {
            if (inat.CheckFlag(AutoTile.BL))
            {
                if (!inat.CheckFlag(AutoTile.UM))
                {
                    if (!inat.CheckFlag(AutoTile.UR))
                    {
                        matchedList.Add(8);
                        return true;
                    }
                }
            }
        }

        // The remaining combinations jump to the corner checks: 9 = UM, ML, BL; 10 = UM, UR, ML;
        // 11 = UR, ML, BL; 12 = UM, UR, BL; 13 = UM, BL; 14 = UM, ML; 15 = UR, ML; 16 = UR, BL.
        // All four bits set matches none of these and reaches the corners with no main index.
        if (inat.CheckFlag(AutoTile.UM))
        {
            if (!inat.CheckFlag(AutoTile.UR))
            {
                if (inat.CheckFlag(AutoTile.ML))
                {
                    if (inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(9);
                        goto zpos;
                    }
                }
            }
        }

        if (inat.CheckFlag(AutoTile.UM))
        {
            if (inat.CheckFlag(AutoTile.UR))
            {
                if (inat.CheckFlag(AutoTile.ML))
                {
                    if (!inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(10);
                        goto zpos;
                    }
                }
            }
        }

        if (!inat.CheckFlag(AutoTile.UM))
        {
            if (inat.CheckFlag(AutoTile.UR))
            {
                if (inat.CheckFlag(AutoTile.ML))
                {
                    if (inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(11);
                        goto zpos;
                    }
                }
            }
        }

        if (inat.CheckFlag(AutoTile.UM))
        {
            if (inat.CheckFlag(AutoTile.UR))
            {
                if (!inat.CheckFlag(AutoTile.ML))
                {
                    if (inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(12);
                        goto zpos;
                    }
                }
            }
        }

        if (inat.CheckFlag(AutoTile.UM))
        {
            if (!inat.CheckFlag(AutoTile.UR))
            {
                if (!inat.CheckFlag(AutoTile.ML))
                {
                    if (inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(13);
                        goto zpos;
                    }
                }
            }
        }

        if (inat.CheckFlag(AutoTile.UM))
        {
            if (!inat.CheckFlag(AutoTile.UR))
            {
                if (inat.CheckFlag(AutoTile.ML))
                {
                    if (!inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(14);
                        goto zpos;
                    }
                }
            }
        }

        if (!inat.CheckFlag(AutoTile.UM))
        {
            if (inat.CheckFlag(AutoTile.UR))
            {
                if (inat.CheckFlag(AutoTile.ML))
                {
                    if (!inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(15);
                        goto zpos;
                    }
                }
            }
        }

        if (!inat.CheckFlag(AutoTile.UM))
        {
            if (inat.CheckFlag(AutoTile.UR))
            {
                if (!inat.CheckFlag(AutoTile.ML))
                {
                    if (inat.CheckFlag(AutoTile.BL))
                    {
                        matchedList.Add(16);
                    }
                }
            }
        }

    // Each corner check needs two bits set and a third clear: UR and ML without C1 adds 17; UR and
    // BL without C2 adds 18; UM and BL without BR adds 19; UM and ML without BM adds 20. Example:
    // flags 13 (UL, UR, ML) take 15 above and, with C1 clear, end as [1, 15, 17].
    zpos:;
        if (inat.CheckFlag(AutoTile.UR))
        {
            if (inat.CheckFlag(AutoTile.ML))
            {
                if (!inat.CheckFlag(AutoTile.C1))
                {
                    matchedList.Add(17);
                }
            }
        }
        if (inat.CheckFlag(AutoTile.UR))
        {
            if (inat.CheckFlag(AutoTile.BL))
            {
                if (!inat.CheckFlag(AutoTile.C2))
                {
                    matchedList.Add(18);
                }
            }
        }
        if (inat.CheckFlag(AutoTile.UM))
        {
            if (inat.CheckFlag(AutoTile.BL))
            {
                if (!inat.CheckFlag(AutoTile.BR))
                {
                    matchedList.Add(19);
                }
            }
        }
        if (inat.CheckFlag(AutoTile.UM))
        {
            if (inat.CheckFlag(AutoTile.ML))
            {
                if (!inat.CheckFlag(AutoTile.BM))
                {
                    matchedList.Add(20);
                }
            }
        }

        // The list holds at least the seeded 1 here, so this returns true.
        if (matchedList.Count > 0)
        {
            return true;
        }
        return false;
    }
}
