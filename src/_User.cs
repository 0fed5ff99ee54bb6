/*
 * Converts a gender between an integer id and a display string in both directions, through one
 * static Gender object pairing male 0 with "Male", female 1 with "Female" and unknown 2 with
 * "Unknown". Both converters test male, then female, and otherwise fall back to unknown, so any
 * unmatched input maps to the unknown case.
 */
using UnityEngine;

public class _User : MyBehaviour { 

    public class Gender
    {
        public class _Id
        {
            public int male = 0;
            public int female = 1;
            public int unknown = 2;
        }

        public class _String
        {
            public readonly string male = "Male";
            public readonly string female = "Female";
            public readonly string unknown = "Unknown";
        }

        public _Id _id = new _Id();
        public _String _string = new _String();
    }

    /// <summary>
    /// Static, so every caller shares one instance; the _id values are writable public fields, and
    /// reassigning one changes both converters at once, while the strings are readonly.
    /// </summary>
    public static Gender gender = new Gender();

    /// <summary>
    /// Example: 1 gives "Female", while 7 or -1 gives "Unknown".
    /// </summary>
    public static string Gender__Id_To_String(int Id)
    {
        string result = string.Empty;
        if (Id == gender._id.male)
        {
            Set(ref result, gender._string.male);
        }
        else if (Id == gender._id.female)
        {
            Set(ref result, gender._string.female);
        }
        else
        {
            Set(ref result, gender._string.unknown);
        }

        return result;
    }

    public static int Gender__String_To_Id(string String_)
    {
        int result = 0;

        // String == is ordinal and case-sensitive, so "male", " Male" or null all map to 2.
        if (String_ == gender._string.male)
        {
            Set(ref result, gender._id.male);
        }
        else if (String_ == gender._string.female)
        {
            Set(ref result, gender._id.female);
        }
        else
        {
            Set(ref result, gender._id.unknown);
        }

        return result;
    }
}
