/*
 * Provides static helpers for values, Unity transforms, NGUI sprites, labels and box colliders,
 * most of which compare before writing so unchanged values are left alone. Timers step sprite
 * frame names and wrap step counters. Fixed-width encoders have matching parsers that consume text
 * from the front. Language helpers read Global.setting.language and Global.layout.direction to
 * choose a bitmap or a dynamic label, an alignment and a mirrored layout. Language_Combine must
 * build the two-slot label pairs before the Language_* helpers index them, and Sprite_Set must
 * seed step and timer values before Sprite_Play or Sprite_Loop advance them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using UnityEngine;

using ArabicSupport;

public partial class MyBehaviour : MonoBehaviour
{
    public static int axis_X = 0, axis_Y = 1;
    /// <summary>
    /// middle, right/up and left/down are signed values (0, 1, -1) used as directions and pivot
    /// rows. direction_Middle, direction_Right and direction_Left are the 0, 1 and 2 codes that
    /// String_Add_Direction_Parse writes and Term_Direction_Parse reads back.
    /// </summary>
    public static int middle = 0, right = 1, left = -1, up = 1, down = -1, direction_Middle = 0, direction_Right = 1, direction_Left = 2, positive = 1, negative = -1;
    public static int depth_All = 3;
    public static int forward = 1, backward = -1;
    /// <summary>
    /// off and on are the 0 and 1 values that Switch(ref int) toggles between and that
    /// Term_Bool_Parse reads.
    /// </summary>
    public static int false_int = 0, true_int = 1, off = 0, on = 1;

    /// <summary>
    /// page_Prev and page_Next index the two-entry arrays passed to Layout_Page_Button.
    /// </summary>
    public static int page_Prev = 0, page_Next = 1, prev_int = -1, next_int = 1;
    public static int color_R = 0, color_G = 1, color_B = 2;

    public static int decrease_int = -1, increase_int = 1;
    public static int width_int = 0, height_int = 1;

    public static float time_Interval_Instant = 0.025f;
    public static float time_Interval_Action = 0.05f;

    #region  BASIC

    /// <summary>
    /// Writes B only when it differs from A; for a plain variable this ends the same as a direct
    /// assignment. The same compare-then-write pattern runs through the setters below, where on
    /// Unity and NGUI properties it skips a setter call when nothing would change.
    /// </summary>
    public static void Set(ref bool A, bool B)
    {
        if (A != B)
        {
            A = B;
        }
    }
    /// <summary>
    /// Sets every element to B; an empty array is left as it is.
    /// </summary>
    public static void Sets(ref bool[] A, bool B)
    {
        for (int a = 0; a < A.Length; a++)
        {
            MyBehaviour.Set(ref A[a], B);
        }
    }
    /// <summary>
    /// Copies element by element up to the shorter length, so entries of A past B's end keep their
    /// values: an A of length 4 and a B of length 2 change only A[0] and A[1].
    /// </summary>
    public static void Sets(ref bool[] A, bool[] B)
    {
        for (int a = 0; a < A.Length; a++)
        {
            if (B.Length > a)
            {
                MyBehaviour.Set(ref A[a], B[a]);
            }
        }
    }
    /// <summary>
    /// Walks the jagged array row by row; rows may differ in length, but none may be null.
    /// </summary>
    public static void Setss(ref bool[][] A, bool B)
    {
        for (int a = 0; a < A.Length; a++)
        {
            for (int b = 0; b < A[a].Length; b++)
            {
                MyBehaviour.Set(ref A[a][b], B);
            }
        }
    }
    public static void Set(ref int A, int B)
    {
        if (A != B)
        {
            A = B;
        }
    }
    public static void Sets(ref int[] A, int B)
    {
        for (int a = 0; a < A.Length; a++)
        {
            MyBehaviour.Set(ref A[a], B);
        }
    }
    public static void Sets(ref int[] A, int[] B)
    {
        for (int a = 0; a < A.Length; a++)
        {
            if (B.Length > a)
            {
                MyBehaviour.Set(ref A[a], B[a]);
            }
        }
    }
    public static void Set(ref float A, float B)
    {
        if (A != B)
        {
            A = B;
        }
    }
    public static void Sets(ref float[] A, float[] B)
    {
        for (int a = 0; a < A.Length; a++)
        {
            if (B.Length > a)
            {
                MyBehaviour.Set(ref A[a], B[a]);
            }
        }
    }
    /// <summary>
    /// Uses string value equality, so equal text held in another instance is not reassigned.
    /// </summary>
    public static void Set(ref string A, string B)
    {
        if (A != B)
        {
            A = B;
        }
    }
    public static void Sets(ref string[] A, string B)
    {
        for (int a = 0; a < A.Length; a++)
        {
            MyBehaviour.Set(ref A[a], B);
        }
    }
    public static void Sets(ref string[] A, string[] B)
    {
        for (int a = 0; a < A.Length; a++)
        {
            if (B.Length > a)
            {
                MyBehaviour.Set(ref A[a], B[a]);
            }
        }
    }
    /// <summary>
    /// Same as the array overload, but bounded by the list's Count.
    /// </summary>
    public static void Sets(ref string[] A, List<string> B)
    {
        for (int a = 0; a < A.Length; a++)
        {
            if (B.Count > a)
            {
                MyBehaviour.Set(ref A[a], B[a]);
            }
        }
    }
    public static void Set(ref Vector2 A, Vector2 B)
    {
        if (A != B)
        {
            A = B;
        }
    }
    public static void Set(ref Rect A, Rect B)
    {
        if (A != B)
        {
            A = B;
        }
    }
    public static void Set(ref Color A, Color B)
    {
        if (A != B)
        {
            A = B;
        }
    }
    public static void Add(ref float A, float Add_)
    {
        A += Add_;
    }
    /// <summary>
    /// The Zero and One helpers write a fixed value and skip the write when the variable already
    /// holds it.
    /// </summary>
    public static void Zero(ref int A)
    {
        if (A != 0)
        {
            A = 0;
        }
    }
    public static void Zero(ref float A)
    {
        if (A != 0f)
        {
            A = 0f;
        }
    }
    /// <summary>
    /// Tests each component with exact float comparison before replacing the vector with
    /// Vector2.zero.
    /// </summary>
    public static void Zero(ref Vector2 A)
    {
        if (A.x != 0f || A.y != 0f)
        {
            A = Vector2.zero;
        }
    }
    public static void Zeros(ref int[] A)
    {
        for (int a = 0; a < A.Length; a++)
        {
            MyBehaviour.Zero(ref A[a]);
        }
    }
    public static void Zeros(ref float[] A)
    {
        for (int a = 0; a < A.Length; a++)
        {
            MyBehaviour.Zero(ref A[a]);
        }
    }
    public static void One(ref int A)
    {
        if (A != 1)
        {
            A = 1;
        }
    }
    public static void One(ref float A)
    {
        if (A != 1f)
        {
            A = 1f;
        }
    }
    public static void True(ref bool A)
    {
        A = true;
    }
    public static void Trues(ref bool[] A)
    {
        for (int a = 0; a < A.Length; a++)
        {
            A[a] = true;
        }
    }
    /// <summary>
    /// Calls SetActive only when activeSelf is false; activeSelf reflects the object's own flag, so
    /// an object under an inactive parent still counts as active here.
    /// </summary>
    public static void True(GameObject A)
    {
        if (!A.activeSelf)
        {
            A.SetActive(true);
        }
    }
    /// <summary>
    /// End -1 means up to the last element; any other End is inclusive, so Start 1 and End 3 touch
    /// indices 1, 2 and 3. There is no bounds check, so End must be below A.Length.
    /// </summary>
    public static void Trues(GameObject[] A, int Start = 0, int End = -1)
    {
        int Range = A.Length;
        if (End != -1)
        {
            Range = End + 1;
        }
        for (int a = Start; a < Range; a++)
        {
            MyBehaviour.True(A[a]);
        }
    }
    public static void False(ref bool A)
    {
        A = false;
    }
    public static void Falses(ref bool[] A)
    {
        for (int a = 0; a < A.Length; a++)
        {
            A[a] = false;
        }
    }
    public static void Falsess(ref bool[][] Bool)
    {
        for (int a = 0; a < Bool.Length; a++)
        {
            MyBehaviour.Falses(ref Bool[a]);
        }
    }
    public static void False(GameObject A)
    {
        if (A.activeSelf)
        {
            A.SetActive(false);
        }
    }
    /// <summary>
    /// Uses the same range rule as Trues: End -1 covers every element, and any other End is
    /// inclusive and unchecked.
    /// </summary>
    public static void Falses(GameObject[] A, int Start = 0, int End = -1)
    {
        int Range = A.Length;
        if (End != -1)
        {
            Range = End + 1;
        }
        for (int a = Start; a < Range; a++)
        {
            MyBehaviour.False(A[a]);
        }
    }
    /// <summary>
    /// Brings activeSelf to Bool with at most one SetActive call.
    /// </summary>
    public static void Active(GameObject Object, bool Bool = true)
    {
        if (Bool == true)
        {
            if (Object.activeSelf == false)
            {
                Object.SetActive(true);
            }
        }
        else
        {
            if (Object.activeSelf == true)
            {
                Object.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Ends with Bool equal to Set_; the branches only avoid rewriting a value that already
    /// matches.
    /// </summary>
    public static void Active(ref bool Bool, bool Set_ = true)
    {
        if (Set_ == true)
        {
            if (Bool == false)
            {
                Bool = true;
            }
        }
        else
        {
            if (Bool == true)
            {
                Bool = false;
            }
        }
    }
    /// <summary>
    /// Uses the range rule of Trues: End -1 means the whole array, and any other End is inclusive
    /// and must be a valid index.
    /// </summary>
    public static void Actives(GameObject[] Objects, bool Bool = true, int Start = 0, int End = -1)
    {
        int Range = Objects.Length;
        if (End != -1)
        {
            Range = End + 1;
        }
        for (int a = Start; a < Range; a++)
        {
            MyBehaviour.Active(Objects[a], Bool);
        }
    }
    public static void Actives(ref bool[] Bool, bool Set = true, int Start = 0, int End = -1)
    {
        int Range = Bool.Length;
        if (End != -1)
        {
            Range = End + 1;
        }
        for (int a = Start; a < Range; a++)
        {
            MyBehaviour.Active(ref Bool[a], Set);
        }
    }
    /// <summary>
    /// The range comes from Bool_2, and indices past Bool_1's end are skipped. With an explicit
    /// End, Bool_2 must also reach End, or indexing it throws.
    /// </summary>
    public static void Actives(ref bool[] Bool_1, bool[] Bool_2, int Start = 0, int End = -1)
    {
        int Range = Bool_2.Length;
        if (End != -1)
        {
            Range = End + 1;
        }
        for (int a = Start; a < Range; a++)
        {
            if (Bool_1.Length > a)
            {
                MyBehaviour.Active(ref Bool_1[a], Bool_2[a]);
            }
        }
    }
    public static void Switch(ref bool Bool)
    {
        if (Bool == false)
        {
            Bool = true;
        }
        else
        {
            Bool = false;
        }
    }
    /// <summary>
    /// Only the value off maps to on; every other value, including on and, for example, 5, becomes
    /// off.
    /// </summary>
    public static void Switch(ref int Value)
    {
        if (Value == MyBehaviour.off)
        {
            Value = MyBehaviour.on;
        }
        else
        {
            Value = MyBehaviour.off;
        }
    }

    /// <summary>
    /// Compares only x and y, then writes a new local position that keeps the z returned by
    /// MyExtension.PosZ, so the z placement survives repositioning.
    /// </summary>
    public static void PosSet(GameObject Object, Vector3 Position)
    {
        if (Object.transform.localPosition.x != Position.x || Object.transform.localPosition.y != Position.y)
        {
            Object.transform.localPosition = new Vector3(Position.x, Position.y, MyExtension.PosZ(Object));
        }
    }
    public static void PosSet(GameObject Object, Vector2 Position)
    {
        if (Object.transform.localPosition.x != Position.x || Object.transform.localPosition.y != Position.y)
        {
            Object.transform.localPosition = new Vector3(Position.x, Position.y, MyExtension.PosZ(Object));
        }
    }
    public static void PosSet(GameObject Object, float Pos_X, float Pos_Y)
    {
        if (Object.transform.localPosition.x != Pos_X || Object.transform.localPosition.y != Pos_Y)
        {
            Object.transform.localPosition = new Vector3(Pos_X, Pos_Y, MyExtension.PosZ(Object));
        }
    }
    /// <summary>
    /// Start skips the leading elements; every later element gets the same position.
    /// </summary>
    public static void PosSet_Array(GameObject[] Object, Vector2 Position, int Start = 0)
    {
        for (int a = Start; a < Object.Length; a++)
        {
            MyBehaviour.PosSet(Object[a], Position);
        }
    }
    /// <summary>
    /// Changes x only; y and z are read back through MyExtension and written again unchanged.
    /// </summary>
    public static void PosSetX(GameObject Object, float Pos_X)
    {
        if (Object.transform.localPosition.x != Pos_X)
        {
            Object.transform.localPosition = new Vector3(Pos_X, MyExtension.PosY(Object), MyExtension.PosZ(Object));
        }
    }
    public static void PosSetX_Array(GameObject[] Object, float Pos_X)
    {
        for (int a = 0; a < Object.Length; a++)
        {
            MyBehaviour.PosSetX(Object[a], Pos_X);
        }
    }
    public static void PosSetY(GameObject Object, float Pos_Y)
    {
        if (Object.transform.localPosition.y != Pos_Y)
        {
            Object.transform.localPosition = new Vector3(MyExtension.PosX(Object), Pos_Y, MyExtension.PosZ(Object));
        }
    }
    public static void PosSetY_Array(GameObject[] Object, float Pos_Y)
    {
        for (int a = 0; a < Object.Length; a++)
        {
            MyBehaviour.PosSetY(Object[a], Pos_Y);
        }
    }
    /// <summary>
    /// Resets all three local coordinates, including z, whereas PosSet keeps z.
    /// </summary>
    public static void PosZero(GameObject Object)
    {
        if (Object.transform.localPosition != Vector3.zero)
        {
            Object.transform.localPosition = Vector3.zero;
        }
    }
    public static void PosZero_Array(GameObject[] Object)
    {
        for (int a = 0; a < Object.Length; a++)
        {
            MyBehaviour.PosZero(Object[a]);
        }
    }
    /// <summary>
    /// Offsets x and y from the current local position with no change check, so calling it every
    /// frame accumulates movement; z is kept.
    /// </summary>
    public static void PosAdd(GameObject Object, Vector2 Pos)
    {
        Object.transform.localPosition = new Vector3(MyExtension.PosX(Object) + Pos.x, MyExtension.PosY(Object) + Pos.y, MyExtension.PosZ(Object));
    }
    public static void PosAdd(GameObject Object, float Pos_X, float Pos_Y)
    {
        Object.transform.localPosition = new Vector3(MyExtension.PosX(Object) + Pos_X, MyExtension.PosY(Object) + Pos_Y, MyExtension.PosZ(Object));
    }
    public static void PosAdd_Array(GameObject[] Object, Vector2 Position, int Start = 0)
    {
        for (int a = Start; a < Object.Length; a++)
        {
            MyBehaviour.PosAdd(Object[a], Position);
        }
    }
    public static void PosAddX(GameObject Object, float Pos_X)
    {
        Object.transform.localPosition = new Vector3(MyExtension.PosX(Object) + Pos_X, MyExtension.PosY(Object), MyExtension.PosZ(Object));
    }
    public static void PosAddY(GameObject Object, float Pos_Y)
    {
        Object.transform.localPosition = new Vector3(MyExtension.PosX(Object), MyExtension.PosY(Object) + Pos_Y, MyExtension.PosZ(Object));
    }
    public static void PosAddX_Array(GameObject[] Object, float Pos_X)
    {
        for (int a = 0; a < Object.Length; a++)
        {
            MyBehaviour.PosAddX(Object[a], Pos_X);
        }
    }
    /// <summary>
    /// Replaces the ref vector as a whole; VectorAdd(ref v, 1, -2) on (3, 3) gives (4, 1).
    /// </summary>
    public static void VectorAdd(ref Vector2 Vector, float X, float Y)
    {
        Vector = new Vector2(Vector.x + X, Vector.y + Y);
    }
    public static void VectorAddX(ref Vector2 Vector, float X)
    {
        Vector = new Vector2(Vector.x + X, Vector.y);
    }
    public static void VectorAddY(ref Vector2 Vector, float Y)
    {
        Vector = new Vector2(Vector.x, Vector.y + Y);
    }


    /// <summary>
    /// Assigns Transform.parent, which keeps the child's world placement and therefore changes its
    /// local values; ObjInstantiate resets those local values afterwards.
    /// </summary>
    public static void ParentSet(GameObject Object_Child, GameObject Object_Parent)
    {
        Object_Child.transform.parent = Object_Parent.transform;
    }
    /// <summary>
    /// Compares and sets only the z Euler angle; x and y are read back and kept, which fits
    /// rotation in the 2D plane.
    /// </summary>
    public static void AngleSet(GameObject Object, float Angle)
    {
        if (Object.transform.localEulerAngles.z != Angle)
        {
            Object.transform.localEulerAngles = new Vector3(MyExtension.AngleX(Object), MyExtension.AngleY(Object), Angle);
        }
    }
    public static void AngleSet_Array(GameObject[] Objects, float Angle)
    {
        for (int a = 0; a < Objects.Length; a++)
        {
            MyBehaviour.AngleSet(Objects[a], Angle);
        }
    }
    /// <summary>
    /// Adds Angle to the current z Euler angle with no change check; x and y are kept.
    /// </summary>
    public static void AngleAdd(GameObject Object, float Angle)
    {
        Object.transform.localEulerAngles = new Vector3(MyExtension.AngleX(Object), MyExtension.AngleY(Object), MyExtension.AngleZ(Object) + Angle);
    }
    /// <summary>
    /// Returns the direction from Start to Target in degrees, counted counter-clockwise from +x, in
    /// the range -90 to 270. Vector2.Angle gives the unsigned angle to straight up (0 to 180), and
    /// the side Target lies on picks the formula: up gives 90, right 0, straight down -90 (an equal
    /// x takes the right-hand branch), left 180 and down-left 225. AnglePositive folds the negative
    /// part into 0 to 360.
    /// </summary>
    public static float AngleToward(Vector2 Start, Vector2 Target)
    {
        Vector2 diff = Target - Start;

        float angle_B = Vector2.Angle(diff, new Vector2(0, 1));
        float angle_Z = 0;
        if (Target.x >= Start.x)
        {
            angle_Z = 90 - angle_B;
        }
        else
        {
            angle_Z = 90 + angle_B;
        }
        return angle_Z;
    }
    /// <summary>
    /// Shifts a degree angle by 270 and converts it to radians, so that AngleMove's (-sin, cos)
    /// form yields (cos θ, sin θ) for the original angle θ: θ = 0 becomes 270°, and AngleMove(L,
    /// that) returns (L, 0).
    /// </summary>
    public static float AngleMoveAngle(float Angle)
    {
        return (Angle + 270) * Mathf.Deg2Rad;
    }
    /// <summary>
    /// Angle is in radians. Paired with AngleMoveAngle, the offset points along the same convention
    /// AngleToward uses, so θ = 90 gives (0, Length).
    /// </summary>
    public static Vector2 AngleMove(float Length, float Angle)
    {
        return new Vector2(-Mathf.Sin(Angle) * Length, Mathf.Cos(Angle) * Length);
    }
    /// <summary>
    /// Adds 360 once to a negative angle, so -90 becomes 270; values below -360 stay negative, and
    /// values over 360 are untouched.
    /// </summary>
    public static void AnglePositive(ref int Angle)
    {
        if (Angle < 0)
        {
            Angle += 360;
        }
    }
    public static void AnglePositive(ref float Angle)
    {
        if (Angle < 0)
        {
            Angle += 360;
        }
    }
    public static void AngleZero(GameObject Object)
    {
        if (Object.transform.localEulerAngles != Vector3.zero)
        {
            Object.transform.localEulerAngles = Vector3.zero;
        }
    }
    /// <summary>
    /// Applies one uniform x and y scale; z is kept through MyExtension.ScaleZ.
    /// </summary>
    public static void ScaleSet(GameObject Object, float Scale)
    {
        if (Object.transform.localScale.x != Scale || Object.transform.localScale.y != Scale)
        {
            Object.transform.localScale = new Vector3(Scale, Scale, MyExtension.ScaleZ(Object));
        }
    }
    public static void ScaleSet(GameObject Object, Vector2 Scale)
    {
        if (Object.transform.localScale.x != Scale.x || Object.transform.localScale.y != Scale.y)
        {
            Object.transform.localScale = new Vector3(Scale.x, Scale.y, MyExtension.ScaleZ(Object));
        }
    }
    public static void ScaleSetXY(GameObject Object, float Scale_X, float Scale_Y)
    {
        if (Object.transform.localScale.x != Scale_X || Object.transform.localScale.y != Scale_Y)
        {
            Object.transform.localScale = new Vector3(Scale_X, Scale_Y, MyExtension.ScaleZ(Object));
        }
    }
    public static void ScaleSetX(GameObject Object, float Scale_X)
    {
        if (Object.transform.localScale.x != Scale_X)
        {
            Object.transform.localScale = new Vector3(Scale_X, MyExtension.ScaleY(Object), MyExtension.ScaleZ(Object));
        }
    }
    public static void ScaleSetY(GameObject Object, float Scale_Y)
    {
        if (Object.transform.localScale.y != Scale_Y)
        {
            Object.transform.localScale = new Vector3(MyExtension.ScaleX(Object), Scale_Y, MyExtension.ScaleZ(Object));
        }
    }
    /// <summary>
    /// Collapses x and y to zero but leaves z, whereas ScaleOne sets all three to 1.
    /// </summary>
    public static void ScaleZero(GameObject Object)
    {
        if (Object.transform.localScale.x != 0f || Object.transform.localScale.y != 0f)
        {
            Object.transform.localScale = new Vector3(0f, 0f, MyExtension.ScaleZ(Object));
        }
    }
    public static void ScaleOne(GameObject Object)
    {
        if (Object.transform.localScale != Vector3.one)
        {
            Object.transform.localScale = Vector3.one;
        }
    }
    public static void ScaleSet_Array(GameObject[] Object, float Scale)
    {
        for (int a = 0; a < Object.Length; a++)
        {
            MyBehaviour.ScaleSet(Object[a], Scale);
        }
    }
    public static void ScaleSetX_Array(GameObject[] Object, float Scale_X)
    {
        for (int a = 0; a < Object.Length; a++)
        {
            MyBehaviour.ScaleSetX(Object[a], Scale_X);
        }
    }
    public static void ScaleSetY_Array(GameObject[] Object, float Scale_Y)
    {
        for (int a = 0; a < Object.Length; a++)
        {
            MyBehaviour.ScaleSetY(Object[a], Scale_Y);
        }
    }
    /// <summary>
    /// Multiplies the current x and y scale, so each call compounds; z is untouched.
    /// </summary>
    public static void ScaleMultiply(GameObject Object, float Scale)
    {
        Object.transform.localScale = new Vector3(MyExtension.ScaleX(Object) * Scale, MyExtension.ScaleY(Object) * Scale, MyExtension.ScaleZ(Object));
    }
    public static void ScaleMultiplyXY(GameObject Object, float Scale_X, float Scale_Y)
    {
        Object.transform.localScale = new Vector3(MyExtension.ScaleX(Object) * Scale_X, MyExtension.ScaleY(Object) * Scale_Y, MyExtension.ScaleZ(Object));
    }
    public static void ScaleMultiplyX(GameObject Object, float Scale_X)
    {
        Object.transform.localScale = new Vector3(MyExtension.ScaleX(Object) * Scale_X, MyExtension.ScaleY(Object), MyExtension.ScaleZ(Object));
    }
    public static void ScaleMultiplyX_Array(GameObject[] Object, float Scale_X)
    {
        for (int a = 0; a < Object.Length; a++)
        {
            MyBehaviour.ScaleMultiplyX(Object[a], Scale_X);
        }
    }
    public static void ScaleMultiplyY(GameObject Object, float Scale_Y)
    {
        Object.transform.localScale = new Vector3(MyExtension.ScaleX(Object), MyExtension.ScaleY(Object) * Scale_Y, MyExtension.ScaleZ(Object));
    }
    /// <summary>
    /// Adds to x and y on every call with no change check: ScaleAdd(obj, 0.1f) called twice on
    /// scale 1 gives 1.2.
    /// </summary>
    public static void ScaleAdd(GameObject Object, float Scale)
    {
        Object.transform.localScale = new Vector3(MyExtension.ScaleX(Object) + Scale, MyExtension.ScaleY(Object) + Scale, MyExtension.ScaleZ(Object));
    }
    public static void ScaleAddXY(GameObject Object, float Scale_X, float Scale_Y)
    {
        Object.transform.localScale = new Vector3(MyExtension.ScaleX(Object) + Scale_X, MyExtension.ScaleY(Object) + Scale_Y, MyExtension.ScaleZ(Object));
    }
    public static void ScaleAddX(GameObject Object, float Scale_X)
    {
        Object.transform.localScale = new Vector3(MyExtension.ScaleX(Object) + Scale_X, MyExtension.ScaleY(Object), MyExtension.ScaleZ(Object));
    }
    public static void ScaleAddY(GameObject Object, float Scale_Y)
    {
        Object.transform.localScale = new Vector3(MyExtension.ScaleX(Object), MyExtension.ScaleY(Object) + Scale_Y, MyExtension.ScaleZ(Object));
    }
    /// <summary>
    /// Returns the local transform to identity, with position and rotation at zero and scale at
    /// one; each part is written only if it differs.
    /// </summary>
    public static void Obj_Reset(GameObject Object)
    {
        if (Object.transform.localPosition != Vector3.zero)
        {
            Object.transform.localPosition = Vector3.zero;
        }
        if (Object.transform.localEulerAngles != Vector3.zero)
        {
            Object.transform.localEulerAngles = Vector3.zero;
        }
        if (Object.transform.localScale != Vector3.one)
        {
            Object.transform.localScale = Vector3.one;
        }
    }
    /// <summary>
    /// Creates an object only while Object is null, and Unity's overloaded null check also counts
    /// destroyed objects. Returns true on the call that creates it and false while an object is
    /// already held.
    /// </summary>
    public static bool Term__ObjInstantiate(ref GameObject Object, GameObject Prefab, GameObject Parent, string Name = "Prefab")
    {
        if (Object == null)
        {
            MyBehaviour.ObjInstantiate(ref Object, Prefab, Parent, Name);
            return true;
        }

        return false;
    }
    /// <summary>
    /// Parenting happens before Obj_Reset, so the zeroed position, rotation and unit scale are
    /// relative to Parent. Resetting first would be undone by the reparent, which preserves world
    /// placement. Name replaces the name Unity gives the clone.
    /// </summary>
    public static void ObjInstantiate(ref GameObject Object, GameObject Prefab, GameObject Parent, string Name = "Prefab")
    {
        Object = MonoBehaviour.Instantiate(Prefab) as GameObject;
        Object.name = Name;
        MyBehaviour.ParentSet(Object, Parent);
        MyBehaviour.Obj_Reset(Object);
    }
    /// <summary>
    /// Sets a square size; width and height are checked separately, so only a changed dimension is
    /// written.
    /// </summary>
    public static void Sprite_Size(ref UISprite Sprite, int Size)
    {
        if (Sprite.width != Size)
        {
            Sprite.width = Size;
        }

        if (Sprite.height != Size)
        {
            Sprite.height = Size;
        }
    }
    public static void Sprite_Size(ref UISprite Sprite, int Width, int Height)
    {
        if (Sprite.width != Width)
        {
            Sprite.width = Width;
        }

        if (Sprite.height != Height)
        {
            Sprite.height = Height;
        }
    }
    /// <summary>
    /// The casts truncate toward zero, so (10.9, 4.2) becomes 10 by 4.
    /// </summary>
    public static void Sprite_Size(ref UISprite Sprite, Vector2 Size)
    {
        MyBehaviour.Sprite_Size(ref Sprite, (int)Size.x, (int)Size.y);
    }

    /// <summary>
    /// Splits a possibly fractional size into an integer widget size plus a compensating transform
    /// scale through Sprite_Size_, so the drawn size matches: 2.5 becomes width 5 with x scale 0.5,
    /// and 4 stays 4 with scale 1. The scale is written before the size is cast to int.
    /// </summary>
    public static void Sprite_Size(GameObject Object, ref UISprite Sprite, Vector2 Size)
    {
        float size_1 = Size.x;
        float size_2 = Size.y;
        float scale_1 = 1;
        float scale_2 = 1;
        MyBehaviour.Sprite_Size_(ref size_1, ref scale_1);
        MyBehaviour.Sprite_Size_(ref size_2, ref scale_2);
        MyBehaviour.ScaleSetXY(Object, scale_1, scale_2);
        MyBehaviour.Sprite_Size(ref Sprite, (int)size_1, (int)size_2);
    }
    /// <summary>
    /// An integer size never reaches Sprite_Size_'s fractional branch; only sizes of 1 or less
    /// change, so 1 becomes 2 with scale 0.5.
    /// </summary>
    public static void Sprite_Size(GameObject Object, ref UISprite Sprite, int Size)
    {
        float size_1 = Size;
        float size_2 = Size;
        float scale_1 = 1f;
        float scale_2 = 1f;
        MyBehaviour.Sprite_Size_(ref size_1, ref scale_1);
        MyBehaviour.Sprite_Size_(ref size_2, ref scale_2);
        MyBehaviour.ScaleSetXY(Object, scale_1, scale_2);
        MyBehaviour.Sprite_Size(ref Sprite, (int)size_1, (int)size_2);
    }
    /// <summary>
    /// Rewrites Size and Scale in place. A size of 1 or less becomes 2 with Scale equal to the
    /// original divided by 2 (0.6 gives 2 and 0.3). A whole size keeps Scale 1. Any other size is
    /// doubled with Scale 0.5, which restores exact halves such as 3.5 to 7 × 0.5.
    /// </summary>
    static void Sprite_Size_(ref float Size, ref float Scale)
    {
        float size_O = Size;
        float scale = 1f;

        if (size_O <= 1)
        {
            MyBehaviour.Set(ref Size, 2);
            MyBehaviour.Set(ref Scale, size_O / Size);
        }
        else
        {
            // size_O % 1 is the fractional part, which is zero for whole numbers.
            float size_Dot_5 = size_O % 1;

            if (size_Dot_5 == 0)
            {
                MyBehaviour.Set(ref Size, Size);
                MyBehaviour.Set(ref Scale, 1f);
            }
            else
            {
                MyBehaviour.Set(ref Size, Size * 2);
                MyBehaviour.Set(ref Scale, 0.5f);
            }
        }
    }
    public static void Sprite_Sizes(ref UISprite[] Sprite, int Size)
    {
        for (int a = 0; a < Sprite.Length; a++)
        {
            MyBehaviour.Sprite_Size(ref Sprite[a], Size);
        }
    }
    public static void Sprite_Sizes(ref UISprite[] Sprite, int Width, int Height)
    {
        for (int a = 0; a < Sprite.Length; a++)
        {
            MyBehaviour.Sprite_Size(ref Sprite[a], Width, Height);
        }
    }
    public static void Sprite_Sizes(ref UISprite[] Sprite, Vector2 Size)
    {
        MyBehaviour.Sprite_Sizes(ref Sprite, (int)Size.x, (int)Size.y);
    }
    public static void Sprite_Alpha(ref UISprite Sprite, float Alpha = 1f)
    {
        if (Sprite.alpha != Alpha)
        {
            Sprite.alpha = Alpha;
        }
    }
    /// <summary>
    /// End 0 means the whole array; otherwise End is inclusive. Indices past the array are skipped,
    /// so an End beyond the last element does no harm here.
    /// </summary>
    public static void Sprite_Alphas(ref UISprite[] Sprites, float Alpha = 1f, int Start = 0, int End = 0)
    {
        int range = 0;

        if (End == 0)
        {
            range = Sprites.Length;
        }
        else
        {
            range = End + 1;
        }

        for (int a = Start; a < range; a++)
        {
            if (Sprites.Length > a)
            {
                MyBehaviour.Sprite_Alpha(ref Sprites[a], Alpha);
            }
        }
    }
    /// <summary>
    /// Pairs sprites with alphas by index, up to the shorter array.
    /// </summary>
    public static void Sprite_Alphas(ref UISprite[] Sprites, float[] Alpha)
    {
        for (int a = 0; a < Sprites.Length; a++)
        {
            if (Alpha.Length > a)
            {
                MyBehaviour.Sprite_Alpha(ref Sprites[a], Alpha[a]);
            }
        }
    }
    public static void Sprite_Alphass(ref UISprite[][] Sprites, float Alpha = 1f)
    {
        for (int a = 0; a < Sprites.Length; a++)
        {
            MyBehaviour.Sprite_Alphas(ref Sprites[a], Alpha);
        }
    }
    public static void Sprite_Alpha_Add(ref UISprite Sprite, float Add)
    {
        Sprite.alpha += Add;
    }
    public static void Sprite_Color(ref UISprite Sprite, Color Color_)
    {
        if (Sprite.color != Color_)
        {
            Sprite.color = Color_;
        }
    }
    /// <summary>
    /// The change test compares Sprite.color with Color_, including Color_'s own alpha, while the
    /// color written carries Alpha instead. When the two alphas differ, the write happens on every
    /// call.
    /// </summary>
    public static void Sprite_Color(ref UISprite Sprite, Color Color_, float Alpha = 1f)
    {
        if (Sprite.color != Color_)
        {
            Sprite.color = new Color(Color_.r, Color_.g, Color_.b, Alpha);
        }
    }
    /// <summary>
    /// Builds a grey of the given level: 0.5 gives (0.5, 0.5, 0.5, Alpha).
    /// </summary>
    public static void Sprite_Color(ref UISprite Sprite, float Color_, float Alpha = 1f)
    {
        Color color = new Color(Color_, Color_, Color_, Alpha);
        if (Sprite.color != color)
        {
            Sprite.color = color;
        }
    }
    /// <summary>
    /// End 0 covers the whole array, and any other End is inclusive; indices beyond the array are
    /// skipped. The two-argument Sprite_Color call resolves to the overload without an alpha
    /// parameter, so Color_'s own alpha is applied.
    /// </summary>
    public static void Sprite_Color_Array(ref UISprite[] Sprite, Color Color_, int Start = 0, int End = 0)
    {
        int range = 0;

        if (End == 0)
        {
            range = Sprite.Length;
        }
        else
        {
            range = End + 1;
        }

        for (int a = Start; a < range; a++)
        {
            if (Sprite.Length > a)
            {
                MyBehaviour.Sprite_Color(ref Sprite[a], Color_);
            }
        }
    }
    /// <summary>
    /// Applies a fully opaque grey level to each sprite in the range.
    /// </summary>
    public static void Sprite_Color_Array(ref UISprite[] Sprite, float Color_, int Start = 0, int End = 0)
    {
        int range = 0;

        if (End == 0)
        {
            range = Sprite.Length;
        }
        else
        {
            range = End + 1;
        }

        for (int a = Start; a < range; a++)
        {
            if (Sprite.Length > a)
            {
                MyBehaviour.Sprite_Color(ref Sprite[a], Color_, 1f);
            }
        }
    }
    /// <summary>
    /// Stops at the first sprite with no matching color, leaving the later sprites unchanged.
    /// </summary>
    public static void Sprite_Color_Array(ref UISprite[] Sprites, Color[] Colors)
    {
        for (int a = 0; a < Sprites.Length; a++)
        {
            if (Colors.Length > a)
            {
                MyBehaviour.Sprite_Color(ref Sprites[a], Colors[a]);
            }
            else
            {
                return;
            }
        }
    }
    /// <summary>
    /// Every row must be non-null; Color_ is applied with the given Alpha in place of its own.
    /// </summary>
    public static void Sprite_Color_Array_Array(ref UISprite[][] Sprites, Color Color_, float Alpha = 1f)
    {
        for (int a = 0; a < Sprites.Length; a++)
        {
            for (int b = 0; b < Sprites[a].Length; b++)
            {
                MyBehaviour.Sprite_Color(ref Sprites[a][b], Color_, Alpha);
            }
        }
    }
    public static void Sprite_Depth(ref UISprite Sprite, int Depth)
    {
        if (Sprite.depth != Depth)
        {
            Sprite.depth = Depth;
        }
    }
    public static void Sprite_Depths(ref UISprite[] Sprite, int Depth)
    {
        for (int a = 0; a < Sprite.Length; a++)
        {
            MyBehaviour.Sprite_Depth(ref Sprite[a], Depth);
        }
    }
    /// <summary>
    /// End 0 means all sprites; otherwise End is inclusive. Returns at the first index missing from
    /// either array, so a short Depth array leaves the remaining sprites untouched.
    /// </summary>
    public static void Sprite_Depths(ref UISprite[] Sprite, int[] Depth, int Start = 0, int End = 0)
    {
        int range = 0;

        if (End == 0)
        {
            range = Sprite.Length;
        }
        else
        {
            range = End + 1;
        }

        for (int a = Start; a < range; a++)
        {
            if (Sprite.Length > a && Depth.Length > a)
            {
                MyBehaviour.Sprite_Depth(ref Sprite[a], Depth[a]);
            }
            else
            {
                return;
            }
        }
    }
    /// <summary>
    /// Assigns consecutive depths from the base: Depth 10 over three sprites gives 10, 11 and 12.
    /// </summary>
    public static void Sprite_Depths_Add(ref UISprite[] Sprite, int Depth)
    {
        for (int a = 0; a < Sprite.Length; a++)
        {
            MyBehaviour.Sprite_Depth(ref Sprite[a], Depth + a);
        }
    }
    /// <summary>
    /// Matches rows by index and stops at the first row with no Depth entry.
    /// </summary>
    public static void Sprite_Depthss(ref UISprite[][] Sprite, int[][] Depth)
    {
        for (int a = 0; a < Sprite.Length; a++)
        {
            if (Depth.Length > a)
            {
                MyBehaviour.Sprite_Depths(ref Sprite[a], Depth[a]);
            }
            else
            {
                return;
            }
        }
    }
    /// <summary>
    /// Calls the depth setter twice, and the value ends where it began.
    /// </summary>
    public static void Sprite_Depth_Refresh(ref UISprite Sprite)
    {
        Sprite.depth++;
        Sprite.depth--;
    }
    public static void Sprite_Atlas(ref UISprite Sprite, UIAtlas Atlas)
    {
        if (Sprite.atlas != Atlas)
        {
            Sprite.atlas = Atlas;
        }
    }
    public static void Sprite_Atlass(ref UISprite[] Sprites, UIAtlas Atlas)
    {
        for (int a = 0; a < Sprites.Length; a++)
        {
            MyBehaviour.Sprite_Atlas(ref Sprites[a], Atlas);
        }
    }
    public static void Sprite_Type(ref UISprite Sprite, UIBasicSprite.Type Type)
    {
        if (Sprite.type != Type)
        {
            Sprite.type = Type;
        }
    }
    public static void Sprite_Fill(ref UISprite Sprite, UIBasicSprite.Flip Flip)
    {
        if (Sprite.flip != Flip)
        {
            Sprite.flip = Flip;
        }
    }
    public static void Sprite_Invert(ref UISprite Sprite, bool Bool)
    {
        if (Sprite.invert != Bool)
        {
            Sprite.invert = Bool;
        }
    }
    public static void Sprite_Fill_Direction(ref UISprite Sprite, UIBasicSprite.FillDirection Fill_Direction)
    {
        if (Sprite.fillDirection != Fill_Direction)
        {
            Sprite.fillDirection = Fill_Direction;
        }
    }
    public static void Sprite_Fill_Amount(ref UISprite Sprite, float Fill_Amount)
    {
        if (Sprite.fillAmount != Fill_Amount)
        {
            Sprite.fillAmount = Fill_Amount;
        }
    }
    /// <summary>
    /// Pivot_Direction -1 moves the pivot to the left column, and any other value moves it to the
    /// right column; Sprite_Pivot_ keeps the row (middle, top or bottom).
    /// </summary>
    public static void Sprite_Pivot(ref UISprite Sprite, int Pivot_Direction = -1)
    {
        if (Pivot_Direction == -1)
        {
            MyBehaviour.Sprite_Pivot_(ref Sprite, UIWidget.Pivot.Left, UIWidget.Pivot.TopLeft, UIWidget.Pivot.BottomLeft);
        }
        else
        {
            MyBehaviour.Sprite_Pivot_(ref Sprite, UIWidget.Pivot.Right, UIWidget.Pivot.TopRight, UIWidget.Pivot.BottomRight);
        }
    }
    /// <summary>
    /// Maps the row of the current pivot to the matching pivot passed in: TopRight with (Left,
    /// TopLeft, BottomLeft) becomes TopLeft.
    /// </summary>
    static void Sprite_Pivot_(ref UISprite Sprite, UIWidget.Pivot Middle, UIWidget.Pivot Top, UIWidget.Pivot Bottom)
    {
        if (Sprite.pivot == UIWidget.Pivot.Center || Sprite.pivot == UIWidget.Pivot.Left || Sprite.pivot == UIWidget.Pivot.Right)
        {
            Sprite.pivot = Middle;
        }
        else if (Sprite.pivot == UIWidget.Pivot.Top || Sprite.pivot == UIWidget.Pivot.TopLeft || Sprite.pivot == UIWidget.Pivot.TopRight)
        {
            Sprite.pivot = Top;
        }
        else if (Sprite.pivot == UIWidget.Pivot.Bottom || Sprite.pivot == UIWidget.Pivot.BottomLeft || Sprite.pivot == UIWidget.Pivot.BottomRight)
        {
            Sprite.pivot = Bottom;
        }
    }
    public static void Sprite_Pivot_Array(ref UISprite[] Sprites, int Pivot_Direction = -1)
    {
        for (int a = 0; a < Sprites.Length; a++)
        {
            MyBehaviour.Sprite_Pivot(ref Sprites[a], Pivot_Direction);
        }
    }
    /// <summary>
    /// Disabling and then enabling drives the component through its disable and enable path; it
    /// ends enabled whatever its state was before.
    /// </summary>
    public static void Sprite_Refresh(ref UISprite Sprite)
    {
        Sprite.enabled = false;
        Sprite.enabled = true;
    }
    /// <summary>
    /// Step 0 selects the bare name, and any other step appends an underscore and the number, so
    /// ('Walk', 3) sets 'Walk_3'. A frame sequence therefore has no '_0' frame.
    /// </summary>
    public static void Sprite_Refresh(ref UISprite Sprite, string Sprite_Name, int Step = 0)
    {
        if (Step == 0)
        {
            if (Sprite.spriteName != Sprite_Name)
            {
                Sprite.spriteName = Sprite_Name;
            }
        }
        else
        {
            if (Sprite.spriteName != Sprite_Name + MyBehaviour.str_Underline + Step.ToString())
            {
                Sprite.spriteName = Sprite_Name + MyBehaviour.str_Underline + Step.ToString();
            }
        }
    }
    public static void Sprites_Refresh(ref UISprite[] Sprite, string Sprite_Name, int Step = 0)
    {
        for (int a = 0; a < Sprite.Length; a++)
        {
            MyBehaviour.Sprite_Refresh(ref Sprite[a], Sprite_Name, Step);
        }
    }
    /// <summary>
    /// End 0 means the whole array, and any other End is inclusive; indices beyond either array are
    /// skipped. Every sprite uses the same Step.
    /// </summary>
    public static void Sprites_Refresh(ref UISprite[] Sprite, string[] Sprite_Name, int Step = 0, int Start = 0, int End = 0)
    {
        int range = 0;

        if (End == 0)
        {
            range = Sprite.Length;
        }
        else
        {
            range = End + 1;
        }

        for (int a = Start; a < range; a++)
        {
            if (Sprite.Length > a && Sprite_Name.Length > a)
            {
                MyBehaviour.Sprite_Refresh(ref Sprite[a], Sprite_Name[a], Step);
            }
        }
    }
    /// <summary>
    /// Prepares an animation: stores the step bounds, starts Step at Step_Min, zeroes the timer and
    /// stores the frame interval. Call it before Sprite_Play or Sprite_Loop, which read these
    /// values.
    /// </summary>
    public static void Sprite_Set(ref int Step_Min, int Step_Min_Set, ref int Step_Max, int Step_Max_Set, ref int Step, ref float Timer, ref float TiMe, float TiMe_Set)
    {
        Step_Min = Step_Min_Set;
        Step_Max = Step_Max_Set;
        Step = Step_Min;

        MyBehaviour.Zero(ref Timer);
        TiMe = TiMe_Set;
    }
    /// <summary>
    /// Works like the overload above and also stores the base name and shows the first frame at
    /// once, so the sprite matches Step before the first timer tick.
    /// </summary>
    public static void Sprite_Set(ref UISprite Sprite, ref string Sprite_Name, string Sprite_Name_Set, ref int Step_Min, int Step_Min_Set, ref int Step_Max, int Step_Max_Set, ref int Step, ref float Timer, ref float TiMe, float TiMe_Set)
    {
        Sprite_Name = Sprite_Name_Set;
        Step_Min = Step_Min_Set;
        Step_Max = Step_Max_Set;
        Step = Step_Min;
        MyBehaviour.Sprite_Refresh(ref Sprite, Sprite_Name, Step);

        MyBehaviour.Zero(ref Timer);
        TiMe = TiMe_Set;
    }

    /// <summary>
    /// Plays an animation once: while Step is below Step_Max, each elapsed interval advances Step
    /// and shows the new frame. Once Step reaches Step_Max it stops, so Min 1 and Max 3 show 1, 2
    /// and 3, then hold.
    /// </summary>
    public static void Sprite_Play(ref float Timer, float TiMe, ref int Step, int Step_Max, ref UISprite Sprite, string Sprite_Name)
    {
        if (Step < Step_Max)
        {
            if (Term_Timer_Step(ref Step, ref Timer, TiMe))
            {
                Sprite_Refresh(ref Sprite, Sprite_Name, Step);
            }
        }
    }
    /// <summary>
    /// Loops an animation: each elapsed interval advances Step and wraps it past Step_Max back to
    /// Step_Min, so Min 1 and Max 4 cycle 1, 2, 3, 4, 1.
    /// </summary>
    public static void Sprite_Loop(ref float Timer, float TiMe, ref int Step, int Step_Min, int Step_Max, ref UISprite Sprite, string Sprite_Name)
    {
        if (Term_Timer_Step_Loop(ref Step, Step_Min, Step_Max, ref Timer, TiMe))
        {
            Sprite_Refresh(ref Sprite, Sprite_Name, Step);
        }
    }
    /// <summary>
    /// Loops in a chosen direction: Direction 1 steps forward and -1 steps backward, wrapping at
    /// either end through Add_Loop. With Min 1, Max 4 and Direction -1, step 1 goes to 4.
    /// </summary>
    public static void Sprite_Loop(ref float Timer, float TiMe, int Direction, ref int Step, int Step_Min, int Step_Max, ref UISprite Sprite, string Sprite_Name)
    {
        if (Term_Timer(ref Timer, TiMe))
        {
            Add_Loop(ref Step, Step_Min, Step_Max, Direction);
            MyBehaviour.Sprite_Refresh(ref Sprite, Sprite_Name, Step);
        }
    }
    /// <summary>
    /// Advances one shared Step for a group of sprites, each with its own base name.
    /// </summary>
    public static void Sprites_Loop(ref float Timer, float TiMe, ref int Step, int Step_Min, int Step_Max, ref UISprite[] Sprites, string[] Sprite_Names)
    {
        if (Term_Timer_Step_Loop(ref Step, Step_Min, Step_Max, ref Timer, TiMe))
        {
            MyBehaviour.Sprites_Refresh(ref Sprites, Sprite_Names, Step);
        }
    }

    /// <summary>
    /// The text comparison avoids reassigning identical text to the label.
    /// </summary>
    public static void Label_Text(ref UILabel Label, string Text)
    {
        if (Label.text != Text)
        {
            Label.text = Text;
        }
    }
    public static void Label_Texts(ref UILabel[] Label, string Text)
    {
        for (int a = 0; a < Label.Length; a++)
        {
            MyBehaviour.Label_Text(ref Label[a], Text);
        }
    }
    public static void Label_Alpha(ref UILabel Label, float Alpha = 1f)
    {
        if (Label.alpha != Alpha)
        {
            Label.alpha = Alpha;
        }
    }
    public static void Label_Alpha_Array(ref UILabel[] Label, float Alpha = 1f)
    {
        for (int a = 0; a < Label.Length; a++)
        {
            MyBehaviour.Label_Alpha(ref Label[a], Alpha);
        }
    }
    public static void Label_Color(ref UILabel Label, Color Color)
    {
        if (Label.color != Color)
        {
            Label.color = Color;
        }
    }
    public static void Label_Color_Array(ref UILabel[] Labels, Color Color)
    {
        for (int a = 0; a < Labels.Length; a++)
        {
            MyBehaviour.Label_Color(ref Labels[a], Color);
        }
    }
    /// <summary>
    /// Builds a grey level with alpha and writes it only when the resulting color differs.
    /// </summary>
    public static void Label_Color(ref UILabel Label, float Color, float Alpha = 1f)
    {
        Color color = new Color(Color, Color, Color, Alpha);

        if (Label.color != color)
        {
            Label.color = color;
        }
    }
    public static void Label_Effect_Color(ref UILabel Label, Color Color)
    {
        if (Label.effectColor != Color)
        {
            Label.effectColor = Color;
        }
    }
    public static void Label_Effect_Color_Array(ref UILabel[] Labels, Color Color)
    {
        for (int a = 0; a < Labels.Length; a++)
        {
            MyBehaviour.Label_Effect_Color(ref Labels[a], Color);
        }
    }
    public static void Label_Depth(ref UILabel Label, int Depth)
    {
        if (Label.depth != Depth)
        {
            Label.depth = Depth;
        }
    }
    /// <summary>
    /// Writes the depth up and back down; the value ends unchanged after two setter calls.
    /// </summary>
    public static void Label_Depth_Refresh(ref UILabel Label)
    {
        Label.depth++;
        Label.depth--;
    }


    /// <summary>
    /// Keeps the column of the current pivot and picks its row from Pivot_Direction: middle (0), up
    /// (1) or down (-1). Any other value leaves the pivot alone. A TopLeft label with down becomes
    /// BottomLeft.
    /// </summary>
    public static void Label_Pivot_Vertical(ref UILabel Label, int Pivot_Direction = 0)
    {
        if (Label.pivot == UIWidget.Pivot.Center || Label.pivot == UIWidget.Pivot.Top || Label.pivot == UIWidget.Pivot.Bottom)
        {
            if (Pivot_Direction == MyBehaviour.middle)
            {
                Label.pivot = UIWidget.Pivot.Center;
            }
            else if (Pivot_Direction == MyBehaviour.up)
            {
                Label.pivot = UIWidget.Pivot.Top;
            }
            else if (Pivot_Direction == MyBehaviour.down)
            {
                Label.pivot = UIWidget.Pivot.Bottom;
            }
        }
        else if (Label.pivot == UIWidget.Pivot.Left || Label.pivot == UIWidget.Pivot.TopLeft || Label.pivot == UIWidget.Pivot.BottomLeft)
        {
            if (Pivot_Direction == MyBehaviour.middle)
            {
                Label.pivot = UIWidget.Pivot.Left;
            }
            else if (Pivot_Direction == MyBehaviour.up)
            {
                Label.pivot = UIWidget.Pivot.TopLeft;
            }
            else if (Pivot_Direction == MyBehaviour.down)
            {
                Label.pivot = UIWidget.Pivot.BottomLeft;
            }
        }
        else if (Label.pivot == UIWidget.Pivot.Right || Label.pivot == UIWidget.Pivot.TopRight || Label.pivot == UIWidget.Pivot.BottomRight)
        {
            if (Pivot_Direction == MyBehaviour.middle)
            {
                Label.pivot = UIWidget.Pivot.Right;
            }
            else if (Pivot_Direction == MyBehaviour.up)
            {
                Label.pivot = UIWidget.Pivot.TopRight;
            }
            else if (Pivot_Direction == MyBehaviour.down)
            {
                Label.pivot = UIWidget.Pivot.BottomRight;
            }
        }
    }
    /// <summary>
    /// Applies the language-dependent text alignment and pivot, both with the default direction.
    /// </summary>
    public static void Label_Language(ref UILabel Label)
    {
        Label_Language_Alignment(ref Label);
        Label_Language_Pivot(ref Label);
    }
    /// <summary>
    /// Pivot_Direction -1 gives the language's natural side: right for the languages
    /// Term_Language_Align_Right reports, left for all others. Any other value selects the opposite
    /// side.
    /// </summary>
    public static void Label_Language_Alignment(ref UILabel Label, int Pivot_Direction = -1)
    {
        if (Term_Language_Align_Right())
        {
            if (Pivot_Direction == -1)
            {
                Label.alignment = NGUIText.Alignment.Right;
            }
            else
            {
                Label.alignment = NGUIText.Alignment.Left;
            }
        }
        else
        {
            if (Pivot_Direction == -1)
            {
                Label.alignment = NGUIText.Alignment.Left;
            }
            else
            {
                Label.alignment = NGUIText.Alignment.Right;
            }
        }
    }
    /// <summary>
    /// Uses the same side selection as Label_Language_Alignment for the pivot column, while
    /// Label_Language_Pivot_ keeps the row.
    /// </summary>
    public static void Label_Language_Pivot(ref UILabel Label, int Pivot_Direction = -1)
    {
        if (Term_Language_Align_Right())
        {
            if (Pivot_Direction == -1)
            {
                MyBehaviour.Label_Language_Pivot_(ref Label, UIWidget.Pivot.Right, UIWidget.Pivot.TopRight, UIWidget.Pivot.BottomRight);
            }
            else
            {
                MyBehaviour.Label_Language_Pivot_(ref Label, UIWidget.Pivot.Left, UIWidget.Pivot.TopLeft, UIWidget.Pivot.BottomLeft);
            }
        }
        else
        {
            if (Pivot_Direction == -1)
            {
                MyBehaviour.Label_Language_Pivot_(ref Label, UIWidget.Pivot.Left, UIWidget.Pivot.TopLeft, UIWidget.Pivot.BottomLeft);
            }
            else
            {
                MyBehaviour.Label_Language_Pivot_(ref Label, UIWidget.Pivot.Right, UIWidget.Pivot.TopRight, UIWidget.Pivot.BottomRight);
            }
        }
    }
    private static void Label_Language_Pivot_(ref UILabel Label, UIWidget.Pivot Middle, UIWidget.Pivot Top, UIWidget.Pivot Bottom)
    {
        if (Label.pivot == UIWidget.Pivot.Center || Label.pivot == UIWidget.Pivot.Left || Label.pivot == UIWidget.Pivot.Right)
        {
            Label.pivot = Middle;
        }
        else if (Label.pivot == UIWidget.Pivot.Top || Label.pivot == UIWidget.Pivot.TopLeft || Label.pivot == UIWidget.Pivot.TopRight)
        {
            Label.pivot = Top;
        }
        else if (Label.pivot == UIWidget.Pivot.Bottom || Label.pivot == UIWidget.Pivot.BottomLeft || Label.pivot == UIWidget.Pivot.BottomRight)
        {
            Label.pivot = Bottom;
        }
    }
    /// <summary>
    /// Also places the object at X scaled by Global.layout.direction: with a direction of 1 it sits
    /// at X, and with a negative direction it sits on the mirrored side.
    /// </summary>
    public static void Label_Language_Pivot(GameObject Object, ref UILabel Label, int Pivot_Direction = -1, float X = 0f)
    {
        MyBehaviour.Label_Language_Pivot(ref Label, Pivot_Direction);
        MyBehaviour.PosSetX(Object, X * Global.layout.direction);
    }
    /// <summary>
    /// Pairs Objects and Labels by index, so Labels must be at least as long as Objects.
    /// </summary>
    public static void Label_Language_Pivot_Array(GameObject[] Objects, ref UILabel[] Labels, int Pivot_Direction = -1, float X = 0f)
    {
        for (int a = 0; a < Objects.Length; a++)
        {
            MyBehaviour.Label_Language_Pivot(Objects[a], ref Labels[a], Pivot_Direction, X);
        }
    }
    public static void Label_Language_Pivot_Array_Array(GameObject[][] Objects, ref UILabel[][] Labels, int Pivot_Direction = -1, float X = 0f)
    {
        for (int a = 0; a < Objects.Length; a++)
        {
            for (int b = 0; b < Objects[a].Length; b++)
            {
                MyBehaviour.Label_Language_Pivot(Objects[a][b], ref Labels[a][b], Pivot_Direction, X);
            }
        }
    }

    /// <summary>
    /// Regroups four parallel arrays into per-entry pairs: Objss[a] and Labelss[a] hold the bitmap
    /// item at index bitmap (0) and the dynamic item at index dynamic (1). Each source must have at
    /// least Length entries. The four source references are set to null afterwards, so callers
    /// reach these items only through the combined arrays.
    /// </summary>
    public static void Language_Combine(ref GameObject[][] Objss, ref UILabel[][] Labelss, ref GameObject[] Bitmap_Objs, ref UILabel[] Bitmap_Labels, ref GameObject[] Dynamic_Objs, ref UILabel[] Dynamic_Labels, int Length)
    {
        Objss = new GameObject[Length][];
        Labelss = new UILabel[Length][];

        for (int a = 0; a < Objss.Length; a++)
        {
            Objss[a] = new GameObject[2];
            Labelss[a] = new UILabel[2];

            Objss[a][MyBehaviour.bitmap] = Bitmap_Objs[a];
            Labelss[a][MyBehaviour.bitmap] = Bitmap_Labels[a];

            Objss[a][MyBehaviour.dynamic] = Dynamic_Objs[a];
            Labelss[a][MyBehaviour.dynamic] = Dynamic_Labels[a];
        }

        Bitmap_Objs = null;
        Bitmap_Labels = null;
        Dynamic_Objs = null;
        Dynamic_Labels = null;
    }

    /// <summary>
    /// Activates the right font variant before writing text into it; Objects and Labels are the
    /// two-entry pairs built by Language_Combine.
    /// </summary>
    public static void Language_Set(GameObject[] Objects, ref UILabel[] Labels, string Text, int Type = -1)
    {
        Language_Active(Objects, ref Labels, Type);
        Language_Text(ref Labels, Text, Type);
    }
    /// <summary>
    /// Text must have at least as many entries as Objects.
    /// </summary>
    public static void Language_Set_Array(GameObject[][] Objects, ref UILabel[][] Labels, string[] Text, int Type = -1)
    {
        for (int a = 0; a < Objects.Length; a++)
        {
            Language_Set(Objects[a], ref Labels[a], Text[a], Type);
        }
    }
    /// <summary>
    /// For the setting type, English shows the bitmap object and label and hides the dynamic pair,
    /// and every other language does the reverse. The bitmap and dynamic types force their own
    /// variant. A Type that matches none of the three changes nothing.
    /// </summary>
    public static void Language_Active(GameObject[] Objects, ref UILabel[] Labels, int Type = -1)
    {
        if (Type == _Language.font_Type.setting)
        {
            if (Global.setting.language == _Language.type.english.id)
            {
                MyBehaviour.Active(Objects[MyBehaviour.bitmap], true);
                Labels[MyBehaviour.bitmap].enabled = true;
                MyBehaviour.Active(Objects[MyBehaviour.dynamic], false);
                Labels[MyBehaviour.dynamic].enabled = false;
            }
            else
            {
                MyBehaviour.Active(Objects[MyBehaviour.bitmap], false);
                Labels[MyBehaviour.bitmap].enabled = false;
                MyBehaviour.Active(Objects[MyBehaviour.dynamic], true);
                Labels[MyBehaviour.dynamic].enabled = true;
            }
        }
        else if (Type == _Language.font_Type.bitmap)
        {
            MyBehaviour.Active(Objects[MyBehaviour.bitmap], true);
            Labels[MyBehaviour.bitmap].enabled = true;
            MyBehaviour.Active(Objects[MyBehaviour.dynamic], false);
            Labels[MyBehaviour.dynamic].enabled = false;
        }
        else if (Type == _Language.font_Type.dynamic)
        {
            MyBehaviour.Active(Objects[MyBehaviour.bitmap], false);
            Labels[MyBehaviour.bitmap].enabled = false;
            MyBehaviour.Active(Objects[MyBehaviour.dynamic], true);
            Labels[MyBehaviour.dynamic].enabled = true;
        }
    }
    /// <summary>
    /// Writes only to the label that Language_Active makes visible. Text for the dynamic label
    /// first passes through String_Language_Fix, which reshapes Arabic or Hebrew; bitmap text is
    /// written as given.
    /// </summary>
    public static void Language_Text(ref UILabel[] Labels, string Text, int Type = -1)
    {
        if (Type == _Language.font_Type.setting)
        {
            if (Global.setting.language == _Language.type.english.id)
            {
                MyBehaviour.Label_Text(ref Labels[MyBehaviour.bitmap], Text);
            }
            else
            {
                Text = MyBehaviour.String_Language_Fix(Text);
                MyBehaviour.Label_Text(ref Labels[MyBehaviour.dynamic], Text);
            }
        }
        else if (Type == _Language.font_Type.bitmap)
        {
            MyBehaviour.Label_Text(ref Labels[MyBehaviour.bitmap], Text);
        }
        else if (Type == _Language.font_Type.dynamic)
        {
            Text = MyBehaviour.String_Language_Fix(Text);
            MyBehaviour.Label_Text(ref Labels[MyBehaviour.dynamic], Text);
        }
    }
    /// <summary>
    /// Routes alpha the same way Language_Text routes text; the hidden label keeps its old value.
    /// </summary>
    public static void Language_Alpha(ref UILabel[] Labels, float Alpha, int Type = -1)
    {
        if (Type == _Language.font_Type.setting)
        {
            if (Global.setting.language == _Language.type.english.id)
            {
                MyBehaviour.Label_Alpha(ref Labels[MyBehaviour.bitmap], Alpha);
            }
            else
            {
                MyBehaviour.Label_Alpha(ref Labels[MyBehaviour.dynamic], Alpha);
            }
        }
        else if (Type == _Language.font_Type.bitmap)
        {
            MyBehaviour.Label_Alpha(ref Labels[MyBehaviour.bitmap], Alpha);
        }
        else if (Type == _Language.font_Type.dynamic)
        {
            MyBehaviour.Label_Alpha(ref Labels[MyBehaviour.dynamic], Alpha);
        }
    }
    public static void Language_Color(ref UILabel[] Labels, Color Color, int Type = -1)
    {
        if (Type == _Language.font_Type.setting)
        {
            if (Global.setting.language == _Language.type.english.id)
            {
                MyBehaviour.Label_Color(ref Labels[MyBehaviour.bitmap], Color);
            }
            else
            {
                MyBehaviour.Label_Color(ref Labels[MyBehaviour.dynamic], Color);
            }
        }
        else if (Type == _Language.font_Type.bitmap)
        {
            MyBehaviour.Label_Color(ref Labels[MyBehaviour.bitmap], Color);
        }
        else if (Type == _Language.font_Type.dynamic)
        {
            MyBehaviour.Label_Color(ref Labels[MyBehaviour.dynamic], Color);
        }
    }
    public static void Language_Color(ref UILabel[] Labels, float Color, int Type = -1)
    {
        if (Type == _Language.font_Type.setting)
        {
            if (Global.setting.language == _Language.type.english.id)
            {
                MyBehaviour.Label_Color(ref Labels[MyBehaviour.bitmap], Color, 1f);
            }
            else
            {
                MyBehaviour.Label_Color(ref Labels[MyBehaviour.dynamic], Color, 1f);
            }
        }
        else if (Type == _Language.font_Type.bitmap)
        {
            MyBehaviour.Label_Color(ref Labels[MyBehaviour.bitmap], Color, 1f);
        }
        else if (Type == _Language.font_Type.dynamic)
        {
            MyBehaviour.Label_Color(ref Labels[MyBehaviour.dynamic], Color, 1f);
        }
    }
    public static void Language_Effect_Color(ref UILabel[] Labels, Color Color, int Type = -1)
    {
        if (Type == _Language.font_Type.setting)
        {
            if (Global.setting.language == _Language.type.english.id)
            {
                MyBehaviour.Label_Effect_Color(ref Labels[MyBehaviour.bitmap], Color);
            }
            else
            {
                MyBehaviour.Label_Effect_Color(ref Labels[MyBehaviour.dynamic], Color);
            }
        }
        else if (Type == _Language.font_Type.bitmap)
        {
            MyBehaviour.Label_Effect_Color(ref Labels[MyBehaviour.bitmap], Color);
        }
        else if (Type == _Language.font_Type.dynamic)
        {
            MyBehaviour.Label_Effect_Color(ref Labels[MyBehaviour.dynamic], Color);
        }
    }
    /// <summary>
    /// Covers Simplified Chinese and both Traditional ids, including Hong Kong.
    /// </summary>
    public static bool Term_Language_Chinese()
    {
        if (Global.setting.language == _Language.type.chinese_Simplified.id || Term_Language_Chinese_Traditional())
        {
            return true;
        }

        return false;
    }
    public static bool Term_Language_Chinese_Traditional()
    {
        if (Global.setting.language == _Language.type.chinese_Traditional.id || Global.setting.language == _Language.type.chinese_Traditional__Hong_Kong.id)
        {
            return true;
        }

        return false;
    }
    public static bool Term_Language_Japanese()
    {
        if (Global.setting.language == _Language.type.japanese__Kanji.id || Global.setting.language == _Language.type.japanese__Hiragana.id)
        {
            return true;
        }

        return false;
    }
    public static bool Term_Language_Korean()
    {
        if (Global.setting.language == _Language.type.korean.id)
        {
            return true;
        }

        return false;
    }
    public static bool Term_Language_Thai()
    {
        if (Global.setting.language == _Language.type.thai.id)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Reports Arabic and Hebrew as the right-aligned languages; the alignment, pivot and
    /// String_Language_Fix decisions depend on this check.
    /// </summary>
    public static bool Term_Language_Align_Right()
    {
        if (Global.setting.language == _Language.type.arabic.id || Global.setting.language == _Language.type.hebrew.id)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Resolves a font type to a label index: the setting type becomes bitmap (0) for English and
    /// dynamic (1) otherwise. Any other Type is returned unchanged, so it is expected to be one of
    /// those indices already.
    /// </summary>
    public static int Language_Type(int Type = -1)
    {
        int type = 0;

        if (Type == _Language.font_Type.setting)
        {
            if (Global.setting.language == _Language.type.english.id)
            {
                MyBehaviour.Set(ref type, MyBehaviour.bitmap);
            }
            else
            {
                MyBehaviour.Set(ref type, MyBehaviour.dynamic);
            }
        }
        else
        {
            MyBehaviour.Set(ref type, Type);
        }

        return type;
    }

    /// <summary>
    /// Changes only the center's x, keeping y and z, and writes only when x differs.
    /// </summary>
    public static void Collider_Center_X(ref BoxCollider Collider, float X)
    {
        if (Collider.center.x != X)
        {
            Collider.center = new Vector3(X, Collider.center.y, Collider.center.z);
        }
    }
    public static void Collider_Center_Y(ref BoxCollider Collider, float Y)
    {
        if (Collider.center.y != Y)
        {
            Collider.center = new Vector3(Collider.center.x, Y, Collider.center.z);
        }
    }
    public static void Collider_Center_X_Array(ref BoxCollider[] Colliders, float X)
    {
        for (int a = 0; a < Colliders.Length; a++)
        {
            MyBehaviour.Collider_Center_X(ref Colliders[a], X);
        }
    }
    public static void Collider_Center_Y_Array(ref BoxCollider[] Colliders, float Y)
    {
        for (int a = 0; a < Colliders.Length; a++)
        {
            MyBehaviour.Collider_Center_Y(ref Colliders[a], Y);
        }
    }
    /// <summary>
    /// Sets x and y of the box size and keeps its z.
    /// </summary>
    public static void Collider_Size(ref BoxCollider Collider, float X, float Y)
    {
        if (Collider.size.x != X || Collider.size.y != Y)
        {
            Collider.size = new Vector3(X, Y, Collider.size.z);
        }
    }
    public static void Collider_Size_X(ref BoxCollider Collider, float X)
    {
        if (Collider.size.x != X)
        {
            Collider.size = new Vector3(X, Collider.size.y, Collider.size.z);
        }
    }
    public static void Collider_Size_Y(ref BoxCollider Collider, float Y)
    {
        if (Collider.size.y != Y)
        {
            Collider.size = new Vector3(Collider.size.x, Y, Collider.size.z);
        }
    }
    /// <summary>
    /// Mirrors the previous and next page buttons. The previous root goes to
    /// MyExtension.Opposite(Position_X) times the layout direction, and the next root to Position_X
    /// times it. Their x scales are set to the direction and to its opposite, so the two graphics
    /// are flipped relative to each other.
    /// </summary>
    public static void Layout_Page_Button(GameObject[] Page_Roots, GameObject[] Page_Objs, float Position_X)
    {
        int direction = Global.layout.direction;
        MyBehaviour.PosSetX(Page_Roots[page_Prev], MyExtension.Opposite(Position_X) * direction);
        MyBehaviour.ScaleSetX(Page_Objs[page_Prev], direction);
        MyBehaviour.PosSetX(Page_Roots[page_Next], Position_X * direction);
        MyBehaviour.ScaleSetX(Page_Objs[page_Next], MyExtension.Opposite(direction));
    }
    public static bool PlayerPrefs_HasKey(string Key)
    {
        if (PlayerPrefs.HasKey(Key))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Each save writes through with PlayerPrefs.Save straight away, so the stored value does not
    /// wait for a later flush.
    /// </summary>
    public static void PlayerPrefs_Save(string Key, string Data)
    {
        PlayerPrefs.SetString(Key, Data);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Updates the in-memory copy and the stored value together.
    /// </summary>
    public static void PlayerPrefs_Save(string Key, ref string Data, string Value)
    {
        Data = Value;
        PlayerPrefs.SetString(Key, Data);
        PlayerPrefs.Save();
    }
    public static void PlayerPrefs_Save(string Key, int Data)
    {
        PlayerPrefs.SetInt(Key, Data);
        PlayerPrefs.Save();
    }
    public static void PlayerPrefs_Save(string Key, ref int Data, int Value)
    {
        Data = Value;
        PlayerPrefs.SetInt(Key, Data);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Stores true as 1 and false as 0, the same encoding that String__To__Bool and Term_Bool_Parse
    /// use for text.
    /// </summary>
    public static void PlayerPrefs_Save_Bool(string Key, bool Value)
    {
        int int_Value = 0;

        if (Value == true)
        {
            MyBehaviour.Set(ref int_Value, 1);
        }
        else if (Value == false)
        {
            MyBehaviour.Set(ref int_Value, 0);
        }

        PlayerPrefs.SetInt(Key, int_Value);
        PlayerPrefs.Save();
    }
    public static void PlayerPrefs_Save_Bool(string Key, ref bool Data, bool Value)
    {
        Data = Value;
        PlayerPrefs_Save_Bool(Key, Value);
    }
    /// <summary>
    /// Copies only if the source key exists; the destination is overwritten and saved.
    /// </summary>
    public static void PlayerPrefs_Copy_Int(string Key_1, string Key_2)
    {
        if (PlayerPrefs.HasKey(Key_1))
        {
            MyBehaviour.PlayerPrefs_Save(Key_2, PlayerPrefs.GetInt(Key_1));
        }
    }
    public static void PlayerPrefs_Copy_String(string Key_1, string Key_2)
    {
        if (PlayerPrefs.HasKey(Key_1))
        {
            MyBehaviour.PlayerPrefs_Save(Key_2, PlayerPrefs.GetString(Key_1));
        }
    }

    /// <summary>
    /// Removes the key if it is present; unlike the save helpers, no PlayerPrefs.Save call follows.
    /// </summary>
    public static void PlayerPrefs_Delete(string Key)
    {
        if (PlayerPrefs.HasKey(Key))
        {
            PlayerPrefs.DeleteKey(Key);
        }
    }

    /// <summary>
    /// Tests a prefix: true when the first Length characters of Value_1 equal Value_2, so ('Hello',
    /// 3, 'Hel') is true. A Value_1 shorter than Length gives false.
    /// </summary>
    public static bool Is_Equal_Length(string Value_1, int Length, string Value_2)
    {
        if (Value_1.Length >= Length)
        {
            if (Value_2 == Value_1.Substring(0, Length))
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// The parameter is named Time_ so that Time.deltaTime still resolves to UnityEngine.Time,
    /// which a parameter named Time would hide, as in the next overload. The timer advances by the
    /// frame's delta time.
    /// </summary>
    public static bool Term_Timer(ref float Timer, float Time_, bool Is_Loop = true)
    {
        return MyBehaviour.Term_Timer_(ref Timer, Time_, Time.deltaTime, Is_Loop);
    }
    public static bool Term_Timer(ref float Timer, float Time, float Speed, bool Is_Loop = true)
    {
        return MyBehaviour.Term_Timer_(ref Timer, Time, Speed, Is_Loop);
    }
    /// <summary>
    /// Adds Speed to Timer and reports true once Timer reaches Time. Without looping, Timer stays
    /// at or above Time, so every later call is true until the caller resets it.
    /// </summary>
    static bool Term_Timer_(ref float Timer, float Time, float Speed, bool Is_Loop = true)
    {
        Timer += Speed;

        if (Timer >= Time)
        {
            if (Is_Loop == true)
            {
                // Subtracting the interval instead of zeroing keeps the overshoot: Time 0.05,
                // Timer 0.04 and Speed 0.02 give 0.06, true, and a Timer of 0.01.
                Timer -= Time;
            }

            return true;
        }

        return false;
    }
    /// <summary>
    /// The third argument is a bool, so this call binds to the Term_Timer overload that uses
    /// Time.deltaTime; Step grows by one per elapsed interval.
    /// </summary>
    public static bool Term_Timer_Step(ref int Step, ref float Timer, float Time, bool Is_Loop = true)
    {
        if (Term_Timer(ref Timer, Time, Is_Loop))
        {
            Step++;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Works like the overload above, with an explicit per-call Speed in place of the delta time.
    /// </summary>
    public static bool Term_Timer_Step(ref int Step, ref float Timer, float Time, float Speed, bool Is_Loop = true)
    {
        if (Term_Timer(ref Timer, Time, Speed, Is_Loop))
        {
            Step++;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Advances Step on each elapsed interval and wraps it with Loop, so Min 0 and Max 2 give 1, 2,
    /// 0, 1.
    /// </summary>
    public static bool Term_Timer_Step_Loop(ref int Step, int Step_Min, int Step_Max, ref float Timer, float Time, bool Is_Loop = true)
    {
        if (Term_Timer_Step(ref Step, ref Timer, Time, Is_Loop))
        {
            Loop(ref Step, Step_Min, Step_Max);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Subtracts Decrease and reports true once Alpha is at or below zero. Alpha is not clamped:
    /// 0.05 minus 0.1 gives -0.05 and true.
    /// </summary>
    public static bool Term_Timer_Alpha_Down(ref float Alpha, float Decrease)
    {
        Alpha -= Decrease;

        if (Alpha <= 0f)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Runs a linear search with ordinal string equality; an empty list gives false.
    /// </summary>
    public static bool Term_String_In_List(List<string> List_, string String)
    {
        if (List_.Count > 0)
        {
            for (int a = 0; a < List_.Count; a++)
            {
                if (List_[a] == String)
                {
                    return true;
                }
            }
        }
        return false;
    }
    public static void String_Add(ref string String, string Str)
    {
        String += Str;
    }
    /// <summary>
    /// End 0 means the whole array; otherwise End is inclusive and unchecked, so it must be a valid
    /// index. A null element becomes just Str, because concatenation treats null as empty.
    /// </summary>
    public static void String_Add_Array(ref string[] String, string Str, int Start = 0, int End = 0)
    {
        int range = 0;

        if (End == 0)
        {
            range = String.Length;
        }
        else
        {
            range = End + 1;
        }

        for (int a = Start; a < range; a++)
        {
            String[a] += Str;
        }
    }
    public static void String_Add_Array_Array(ref string[][] String, string Str)
    {
        for (int a = 0; a < String.Length; a++)
        {
            MyBehaviour.String_Add_Array(ref String[a], Str);
        }
    }
    /// <summary>
    /// Left-pads the decimal text of Value with Str up to Length_Max characters, or keeps only the
    /// first Length_Max characters when it is longer: (7, 3) appends '007' and (12345, 3) appends
    /// '123'. The minus sign of a negative value counts toward the length. A multi-character Str
    /// adds one copy per missing character.
    /// </summary>
    public static void String_Add_Length(ref string String, int Value, int Length_Max, string Str = "0")
    {
        int length = Value.ToString().Length;

        if (length < Length_Max)
        {
            int adjust = Length_Max - length;

            for (int a = 0; a < adjust; a++)
            {
                String += Str;
            }

            String += Value.ToString();
        }
        else if (length == Length_Max)
        {
            String += Value.ToString();
        }
        else if (length > Length_Max)
        {
            String += Value.ToString().Substring(0, Length_Max);
        }
    }
    /// <summary>
    /// Encodes a signed direction as a fixed-width code: middle (0) becomes direction_Middle, right
    /// (1) becomes direction_Right, and every other value, left included, becomes direction_Left.
    /// Term_Direction_Parse reverses this mapping.
    /// </summary>
    public static void String_Add_Direction_Parse(ref string String, int Value, string Str = "0")
    {
        int _Value = 0;

        if (Value == MyBehaviour.middle)
        {
            _Value = MyBehaviour.direction_Middle;
        }
        else if (Value == MyBehaviour.right)
        {
            _Value = MyBehaviour.direction_Right;
        }
        else
        {
            _Value = MyBehaviour.direction_Left;
        }

        String_Add_Length(ref String, _Value, _StrLength.direction, Str);
    }
    /// <summary>
    /// Encodes false as 0 and true as 1, padded to _StrLength._bool; Term_Bool_Parse reads it back.
    /// </summary>
    public static void String_Add_Bool_Parse(ref string String, bool Bool, string Str = "0")
    {
        int _Value = 0;

        if (Bool == false)
        {
            _Value = 0;
        }
        else if (Bool == true)
        {
            _Value = 1;
        }

        String_Add_Length(ref String, _Value, _StrLength._bool, Str);
    }
    /// <summary>
    /// Removes the first Length characters and keeps the rest, so ('ABCDE', 2) gives 'CDE'. A
    /// string of Length characters or fewer is left unchanged rather than emptied.
    /// </summary>
    public static void String_Crop(ref string String, int Length)
    {
        if (String.Length > Length)
        {
            String = String.Substring(Length, String.Length - Length);
        }
    }
    /// <summary>
    /// Keeps the first Length characters and reports true only when something was cut.
    /// </summary>
    public static bool String_Crop_Tail(ref string String, int Length)
    {
        if (String.Length > Length)
        {
            String = String.Substring(0, Length);
            return true;
        }

        return false;
    }
    public static void String_Replace(ref string String, string Text_1, string Text_2)
    {
        String = String.Replace(Text_1, Text_2);
    }
    /// <summary>
    /// Turns the two-character sequence of a backslash and n, as stored in text data, into a real
    /// newline.
    /// </summary>
    public static void String_Replace_Newline(ref string String)
    {
        String = String.Replace("\\n", "\n");
    }

    /// <summary>
    /// Arabic is passed to String_Arabic with the tashkeel flag true and Hebrew with it false; text
    /// in every other language is returned unchanged.
    /// </summary>
    public static string String_Language_Fix(string String)
    {
        string new_String = String;

        if (Global.setting.language == _Language.type.arabic.id)
        {
            new_String = MyBehaviour.String_Arabic(new_String, true);
        }
        else if (Global.setting.language == _Language.type.hebrew.id)
        {
            new_String = MyBehaviour.String_Arabic(new_String, false);
        }

        return new_String;
    }

    public static string String_Arabic(string String, bool Tashkeel, bool Hindu_Numbers = false)
    {
        return ArabicFixer.Fix(String, Tashkeel, Hindu_Numbers);
    }
    /// <summary>
    /// Strips the str_Star, str_Partition and str_Newline characters, and spaces too when
    /// is_Spacebar is true. An empty input is returned as it is.
    /// </summary>
    public static string String_Special_Character_Remove(string String, bool is_Spacebar = false)
    {
        string new_String = String;

        if (new_String != string.Empty)
        {
            new_String = new_String.Replace(MyBehaviour.str_Star, string.Empty);
            new_String = new_String.Replace(MyBehaviour.str_Partition, string.Empty);
            new_String = new_String.Replace(MyBehaviour.str_Newline, string.Empty);

            if (is_Spacebar == true)
            {
                new_String = new_String.Replace(MyBehaviour.str_Spacebar, string.Empty);
            }
        }

        return new_String;
    }
    /// <summary>
    /// With layout direction 1 the parts join as back, middle, front; any other direction joins
    /// them as front, middle, back.
    /// </summary>
    public static string String_Combine_Layout_Direction(string Back, string Middle, string Front)
    {
        string String = string.Empty;

        if (Global.layout.direction == MyBehaviour.right)
        {
            MyBehaviour.Set(ref String, Back + Middle + Front);
        }
        else
        {
            MyBehaviour.Set(ref String, Front + Middle + Back);
        }

        return String;
    }

    /// <summary>
    /// Takes 0 to 255 channel values and returns an opaque Color: (255, 128, 0) gives about (1,
    /// 0.502, 0).
    /// </summary>
    public static Color ColorNew(float A, float B, float C)
    {
        return new Color(A / 255f, B / 255f, C / 255f);
    }
    /// <summary>
    /// Truncates rather than rounds, so 0.5 gives 127.
    /// </summary>
    public static int Color_To_Int(float Color)
    {
        return (int)(Color * 255f);
    }
    public static float Color_To_Float(int Color)
    {
        return (float)(Color) / 255f;
    }
    /// <summary>
    /// Pre-increments a shared counter and hands out the new value, so a counter at 5 assigns 6 and
    /// is left at 6.
    /// </summary>
    public static void Order(ref int Order_, ref int Value)
    {
        Order_++;
        Value = Order_;
    }
    /// <summary>
    /// Hands out consecutive numbers: a counter at 5 over three values gives 6, 7 and 8 and is left
    /// at 8.
    /// </summary>
    public static void Orders(ref int Order_, ref int[] Values)
    {
        for (int a = 0; a < Values.Length; a++)
        {
            MyBehaviour.Order(ref Order_, ref Values[a]);
        }
    }

    /// <summary>
    /// Returns the last valid index for Count items; an empty collection gives -1.
    /// </summary>
    public static int List_Id(int Count)
    {
        return Count - 1;
    }
    /// <summary>
    /// Returns a random float within Offset on either side of Standard, so (10, 2) falls between 8
    /// and 12.
    /// </summary>
    public static float Random_Range_Offset(float Standard, float Offset)
    {
        return UnityEngine.Random.Range(Standard - Offset, Standard + Offset);
    }
    /// <summary>
    /// Clamps Value into [Min, Max]; Check_Limit below does the same.
    /// </summary>
    public static void Check_Inside_Range(ref int Value, int Min, int Max)
    {
        if (Value < Min)
        {
            Value = Min;
        }
        else if (Value > Max)
        {
            Value = Max;
        }
    }
    /// <summary>
    /// Moves Value by Add in the signed Direction, then wraps it through Loop and returns whether a
    /// wrap happened: Min 0, Max 3, Value 3 and Direction 1 give 0 and true.
    /// </summary>
    public static bool Add_Loop(ref int Value, int Min, int Max, int Direction = 1, int Add = 1)
    {
        Value += (Add * Direction);

        return Loop(ref Value, Min, Max);
    }
    /// <summary>
    /// Wraps to the opposite end instead of taking a modulus: anything above Max becomes Min, and
    /// anything below Min becomes Max. So Min 0 and Max 3 turn 6 into 0, not 2. Returns true when
    /// it wrapped.
    /// </summary>
    public static bool Loop(ref int Value, int Min, int Max)
    {
        if (Value > Max)
        {
            Value = Min;
            return true;
        }
        else if (Value < Min)
        {
            Value = Max;
            return true;
        }

        return false;
    }
    public static void Check_Limit(ref int Value, int Limit_Small, int Limit_Big)
    {
        if (Value < Limit_Small)
        {
            Value = Limit_Small;
        }
        else if (Value > Limit_Big)
        {
            Value = Limit_Big;
        }
    }
    public static void Check_Limit(ref float Value, float Limit_Small, float Limit_Big)
    {
        if (Value < Limit_Small)
        {
            Value = Limit_Small;
        }
        else if (Value > Limit_Big)
        {
            Value = Limit_Big;
        }
    }
    /// <summary>
    /// Raises Value to at least Limit; this is a lower bound only.
    /// </summary>
    public static void Check_Limit_Smaller(ref int Value, int Limit)
    {
        if (Value < Limit)
        {
            Value = Limit;
        }
    }
    public static void Check_Limit_Smaller(ref float Value, float Limit)
    {
        if (Value < Limit)
        {
            Value = Limit;
        }
    }
    /// <summary>
    /// Caps Value at Limit; this is an upper bound only.
    /// </summary>
    public static void Check_Limit_Bigger(ref int Value, int Limit)
    {
        if (Value > Limit)
        {
            Value = Limit;
        }
    }
    public static void Check_Limit_Bigger(ref float Value, float Limit)
    {
        if (Value > Limit)
        {
            Value = Limit;
        }
    }
    /// <summary>
    /// Assigns Target, clamped into [Min, Max], to Value, whatever Value held before.
    /// </summary>
    public static void Check_Target_Inside(ref int Value, int Target, int Min, int Max)
    {
        if (Target < Min)
        {
            Value = Min;
        }
        else if (Target > Max)
        {
            Value = Max;
        }
        else
        {
            Value = Target;
        }
    }
    public static void Check_Target_Inside(ref float Value, float Target, float Min, float Max)
    {
        if (Target < Min)
        {
            Value = Min;
        }
        else if (Target > Max)
        {
            Value = Max;
        }
        else
        {
            Value = Target;
        }
    }
    /// <summary>
    /// Value becomes the larger of Target and Limit.
    /// </summary>
    public static void Check_Target_Bigger(ref int Value, int Target, int Limit)
    {
        if (Target >= Limit)
        {
            Value = Target;
        }
        else
        {
            Value = Limit;
        }
    }
    public static void Check_Target_Bigger(ref float Value, float Target, float Limit)
    {
        if (Target >= Limit)
        {
            Value = Target;
        }
        else
        {
            Value = Limit;
        }
    }
    /// <summary>
    /// Value becomes the smaller of Target and Limit.
    /// </summary>
    public static void Check_Target_Smaller(ref int Value, int Target, int Limit)
    {
        if (Target <= Limit)
        {
            Value = Target;
        }
        else
        {
            Value = Limit;
        }
    }
    public static void Check_Target_Smaller(ref float Value, float Target, float Limit)
    {
        if (Target <= Limit)
        {
            Value = Target;
        }
        else
        {
            Value = Limit;
        }
    }
    /// <summary>
    /// Lets Value move to Target but not past Across from its current side. Below Across it becomes
    /// min(Target, Across), above Across it becomes max(Target, Across), and exactly at Across
    /// nothing changes. With Across 0 and Value -3, a Target of 2 stops at 0 and a Target of -5
    /// gives -5.
    /// </summary>
    public static void Check_Target_Across(ref float Value, float Target, float Across = 0)
    {
        if (Value != Across)
        {
            if (Value < Across)
            {
                Check_Target_Smaller(ref Value, Target, Across);
            }
            else if (Value > Across)
            {
                Check_Target_Bigger(ref Value, Target, Across);
            }
        }
    }
    /// <summary>
    /// Wraps x by one Limit when it leaves [0, Limit]: Limit 10 turns 12 into 2 and -3 into 7, and
    /// an x equal to Limit stays. y is untouched.
    /// </summary>
    public static void Vector_Loop(ref Vector2 Vector, int Limit)
    {
        if (Vector.x > Limit)
        {
            Vector = new Vector2(Vector.x + Limit * -1, Vector.y);
        }
        else if (Vector.x < 0f)
        {
            Vector = new Vector2(Vector.x + Limit, Vector.y);
        }
    }
    public static void Vector_Loop(ref Vector2 Vector, float Limit)
    {
        if (Vector.x > Limit)
        {
            Vector = new Vector2(Vector.x + Limit * -1.0f, Vector.y);
        }
        else if (Vector.x < 0f)
        {
            Vector = new Vector2(Vector.x + Limit, Vector.y);
        }
    }
    /// <summary>
    /// Adds or subtracts Limit once to bring Value into [0, Limit): Limit 10 turns -3 into 7 and 12
    /// into 2. A value more than one Limit out, such as 25, ends at 15.
    /// </summary>
    public static void Value_Loop(ref int Value, int Limit)
    {
        if (Value < 0 || Value >= Limit)
        {
            if (Value < 0)
            {
                Value += Limit;
            }
            else if (Value >= Limit)
            {
                Value -= Limit;
            }
        }
    }
    public static void Value_Loop(ref float Value, float Limit)
    {
        if (Value < 0 || Value >= Limit)
        {
            if (Value < 0)
            {
                Value += Limit;
            }
            else if (Value >= Limit)
            {
                Value -= Limit;
            }
        }
    }
    public static void Coord(ref int Value_1, ref int Value_2, int Set_1, int Set_2)
    {
        Value_1 = Set_1;
        Value_2 = Set_2;
    }
    /// <summary>
    /// Gives the absolute difference, so (3, 8) and (8, 3) both give 5.
    /// </summary>
    public static void Distance_Value(ref int Distance, int Value_1, int Value_2)
    {
        if (Value_1 > Value_2)
        {
            Distance = Value_1 - Value_2;
        }
        else
        {
            Distance = Value_2 - Value_1;
        }
    }
    /// <summary>
    /// Runs a square test, not a circle: true when both coordinates lie within Range of the center,
    /// bounds included, so (3, 3) is inside (0, 0) with Range 3.
    /// </summary>
    public static bool Position_Inside_Range(Vector2 Position_Check, Vector2 Position_Range, float Range)
    {
        if (Position_Check.x >= Position_Range.x - Range && Position_Check.x <= Position_Range.x + Range && Position_Check.y >= Position_Range.y - Range && Position_Check.y <= Position_Range.y + Range)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Runs a rectangle test with a separate half-extent per axis, bounds included.
    /// </summary>
    public static bool Position_Inside_Range(Vector2 Position_Check, Vector2 Position_Range, Vector2 Radius)
    {
        if (Position_Check.x >= Position_Range.x - Radius.x && Position_Check.x <= Position_Range.x + Radius.x && Position_Check.y >= Position_Range.y - Radius.y && Position_Check.y <= Position_Range.y + Radius.y)
        {
            return true;
        }

        return false;
    }
    public static bool Position_Inside_Range(float Position_Check, float Position_Range, float Radius)
    {
        if (Position_Check >= Position_Range - Radius && Position_Check <= Position_Range + Radius)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Treats Radius_2 as the same half-extent on both axes.
    /// </summary>
    public static bool Rect_Contact_Rect(Vector2 Position_1, Vector2 Radius_1, Vector2 Position_2, float Radius_2)
    {
        if (MyBehaviour.Rect_Contact_Rect(Position_1, Radius_1, Position_2, new Vector2(Radius_2, Radius_2)))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// The Radius values act as half-extents. The first two calls test the corners on rect 1's
    /// right and left edges against rect 2, and the last two test rect 2's corners against rect 1;
    /// the first hit returns true.
    /// </summary>
    public static bool Rect_Contact_Rect(Vector2 Position_1, Vector2 Radius_1, Vector2 Position_2, Vector2 Radius_2)
    {
        if (MyBehaviour.Rect_Contact_Rect_(Position_1.x + Radius_1.x, Position_1, Radius_1, Position_2, Radius_2))
        {
            return true;
        }

        if (MyBehaviour.Rect_Contact_Rect_(Position_1.x - Radius_1.x, Position_1, Radius_1, Position_2, Radius_2))
        {
            return true;
        }

        if (MyBehaviour.Rect_Contact_Rect_(Position_2.x + Radius_2.x, Position_2, Radius_2, Position_1, Radius_1))
        {
            return true;
        }

        if (MyBehaviour.Rect_Contact_Rect_(Position_2.x - Radius_2.x, Position_2, Radius_2, Position_1, Radius_1))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Position_X is one vertical edge of the first rectangle. After checking it against the second
    /// rectangle's x span with MyExtension.Inside_Equal, the method tests that edge's top and
    /// bottom y against the second rectangle's y span, so each call checks two corners.
    /// </summary>
    static bool Rect_Contact_Rect_(float Position_X, Vector2 Position_1, Vector2 Radius_1, Vector2 Position_2, Vector2 Radius_2)
    {
        if (MyExtension.Inside_Equal(Position_X, Position_2.x - Radius_2.x, Position_2.x + Radius_2.x))
        {
            if (MyExtension.Inside_Equal(Position_1.y + Radius_1.y, Position_2.y - Radius_2.y, Position_2.y + Radius_2.y))
            {
                return true;
            }

            if (MyExtension.Inside_Equal(Position_1.y - Radius_1.y, Position_2.y - Radius_2.y, Position_2.y + Radius_2.y))
            {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Zeroes each part that fails its check: a year for which MyExtension.Outside(Year, 0, 9999)
    /// is true, a month failing the same test against 0 to 12, a negative day, or a day past the
    /// month's length. Leap years follow the Gregorian rule, so 2000 allows 29 February and 1900
    /// does not. Month 0 has no day limit.
    /// </summary>
    public static void Date_Check(ref int Year, ref int Month, ref int Day)
    {
        if (MyExtension.Outside(Year, 0, 9999))
        {
            MyBehaviour.Set(ref Year, 0);
        }

        bool leap = false;

        if (((Year % 400 == 0) || (Year % 4 == 0) && (Year % 100 != 0)))
        {
            MyBehaviour.True(ref leap);
        }

        if (MyExtension.Outside(Month, 0, 12))
        {
            MyBehaviour.Set(ref Month, 0);
        }

        if (Day < 0)
        {
            MyBehaviour.Set(ref Day, 0);
        }

        if (Month == 2)
        {
            if ((!leap && (Day > 28)) || (leap && (Day > 29)))
            {
                MyBehaviour.Set(ref Day, 0);
            }
        }
        else if (Month == 1 || Month == 3 || Month == 5 || Month == 7 || Month == 8 || Month == 10 || Month == 12)
        {
            if (Day > 31)
            {
                MyBehaviour.Set(ref Day, 0);
            }
        }
        else if (Month == 2 || Month == 4 || Month == 6 || Month == 9 || Month == 11)
        {
            if (Day > 30)
            {
                MyBehaviour.Set(ref Day, 0);
            }
        }
    }
    public static bool Term_Date_Same(int Prev_Year, int Prev_Month, int Prev_Day, int New_Year, int New_Month, int New_Day)
    {
        if (Prev_Year == New_Year && Prev_Month == New_Month && Prev_Day == New_Day)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Joins the strings with Partition between items and none after the last, so an empty array
    /// gives an empty string. The default separator is the same character as str_Partition.
    /// </summary>
    public static string String_Merge(string[] Strings, string Partition = "¦")
    {
        string String = string.Empty;

        for (int a = 0; a < Strings.Length; a++)
        {
            MyBehaviour.String_Add(ref String, Strings[a]);

            if (a < Strings.Length - 1)
            {
                MyBehaviour.String_Add(ref String, Partition);
            }
        }

        return String;
    }
    public static string String_Merge(List<string> Strings, string Partition = "¦")
    {
        string String = string.Empty;

        for (int a = 0; a < Strings.Count; a++)
        {
            MyBehaviour.String_Add(ref String, Strings[a]);

            if (a < Strings.Count - 1)
            {
                MyBehaviour.String_Add(ref String, Partition);
            }
        }

        return String;
    }
    /// <summary>
    /// Reverses String_Merge for a single-character separator; an empty input yields one empty
    /// element, not an empty array.
    /// </summary>
    public static string[] String_Resolve(string String, char Char = '¦')
    {
        return String.Split(Char);
    }
    /// <summary>
    /// Performs the same split and copies the parts into a new List.
    /// </summary>
    public static List<string> String_Resolve__List(string String, char Char = '¦')
    {
        string[] strings = String.Split(Char);
        List<string> List_ = new List<string>();

        for (int a = 0; a < strings.Length; a++)
        {
            List_.Add(strings[a]);
        }

        return List_;
    }
    public static string Bool__To__String(bool Bool)
    {
        string String = string.Empty;

        if (Bool == true)
        {
            MyBehaviour.Set(ref String, 1.ToString());
        }
        else
        {
            MyBehaviour.Set(ref String, 0.ToString());
        }

        return String;
    }
    /// <summary>
    /// Only the exact text '1' gives true; '0', 'true', an empty string and any other text give
    /// false.
    /// </summary>
    public static bool String__To__Bool(string String)
    {
        if (String == "1")
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Returns 0 for text that does not parse, such as 'abc' or an empty string.
    /// </summary>
    public static int String__To__Int(string String)
    {
        int Int = 0;
        int.TryParse(String, out Int);
        return Int;
    }
    public static float String__To__Float(string String)
    {
        float Float = 0f;
        float.TryParse(String, out Float);
        return Float;
    }
    /// <summary>
    /// Get receives the parsed value, or 0 when parsing fails, because TryParse always writes its
    /// out argument.
    /// </summary>
    public static bool Term_Int_Parse(ref int Get, string Data)
    {
        if (int.TryParse(Data, out Get))
        {
            return true;
        }

        return false;

    }
    /// <summary>
    /// Reads a fixed-width integer from the front of Data and, on success, removes it so the next
    /// read starts after it: Data '0071' with Length 3 gives 7 and leaves '1'. When Data is exactly
    /// Length long, it is parsed but left in place. On failure Data is unchanged and Get becomes 0.
    /// </summary>
    public static bool Term_Int_Parse_Length(ref int Get, ref string Data, int Length)
    {
        if (Data.Length >= Length)
        {
            if (int.TryParse(Data.Substring(0, Length), out Get))
            {
                if (Data.Length > Length)
                {
                    MyBehaviour.String_Crop(ref Data, Length);
                }
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// Takes the first Length characters into Get and removes them from Data. A Data of exactly
    /// Length characters keeps its text, because String_Crop only cuts longer strings.
    /// </summary>
    public static bool Term_String_Get_Length(ref string Get, ref string Data, int Length)
    {
        if (Data.Length >= Length)
        {
            Get = Data.Substring(0, Length);
            MyBehaviour.String_Crop(ref Data, Get.Length);
            return true;
        }

        return false;
    }
    /// <summary>
    /// Reads a direction code written by String_Add_Direction_Parse: direction_Middle maps to
    /// middle, direction_Right to right, and any other number to left. Returns false, leaving
    /// Direction unchanged, when the prefix is not a number.
    /// </summary>
    public static bool Term_Direction_Parse(ref int Direction, ref string Read)
    {
        int Value = 0;

        if (MyBehaviour.Term_Int_Parse_Length(ref Value, ref Read, _StrLength.direction))
        {
            if (Value == MyBehaviour.direction_Middle)
            {
                MyBehaviour.Set(ref Direction, MyBehaviour.middle);
            }
            else if (Value == MyBehaviour.direction_Right)
            {
                MyBehaviour.Set(ref Direction, MyBehaviour.right);
            }
            else
            {
                MyBehaviour.Set(ref Direction, MyBehaviour.left);
            }

            return true;
        }

        return false;
    }
    /// <summary>
    /// off (0) sets false and on (1) sets true. Another number leaves Bool unchanged but still
    /// counts as a successful read, and its text is consumed.
    /// </summary>
    public static bool Term_Bool_Parse(ref bool Bool, ref string Read)
    {
        int Value = 0;

        if (MyBehaviour.Term_Int_Parse_Length(ref Value, ref Read, _StrLength._bool))
        {
            if (Value == MyBehaviour.off)
            {
                MyBehaviour.False(ref Bool);
            }
            else if (Value == MyBehaviour.on)
            {
                MyBehaviour.True(ref Bool);
            }

            return true;
        }

        return false;
    }

    #region --------------------------------------------------------  F I L E _ ▒ _(_▒_['▒▒▒▒▒']▒_)▒_

    public static bool File_Exist(string Path)
    {
        if (File.Exists(Path))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Skips a missing source; File.Move throws if the destination already exists.
    /// </summary>
    public static void File_Move(string Path_1, string Path_2)
    {
        if (File.Exists(Path_1))
        {
            File.Move(Path_1, Path_2);
        }
    }
    /// <summary>
    /// Overwrites an existing destination.
    /// </summary>
    public static void File_Copy(string Path_1, string Path_2)
    {
        if (File.Exists(Path_1))
        {
            File.Copy(Path_1, Path_2, true);
        }
    }
    /// <summary>
    /// Uses Paths[0] as the source and Paths[1] as the destination; a shorter array does nothing,
    /// and extra entries are ignored.
    /// </summary>
    public static void File_Copy(string[] Paths)
    {
        if (Paths.Length >= 2)
        {
            MyBehaviour.File_Copy(Paths[0], Paths[1]);
        }
    }
    public static void File_Delete(string Path)
    {
        if (File.Exists(Path))
        {
            File.Delete(Path);
        }
    }
    /// <summary>
    /// A missing file yields an empty string; text is read as UTF-8.
    /// </summary>
    public static string File_Read_Text(string Path)
    {
        string Data = string.Empty; ;

        if (File.Exists(Path))
        {
            Data = File.ReadAllText(Path, Encoding.UTF8);
        }

        return Data;
    }
    /// <summary>
    /// Has no existence check, so File.ReadAllBytes throws for a missing file.
    /// </summary>
    public static byte[] File_Read_Bytes(string Path)
    {
        return File.ReadAllBytes(Path);
    }
    public static void File_Write_Text(string Path, string Data)
    {
        File.WriteAllText(Path, Data, Encoding.UTF8);
    }
    public static void File_Write_Bytes(string Path, byte[] Data)
    {
        File.WriteAllBytes(Path, Data);
    }
    /// <summary>
    /// Deletes any existing file first, then writes the texture's PNG encoding.
    /// </summary>
    public static void File_Write_PNG(string Path, Texture2D Tex)
    {
        MyBehaviour.File_Delete(Path);
        byte[] data = Tex.EncodeToPNG();
        File.WriteAllBytes(Path, data);
    }

    #endregion -------------------------------------------------------- F I L E _ ▒ _(_▒_['▒▒▒▒▒']▒_)▒_

    #region -------------------------------------------------------- D I R E C T O R Y _ ▒ _(_▒_['▒▒▒▒▒']▒_)▒_

    public static bool Directory_Exist(string Path)
    {
        return Directory.Exists(Path);
    }
    /// <summary>
    /// Directory.CreateDirectory also creates any missing parent folders.
    /// </summary>
    public static void Directory_Create(string Path)
    {
        if (!Directory.Exists(Path))
        {
            Directory.CreateDirectory(Path);
        }
    }
    public static void Directory_Create_Array(string[] Paths)
    {
        for (int a = 0; a < Paths.Length; a++)
        {
            MyBehaviour.Directory_Create(Paths[a]);
        }
    }
    /// <summary>
    /// Deletes recursively, removing the folder and everything in it.
    /// </summary>
    public static void Directory_Delete(string Path)
    {
        if (Directory.Exists(Path))
        {
            Directory.Delete(Path, true);
        }
    }

    #endregion -------------------------------------------------------- D I R E C T O R Y _ ▒ _(_▒_['▒▒▒▒▒']▒_)▒_


    /// <summary>
    /// True only on Android and iOS players; the editor reports its own platform, so this is false
    /// there.
    /// </summary>
    public static bool Term_Platform_Mobile()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return true;
        }

        return false;
    }
    public static bool Term_Platform_iOS()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return true;
        }

        return false;
    }
    public static bool Term_Platform_Android()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Covers Simplified and Traditional Chinese only; unlike Term_Language_Chinese, it leaves out
    /// the Hong Kong id.
    /// </summary>
    public static bool Term_Voice_Chinese()
    {
        if (Global.setting.language == _Language.type.chinese_Simplified.id)
        {
            return true;
        }

        if (Global.setting.language == _Language.type.chinese_Traditional.id)
        {
            return true;
        }

        return false;
    }
    public static bool Term_Voice_English()
    {
        if (Global.setting.language == _Language.type.english.id)
        {
            return true;
        }

        return false;
    }
    public static bool Term_Voice_Japanese()
    {
        if (Global.setting.language == _Language.type.japanese__Kanji.id || Global.setting.language == _Language.type.japanese__Hiragana.id)
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Only mobile platforms change the target frame rate: FPS_Stop sets 1, FPS_Slow 30 and
    /// FPS_Fast 60, and other platforms keep theirs.
    /// </summary>
    public static void FPS_Stop()
    {
        if (MyBehaviour.Term_Platform_Mobile() == true)
        {
            Application.targetFrameRate = 1;
        }
    }
    public static void FPS_Slow()
    {
        if (MyBehaviour.Term_Platform_Mobile() == true)
        {
            Application.targetFrameRate = 30;
        }
    }
    public static void FPS_Fast()
    {
        if (MyBehaviour.Term_Platform_Mobile() == true)
        {
            Application.targetFrameRate = 60;
        }
    }
    /// <summary>
    /// Reads the file with no existence check; the 1×1 RGB24 texture is a placeholder that
    /// LoadImage resizes to the decoded image.
    /// </summary>
    public static void Texture_Load_File(ref Texture2D _Texture, string Path)
    {
        byte[] bytes = System.IO.File.ReadAllBytes(Path);
        _Texture = new Texture2D(1, 1, TextureFormat.RGB24, false);
        _Texture.LoadImage(bytes);
    }
    #region candy
    /// <summary>
    /// Joins the two texts around Number with single spaces: ('Get', 3, 'candies') gives 'Get 3
    /// candies'.
    /// </summary>
    public static void Text_Get_Candy(ref string Text, string Text_Get_1, int Number, string Text_Get_2)
    {
        Text = Text_Get_1 + " " + Number.ToString() + " " + Text_Get_2;
    }

    #endregion

    /// <summary>
    /// Scales Volume by the global sound setting passed through MyExtension.Vol, then plays the
    /// source.
    /// </summary>
    public static void Sound_Play(AudioSource Audio, float Volume = 1f)
    {
        Audio.volume = MyExtension.Vol(Global.setting.sound.volume.sound) * Volume;
        Audio.Play();
    }

    #endregion BASIC

    #region  Static  C l a s s  _  V a r i a b l e

    public static int display_Offset_Standard = 3;
    /// <summary>
    /// bitmap and dynamic are the slot indices inside each two-entry pair built by Language_Combine
    /// and read by the Language_* helpers.
    /// </summary>
    public static int bitmap = 0;
    public static int dynamic = 1;
    # endregion Static  C l a s s  _  V a r i a b l e

    #region   str  V a r i a b l e
    /// <summary>
    /// Bracketed keys such as these can be swapped for their values in a text with String_Replace.
    /// </summary>
    public static string str_Key_Player_Name = "[Player_Name]";
    public static string str_Key_Number = "[Number]";
    public static string str_Number = "_Number";
    public static string str_UI = "UI";
    public static string str_Txt = ".txt";
    public static string str_Png = ".png";
    public static string str_Spacebar = " ";
    public static string str_Spacebar_Double = "  ";
    public static string str_Tab = "\t";
    public static string str_Comma = ",";
    public static char chr_Comma = ',';
    public static string str_Colon = ":";
    public static char chr_Colon = ':';
    public static string str_Semicolon = ";";
    public static char chr_Semicolon = ';';
    public static string str_Dot = ".";
    public static char chr_Dot = '.';
    /// <summary>
    /// str_Underline is the separator that Sprite_Refresh places between a sprite's base name and
    /// its step number.
    /// </summary>
    public static string str_Underline = "_";
    public static char chr_Underline = '_';
    public static string str_Underline_Double = "__";
    public static string str_Symbol_Slash = "/";
    public static char chr_Symbol_Slash = '/';
    public static string str_Hash = "#";
    /// <summary>
    /// str_Star, str_Partition and str_Newline are the characters String_Special_Character_Remove
    /// strips; str_Partition matches the default separator of String_Merge and String_Resolve.
    /// </summary>
    public static string str_Star = "¤";
    public static char chr_Star = '¤';
    public static string str_Interval = "|";
    public static char chr_Interval = '|';
    public static string str_Partition = "¦";
    public static char chr_Partition = '¦';
    public static string str_Newline = "\n";
    /// <summary>
    /// Carriage return plus line feed, as opposed to the bare line feed in str_Newline.
    /// </summary>
    public static string str_Newline_Txt = "\r\n";
    /// <summary>
    /// Closes a color tag in NGUI label text.
    /// </summary>
    public static string str_BBCode_End = "[-]";
    public static string str_Tile = "Tile";
    /// <summary>
    /// Fragments with a leading underscore can be appended directly to a base name, in the same
    /// style as the step suffix Sprite_Refresh builds.
    /// </summary>
    public static string str_Single = "_Single";
    public static string str_Middle = "_Middle";
    public static string str_Top = "_Top";
    public static string str_Bottom = "_Bottom";
    public static string str_Up = "_Up";
    public static string str_Down = "_Down";
    public static string str_Left = "_Left";
    public static string str_Right = "_Right";
    public static string str_Start = "_Start";
    public static string str_End = "_End";
    public static string str_Plane = "_Plane";
    public static string str_Slope = "_Slope";
    public static string str_Stair = "_Stair";
    public static string str_Corner = "_Corner";
    public static string str_Space = "_Space";
    public static string str_Joint = "_Joint";
    public static string str_Base = "_Base";
    public static string str_Horizontal = "_Horizontal";
    public static string str_Vertical = "_Vertical";
    public static string str_Layer = "_Layer";
    public static string str_Step = "_Step";
    public static string str_Turn = "_Turn";
    public static string str_Small = "_Small";
    public static string str_Large = "_Large";
    public static string str_Double = "_Double";
    public static string str_Circle = "_Circle";
    public static string str_Square = "_Square";
    public static string str_Line = "_Line";
    public static string str_Stripe = "_Stripe";
    public static string str_Switch = "_Switch";
    public static string str_Add = "_Add";
    public static string str_Subtract = "_Subtract";
    public static string str_Shell = "_Shell";
    public static string str_Board = "_Board";
    public static string str_Border = "_Border";
    public static string str_Transparent = "_Transparent";
    public static string str_Pendulum = "_Pendulum";
    public static string str_Quilt = "_Quilt";
    public static string str_Graphic = "_Graphic";
    public static string str_Clothes = "_Clothes";
    public static string str_Door = "_Door";
    public static string str_Disk = "_Disk";
    public static string str_Fire = "_Fire";
    public static string str_Handle = "_Handle";
    public static string str_Glass = "_Glass";
    public static string str_Full = "_Full";
    public static string str_Rope = "_Rope";
    public static string str_Furcal = "_Furcal";
    public static string str_Solid = "_Solid";
    public static string str_Platform = "_Platform";
    public static string str_Soul = "_Soul";
    public static string str_Forest = "_Forest";
    public static string str_1x = "_1x";
    public static string str_2x = "_2x";
    public static string str_3x = "_3x";
    public static string str_4x = "_4x";
    public static string str_Color = "_Color";
    public static string str_White = "_White";
    public static string str_Grey = "_Grey";
    public static string str_Black = "_Black";
    public static string str_Red = "_Red";
    public static string str_Orange = "_Orange";
    public static string str_Yellow = "_Yellow";
    public static string str_Green = "_Green";
    public static string str_Greenblue = "_Greenblue";
    public static string str_Blue = "_Blue";
    public static string str_Purple = "_Purple";
    public static string str_Pink = "_Pink";
    public static string str_Brown = "_Brown";
    public static string str_Skin = "_Skin";
    public static string str_Golden = "_Golden";
    public static string str_Silver = "_Silver";
    public static string str_Copper = "_Copper";
    public static string str_Light = "_Light";
    public static string str_Dark = "_Dark";
    public static string str_Wood = "_Wood";
    public static string str_A = "_A";
    public static string str_B = "_B";
    public static string str_C = "_C";
    public static string str_D = "_D";
    public static string str_E = "_E";
    public static string str_F = "_F";
    public static string str_Close = "_Close";
    public static string str_Open = "_Open";
    public static string str_Static = "_Static";
    public static string str_Dynamic = "_Dynamic";
    public static string str_On = "_On";
    public static string str_Off = "_Off";
    public static string str_Player = "Player";
    public static string str_Dressing = "Dressing";
    public static string str_Upper = "_Upper";
    public static string str_Lower = "_Lower";
    public static string str_Face = "_Face";
    public static string str_Eyes = "_Eyes";
    public static string str_Parts = "_Parts";
    public static string str_Brow = "_Brow";
    public static string str_Nose = "_Nose";
    public static string str_Beard = "_Beard";
    public static string str_Mouth = "_Mouth";
    public static string str_Head = "_Head";
    public static string str_Hair = "_Hair";
    public static string str_Hat = "_Hat";
    public static string str_No_Neck = "_No_Neck";
    public static string str_Neck = "_Neck";
    public static string str_Body = "_Body";
    public static string str_Costume = "_Costume";
    public static string str_Arm = "_Arm";
    public static string str_Hand = "_Hand";
    public static string str_Leg = "_Leg";
    public static string str_Foot = "_Foot";
    public static string str_Tail = "_Tail";
    public static string str_Handheld = "_Handheld";
    public static string str_Plus = "_Plus";
    public static string str_Standard = "_Standard";
    public static string str_Long = "_Long";
    public static string str_Side = "_Side";
    public static string str_Back = "_Back";
    public static string str_Front = "_Front";
    public static string str_Slim = "_Slim";
    public static string str_Bald = "_Bald";
    public static string str_Plump = "_Plump";
    public static string str_Idle = "_Idle";
    public static string str_Stun = "_Stun";
    public static string str_Pick_Up = "_Pick_Up";
    public static string str_Squat = "_Squat";
    public static string str_Ready = "_Ready";
    public static string str_Carry = "_Carry";
    public static string str_Walk = "_Walk";
    public static string str_Run = "_Run";
    public static string str_Dash = "_Dash";
    public static string str_Brake = "_Brake";
    public static string str_Slide = "_Slide";
    public static string str_Climb = "_Climb";
    public static string str_Jump = "_Jump";
    public static string str_Fly = "_Fly";
    public static string str_Stretch_Front = "_Stretch_Front";
    public static string str_Press_Down_Hip = "_Press_Down_Hip";
    public static string str_Tumble = "_Tumble";
    public static string str_Swim = "_Swim";
    public static string str_Water = "_Water";
    public static string str_Action = "_Action";
    public static string str_Fart = "_Fart";
    public static string str_Stand = "_Stand";
    public static string str_Slant = "_Slant";
    public static string str_Drink = "_Drink";
    public static string str_Clink = "_Clink";
    public static string str_Kiss = "_Kiss";
    public static string str_Give = "_Give";
    public static string str_Sneeze = "_Sneeze";
    public static string str_Sweep = "_Sweep";
    public static string str_Watering = "_Watering";
    public static string str_Blow_Bubble = "_Blow_Bubble";
    public static string str_Slash = "_Slash";
    public static string str_Gun = "_Gun";
    public static string str_Shoot = "_Shoot";
    public static string str_Throw = "_Throw";
    public static string str_Charge = "_Charge";
    public static string str_Sit = "_Sit";
    public static string str_Kneel = "_Kneel";
    public static string str_Kowtow = "_Kowtow";
    public static string str_Uplift = "_Uplift";
    public static string str_Sleep = "_Sleep";
    public static string str_Defecate = "_Defecate";
    public static string str_Tissue = "_Tissue";
    public static string str_Brush = "_Brush";
    public static string str_Drop = "_Drop";
    public static string str_Swing = "_Swing";
    public static string str_Piano = "_Piano";
    public static string str_Drum_Kit = "_Drum_Kit";
    public static string str_Temple_Block = "_Temple_Block";
    public static string str_Taiko = "_Taiko";
    public static string str_Hit = "_Hit";
    public static string str_Dong = "_Dong";
    public static string str_Ka = "_Ka";
    public static string str_Tourist_Train = "_Tourist_Train";
    public static string str_Eat = "_Eat";
    public static string str_Flounder = "_Flounder";
    public static string str_Change_Direction = "_Change_Direction";
    public static string str_Perk = "_Perk";
    public static string str_Observe = "_Observe";
    public static string str_Shrink = "_Shrink";
    public static string str_Turn_Over = "_Turn_Over";
    public static string str_Grounded = "_Grounded";
    public static string str_Claw = "_Claw";
    public static string str_Inside = "_Inside";
    public static string str_Outside = "_Outside";

    #endregion    str V a r i a b l e
}
