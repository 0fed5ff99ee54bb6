/*
 * Static word tables for four languages, each a jagged array whose first row has one entry and
 * whose second row has two, plus one shared Gender holder.
 */
using UnityEngine;


public class _Name: MonoBehaviour
{
    public static Gender gender = new Gender();

    /// <summary>
    /// male has no initializer, so it is 0, and female is 1; these are the two positions of each
    /// table's second row.
    /// </summary>
    public class Gender
    {
        public readonly int male;
        public readonly int female = 1;
    }

    public static string[][] chinese_Simplified =  new string[2][]
    {
        new string[1]
        {
            "人"
        },
        new string[2]
        {
            "他",
            "她"
        }
    };

    public static string[][] chinese_Traditional =  new string[2][]
    {
        new string[1]
        {
            "人"
        },
        new string[2]
        {
            "他",
            "她"
        }
    };

    public static string[][] english =  new string[2][]
    {
        new string[1]
        {
            "man"
        },
        new string[2]
        {
            "boy",
            "girl"
        }
    };

    public static string[][] japanese =  new string[2][]
    {
        new string[1]
        {
            "人"
        },
        new string[2]
        {
            "彼",
            "彼女"
        }
    };
}
