/*
 * Translates a character number from 1 to 48 into three string keys stored in static fields: rea,
 * a per-character key; reamaaku, a rarity-mark key; and zokusei, an attribute key. Numbers come in
 * eight blocks of six, one block per rarity from N up to SSR+, and inside each block consecutive
 * pairs share an attribute: first hi, then mizu, then ki. The methods return nothing, so a caller
 * invokes one and then reads the matching field, which the next call overwrites.
 */
using UnityEngine;

public class keisann : MonoBehaviour
{
    //  １　：　炎☆３　２　：　炎☆４　３　：　水☆３　４　：　水☆４　５　：　気☆３　６　：　気☆４
    public static string rea;
    /// <summary>
    /// Written only by reakeisannM; zokusei is written only by zokuseikeisann.
    /// </summary>
    public static string reamaaku;
    public static string zokusei;

    /// <summary>
    /// Each key starts with h, m or k, following the same pairs as hi, mizu and ki in
    /// zokuseikeisann. The rarity comes next, with + for the upper tier, and then 1 or 2 picks the
    /// member of the pair, so 27 gives msr1.
    /// </summary>
    public static void reakeisann(int i)
    {
        if(i == 1)
        {
            rea = "hn1";
        }
        else if (i == 2)
        {
            rea = "hn2";
        }
        else if (i == 3)
        {
            rea = "mn1";
        }
        else if (i == 4)
        {
            rea = "mn2";
        }
        else if (i == 5)
        {
            rea = "kn1";
        }
        else if (i == 6)
        {
            rea = "kn2";
        }
        else if (i == 7)
        {
            rea = "hn+1";
        }
        else if (i == 8)
        {
            rea = "hn+2";
        }
        else if (i == 9)
        {
            rea = "mn+1";
        }
        else if (i == 10)
        {
            rea = "mn+2";
        }
        else if (i == 11)
        {
            rea = "kn+1";
        }
        else if (i == 12)
        {
            rea = "kn+2";
        }
        else if (i == 13)
        {
            rea = "hr1";
        }
        else if (i == 14)
        {
            rea = "hr2";
        }
        else if (i == 15)
        {
            rea = "mr1";
        }
        else if (i == 16)
        {
            rea = "mr2";
        }
        else if (i == 17)
        {
            rea = "kr1";
        }
        else if (i == 18)
        {
            rea = "kr2";
        }
        else if (i == 19)
        {
            rea = "hr+1";
        }
        else if (i == 20)
        {
            rea = "hr+2";
        }
        else if (i == 21)
        {
            rea = "mr+1";
        }
        else if (i == 22)
        {
            rea = "mr+2";
        }
        else if (i == 23)
        {
            rea = "kr+1";
        }
        else if (i == 24)
        {
            rea = "kr+2";
        }
        else if (i == 25)
        {
            rea = "hsr1";
        }
        else if (i == 26)
        {
            rea = "hsr2";
        }
        else if (i == 27)
        {
            rea = "msr1";
        }
        else if (i == 28)
        {
            rea = "msr2";
        }
        else if (i == 29)
        {
            rea = "ksr1";
        }
        else if (i == 30)
        {
            rea = "ksr2";
        }
        else if (i == 31)
        {
            rea = "hsr+1";
        }
        else if (i == 32)
        {
            rea = "hsr+2";
        }
        else if (i == 33)
        {
            rea = "msr+1";
        }
        else if (i == 34)
        {
            rea = "msr+2";
        }
        else if (i == 35)
        {
            rea = "ksr+1";
        }
        else if (i == 36)
        {
            rea = "ksr+2";
        }
        else if (i == 37)
        {
            rea = "hssr1";
        }
        else if (i == 38)
        {
            rea = "hssr2";
        }
        else if (i == 39)
        {
            rea = "mssr1";
        }
        else if (i == 40)
        {
            rea = "mssr2";
        }
        else if (i == 41)
        {
            rea = "kssr1";
        }
        else if (i == 42)
        {
            rea = "kssr2";
        }
        else if (i == 43)
        {
            rea = "hssr+1";
        }
        else if (i == 44)
        {
            rea = "hssr+2";
        }
        else if (i == 45)
        {
            rea = "mssr+1";
        }
        else if (i == 46)
        {
            rea = "mssr+2";
        }
        else if (i == 47)
        {
            rea = "kssr+1";
        }
        else if (i == 48)
        {
            rea = "kssr+2";
        }
        else
        {
            // Any number outside 1–48, including 0 and negatives, yields kara.
            rea = "kara";
        }
    }


    /// <summary>
    /// Each branch covers one block of six by its upper bound: 27 falls in 25–30 and gives reaSR,
    /// and 48 gives reaSSR+.
    /// </summary>
    public static void reakeisannM(int i)
    {
        // Zero, negatives and numbers above 48 all get toumei2.
        if(i <= 0)
        {
            reamaaku = "toumei2";
        }
        else if (i <= 6)
        {
            reamaaku = "reaN";
        }
        else if (i <= 12)
        {
            reamaaku = "reaN+";
        }
        else if (i <= 18)
        {
            reamaaku = "reaR";
        }
        else if (i <= 24)
        {
            reamaaku = "reaR+";
        }
        else if (i <= 30)
        {
            reamaaku = "reaSR";
        }
        else if (i <= 36)
        {
            reamaaku = "reaSR+";
        }
        else if (i <= 42)
        {
            reamaaku = "reaSSR";
        }
        else if (i <= 48)
        {
            reamaaku = "reaSSR+";
        }
        else
        {
            reamaaku = "toumei2";
        }
    }

    /// <summary>
    /// Works on (i−1) mod 6: i = 27 gives 26 % 6 = 2, which is mizu, and i = 48 gives 5, which is
    /// ki. For i ≤ 0 the C# remainder is zero or negative: i = 0 gives −1, which matches no branch,
    /// so zokusei keeps its previous value, while i = −5 gives 0 and hi.
    /// </summary>
    public static void zokuseikeisann(int i)
    {
        if ((i - 1) % 6 == 0 ||
            (i - 1) % 6 == 1)
        {
            zokusei = "hi";

        }
        else if ((i - 1) % 6 == 2 ||
            (i - 1) % 6 == 3)
        {
            zokusei = "mizu";
        }
        else if ((i - 1) % 6 == 4 ||
            (i - 1) % 6 == 5)
        {
            zokusei = "ki";
        }
    }
}
