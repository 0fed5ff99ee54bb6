/*
 * Groups a large number of named public int fields into a tree of nested classes inside the _Tile
 * component, sorted by category, color, glyph, size, layer and interaction. Nothing here has
 * methods, and nothing in this file reads or writes a value, so every leaf int starts at 0. Each
 * level creates its child holders in field initializers. Building a holder therefore allocates its
 * whole subtree at once, and a path such as cube.size_3.blue_A._4 cannot hit null unless some
 * field is later reassigned. Many sibling classes have identical fields but are distinct types, so
 * one method cannot accept several of them without reflection.
 */
using UnityEngine;

public partial class _Tile : MonoBehaviour
{
    public partial class Id
    {
        public partial class Digital
        {
            /// <summary>
            /// None of these nested classes carries [System.Serializable], so Unity's serializer
            /// does not store or show their int values in the Inspector. They keep whatever code
            /// assigns, or 0. The two disk sizes below are separate types with differently named
            /// members, so a color cannot be reached the same way on both.
            /// </summary>
            public class Flappy_Disk
            {
                /// <summary>
                /// Created together with Flappy_Disk, so inch_35 and inch_525 are non-null right
                /// after construction, and all 16 of their ints read 0.
                /// </summary>
                public Inch_35 inch_35 = new Inch_35();
                public Inch_525 inch_525 = new Inch_525();
                /// <summary>
                /// Eight ints. Six color names carry an _A or _B suffix here, while Inch_525 uses
                /// the bare names, so inch_35.orange_B has no counterpart named orange_B on
                /// inch_525.
                /// </summary>
                public class Inch_35
                {
                    public int black;
                    public int red;
                    public int orange_B;
                    public int green_B;
                    public int blue_B;
                    public int purple_A;
                    public int pink_A;
                    public int brown_B;
                }
                /// <summary>
                /// Same eight colors as Inch_35 but without suffixes. Code that picks a field by
                /// color name needs a separate case for each size.
                /// </summary>
                public class Inch_525
                {
                    public int black;
                    public int red;
                    public int orange;
                    public int green;
                    public int blue;
                    public int purple;
                    public int pink;
                    public int brown;
                }
            }
        }
        /// <summary>
        /// Holds seven child objects, each built with the Other instance. The classes below each
        /// carry between one and four ints.
        /// </summary>
        public class Other
        {
            public Sand_Clock sand_Clock = new Sand_Clock();
            public Life_Buoy life_Buoy = new Life_Buoy();
            public Helm helm = new Helm();
            public Anchor anchor = new Anchor();
            public Cross cross = new Cross();
            public Barber_Roller barber_Roller = new Barber_Roller();
            /// <summary>
            /// This hide field's type is Other.Hide, which contains its own nested Barber_Roller.
            /// That type is distinct from the Barber_Roller declared directly in Other.
            /// </summary>
            public Hide hide = new Hide();
            /// <summary>
            /// Four ints that mix suffixed and bare color names (orange_B, green_A, blue_A, pink).
            /// </summary>
            public class Sand_Clock
            {
                public int orange_B;
                public int green_A;
                public int blue_A;
                public int pink;
            }
            /// <summary>
            /// Two numbered variants, _1 and _2. The leading underscore is required because a C#
            /// identifier cannot start with a digit.
            /// </summary>
            public class Life_Buoy
            {
                public int _1;
                public int _2;
            }
            public class Helm
            {
                public int brown_B;
                public int black;
            }
            public class Anchor
            {
                public int black;
            }
            public class Cross
            {
                public int white;
                public int brown_B;
            }
            /// <summary>
            /// Carries only right. The matching left field lives in Other.Hide.Barber_Roller, so
            /// both sides are reached by different paths: barber_Roller.right and
            /// hide.barber_Roller.left.
            /// </summary>
            public class Barber_Roller
            {
                public int right;
            }
            public class Hide
            {
                /// <summary>
                /// Inside Hide, the name Barber_Roller resolves to the nested Hide.Barber_Roller
                /// because C# searches the innermost enclosing type first. This field therefore has
                /// left and no right.
                /// </summary>
                public Barber_Roller barber_Roller = new Barber_Roller();
                public class Barber_Roller
                {
                    public int left;
                }
            }
        }
        /// <summary>
        /// Three flat ints with no child objects. Nothing in this file connects this class to the
        /// tourist_Train int on Interact.
        /// </summary>
        public class Tourist_Train
        {
            public int station;
            public int track;
            public int stop;
        }
        /// <summary>
        /// Its only child, portal_Door, is created with each Special instance.
        /// </summary>
        public class Special
        {
            public Portal_Door portal_Door = new Portal_Door();
            public class Portal_Door
            {
                public int blue;
                public int green;
            }
        }
        /// <summary>
        /// Two subtrees: _block with solid and platform color sets, and cube with four sizes of
        /// shaded colors.
        /// </summary>
        public class Block
        {
            /// <summary>
            /// C# forbids a nested type from sharing its enclosing type's name, which is why the
            /// nested class is _Block and not Block.
            /// </summary>
            public _Block _block = new _Block();
            public Cube cube = new Cube();
            public class _Block
            {
                public Solid solid = new Solid();
                public Platform platform = new Platform();
                /// <summary>
                /// Sixteen ints. The set differs from Platform: Solid has greenblue, purple_B and
                /// brown_A, while Platform has purple_A. Copying values by field name between the
                /// two has to skip those names.
                /// </summary>
                public class Solid
                {
                    public int red;
                    public int orange_A;
                    public int orange_B;
                    public int yellow;
                    public int green_A;
                    public int green_B;
                    public int greenblue;
                    public int blue_A;
                    public int blue_B;
                    public int purple_B;
                    public int pink_B;
                    public int brown_A;
                    public int brown_B;
                    public int black;
                    public int grey;
                    public int white;
                }
                /// <summary>
                /// Fourteen ints. It lacks greenblue, purple_B and brown_A, and it uses purple_A
                /// where Solid uses purple_B.
                /// </summary>
                public class Platform
                {
                    public int red;
                    public int orange_A;
                    public int orange_B;
                    public int yellow;
                    public int green_A;
                    public int green_B;
                    public int blue_A;
                    public int blue_B;
                    public int purple_A;
                    public int pink_B;
                    public int brown_B;
                    public int black;
                    public int grey;
                    public int white;
                }
            }
            /// <summary>
            /// All four sizes share the type _Cube_Color. Unlike most siblings in this file, they
            /// can be put in one array, for example new[] { size_1, size_2, size_3, size_4 }, and
            /// handled by one loop.
            /// </summary>
            public class Cube
            {
                /// <summary>
                /// Each size builds a _Cube_Color, and each of those builds 16 _Cube objects. One
                /// Cube therefore allocates 4 × 16 = 64 _Cube instances holding 64 × 3 = 192 ints,
                /// plus 4 × 2 = 8 for white and black, or 200 ints in all.
                /// </summary>
                public _Cube_Color size_1 = new _Cube_Color();
                public _Cube_Color size_2 = new _Cube_Color();
                public _Cube_Color size_3 = new _Cube_Color();
                public _Cube_Color size_4 = new _Cube_Color();
            }
            /// <summary>
            /// Sixteen shaded colors, each a _Cube with three variants, plus two unshaded ones.
            /// </summary>
            public class _Cube_Color
            {
                public _Cube red = new _Cube();
                public _Cube orange_A = new _Cube();
                public _Cube orange_B = new _Cube();
                public _Cube yellow = new _Cube();
                public _Cube green_A = new _Cube();
                public _Cube green_B = new _Cube();
                public _Cube greenblue = new _Cube();
                public _Cube blue_A = new _Cube();
                public _Cube blue_B = new _Cube();
                public _Cube purple_A = new _Cube();
                public _Cube purple_B = new _Cube();
                public _Cube pink_A = new _Cube();
                public _Cube pink_B = new _Cube();
                public _Cube brown_A = new _Cube();
                public _Cube brown_B = new _Cube();
                public _Cube grey = new _Cube();
                /// <summary>
                /// white and black are plain ints, not _Cube. A path like size_2.white stops here,
                /// while size_2.red needs one more step (._2, ._3 or ._4).
                /// </summary>
                public int white;
                public int black;
            }
            /// <summary>
            /// Variants are numbered _2 to _4 with no _1. A variant number n maps to field _n only
            /// for n from 2 to 4.
            /// </summary>
            public class _Cube
            {
                public int _2;
                public int _3;
                public int _4;
            }
        }
        /// <summary>
        /// Two roots: square, a single full color set, and polygon, which holds the shape variants.
        /// Every leaf set has the type Color_.
        /// </summary>
        public class m_Color
        {
            public Color_ square = new Color_();
            public Polygon polygon = new Polygon();
            /// <summary>
            /// Nine Color_ sets live under Polygon: circle, a and c for three shapes, and b and d
            /// for the same shapes under hide. Together with square that makes 10 Color_ objects
            /// per m_Color.
            /// </summary>
            public class Polygon
            {
                public Triangle triangle = new Triangle();
                public Color_ circle = new Color_();
                public Circle_Quarter circle_Quarter = new Circle_Quarter();
                public Rounded_Corner rounded_Corner = new Rounded_Corner();
                /// <summary>
                /// The b and d variants sit in Hide, apart from the a and c variants here, so all
                /// four letters of one shape are reached by two different paths.
                /// </summary>
                public Hide hide = new Hide();
                /// <summary>
                /// Holds variants a and c. Because of name shadowing, the Triangle inside Hide is a
                /// different type with b and d.
                /// </summary>
                public class Triangle
                {
                    public Color_ a = new Color_();
                    public Color_ c = new Color_();
                }
                public class Circle_Quarter
                {
                    public Color_ a = new Color_();
                    public Color_ c = new Color_();
                }
                public class Rounded_Corner
                {
                    public Color_ a = new Color_();
                    public Color_ c = new Color_();
                }
                /// <summary>
                /// Its three classes reuse the names Triangle, Circle_Quarter and Rounded_Corner
                /// but declare b and d instead of a and c.
                /// </summary>
                public class Hide
                {
                    /// <summary>
                    /// Inside Hide, Triangle resolves to Hide.Triangle, not Polygon.Triangle,
                    /// because the innermost declaration wins. The same holds for the next two
                    /// fields, so hide.triangle.a does not compile.
                    /// </summary>
                    public Triangle triangle = new Triangle();
                    public Circle_Quarter circle_Quarter = new Circle_Quarter();
                    public Rounded_Corner rounded_Corner = new Rounded_Corner();
                    public class Triangle
                    {
                        public Color_ b = new Color_();
                        public Color_ d = new Color_();
                    }
                    public class Circle_Quarter
                    {
                        public Color_ b = new Color_();
                        public Color_ d = new Color_();
                    }
                    public class Rounded_Corner
                    {
                        public Color_ b = new Color_();
                        public Color_ d = new Color_();
                    }
                }
            }
            /// <summary>
            /// Per set: 15 Color__ objects of 5 ints each (75 ints), plus 3 in Grey, 3 in Light,
            /// and white, black and skin, for 84 ints. With 10 sets, one m_Color holds 840 ints.
            /// </summary>
            public class Color_
            {
                public Grey grey = new Grey();
                public Light light = new Light();
                public Color__ red = new Color__();
                public Color__ orange_A = new Color__();
                public Color__ orange_B = new Color__();
                public Color__ yellow = new Color__();
                public Color__ green_A = new Color__();
                public Color__ green_B = new Color__();
                public Color__ greenblue = new Color__();
                public Color__ blue_A = new Color__();
                public Color__ blue_B = new Color__();
                public Color__ purple_A = new Color__();
                public Color__ purple_B = new Color__();
                public Color__ pink_A = new Color__();
                public Color__ pink_B = new Color__();
                public Color__ brown_A = new Color__();
                public Color__ brown_B = new Color__();
                /// <summary>
                /// These three have a single value, while each color above has five numbered shades
                /// in Color__.
                /// </summary>
                public int white;
                public int black;
                public int skin;
                /// <summary>
                /// Grey starts at _2 with no _1, like _Cube, so shade numbers 2 to 4 map directly
                /// to the field names.
                /// </summary>
                public class Grey
                {
                    public int _2;
                    public int _3;
                    public int _4;
                }
                /// <summary>
                /// Three separate colors, each one int, with no shade levels.
                /// </summary>
                public class Light
                {
                    public int green;
                    public int blue;
                    public int purple;
                }
            }
            /// <summary>
            /// Five shades, _1 to _5. The trailing underscores tell this type apart from the
            /// enclosing set type Color_.
            /// </summary>
            public class Color__
            {
                public int _1;
                public int _2;
                public int _3;
                public int _4;
                public int _5;
            }
        }
        /// <summary>
        /// Four groups built with each Text instance. The number, english and japanese groups each
        /// split into black and white.
        /// </summary>
        public class Text
        {
            public Number number = new Number();
            public English english = new English();
            public Japanese japanese = new Japanese();
            /// <summary>
            /// string is a C# keyword, so the field is _string and its class _String.
            /// </summary>
            public _String _string = new _String();
            /// <summary>
            /// Black and White declare identical nested classes, but as separate types.
            /// black.arabic and white.arabic cannot be assigned to each other or passed to one
            /// typed method.
            /// </summary>
            public class Number
            {
                public Black black = new Black();
                public White white = new White();
                public class Black
                {
                    public Arabic arabic = new Arabic();
                    public Roman roman = new Roman();
                    public Chinese chinese = new Chinese();
                    /// <summary>
                    /// Ten ints running _1 to _9 and then _0, so _0 comes last in declaration
                    /// order. Code that walks fields by reflection in order sees 1 to 9 before 0.
                    /// </summary>
                    public class Arabic
                    {
                        public int _1;
                        public int _2;
                        public int _3;
                        public int _4;
                        public int _5;
                        public int _6;
                        public int _7;
                        public int _8;
                        public int _9;
                        public int _0;
                    }
                    /// <summary>
                    /// Ten ints from _1 to _10, with no _0. This differs from Arabic, so a digit
                    /// index 0 has no Roman field.
                    /// </summary>
                    public class Roman
                    {
                        public int _1;
                        public int _2;
                        public int _3;
                        public int _4;
                        public int _5;
                        public int _6;
                        public int _7;
                        public int _8;
                        public int _9;
                        public int _10;
                    }
                    /// <summary>
                    /// Same field set as Roman: _1 to _10, with no _0.
                    /// </summary>
                    public class Chinese
                    {
                        public int _1;
                        public int _2;
                        public int _3;
                        public int _4;
                        public int _5;
                        public int _6;
                        public int _7;
                        public int _8;
                        public int _9;
                        public int _10;
                    }
                }
                public class White
                {
                    public Arabic arabic = new Arabic();
                    public Roman roman = new Roman();
                    public Chinese chinese = new Chinese();
                    /// <summary>
                    /// Mirrors Black.Arabic field for field, with _0 declared last.
                    /// </summary>
                    public class Arabic
                    {
                        public int _1;
                        public int _2;
                        public int _3;
                        public int _4;
                        public int _5;
                        public int _6;
                        public int _7;
                        public int _8;
                        public int _9;
                        public int _0;
                    }
                    public class Roman
                    {
                        public int _1;
                        public int _2;
                        public int _3;
                        public int _4;
                        public int _5;
                        public int _6;
                        public int _7;
                        public int _8;
                        public int _9;
                        public int _10;
                    }
                    public class Chinese
                    {
                        public int _1;
                        public int _2;
                        public int _3;
                        public int _4;
                        public int _5;
                        public int _6;
                        public int _7;
                        public int _8;
                        public int _9;
                        public int _10;
                    }
                }
            }
            /// <summary>
            /// Two colors, each split into capital and small, for 4 × 26 = 104 ints.
            /// </summary>
            public class English
            {
                public Black black = new Black();
                public White white = new White();
                public class Black
                {
                    public Capital capital = new Capital();
                    public Small small = new Small();
                    /// <summary>
                    /// Twenty-six ints named a to z. The same names repeat in Small, and only the
                    /// enclosing class tells case apart.
                    /// </summary>
                    public class Capital
                    {
                        public int a;
                        public int b;
                        public int c;
                        public int d;
                        public int e;
                        public int f;
                        public int g;
                        public int h;
                        public int i;
                        public int j;
                        public int k;
                        public int l;
                        public int m;
                        public int n;
                        public int o;
                        public int p;
                        public int q;
                        public int r;
                        public int s;
                        public int t;
                        public int u;
                        public int v;
                        public int w;
                        public int x;
                        public int y;
                        public int z;
                    }
                    /// <summary>
                    /// The same 26 names as Capital in the same order, but a distinct type.
                    /// </summary>
                    public class Small
                    {
                        public int a;
                        public int b;
                        public int c;
                        public int d;
                        public int e;
                        public int f;
                        public int g;
                        public int h;
                        public int i;
                        public int j;
                        public int k;
                        public int l;
                        public int m;
                        public int n;
                        public int o;
                        public int p;
                        public int q;
                        public int r;
                        public int s;
                        public int t;
                        public int u;
                        public int v;
                        public int w;
                        public int x;
                        public int y;
                        public int z;
                    }
                }
                /// <summary>
                /// Repeats Black's layout under separate types, so white.capital.a and
                /// black.capital.a are unrelated fields.
                /// </summary>
                public class White
                {
                    public Capital capital = new Capital();
                    public Small small = new Small();
                    public class Capital
                    {
                        public int a;
                        public int b;
                        public int c;
                        public int d;
                        public int e;
                        public int f;
                        public int g;
                        public int h;
                        public int i;
                        public int j;
                        public int k;
                        public int l;
                        public int m;
                        public int n;
                        public int o;
                        public int p;
                        public int q;
                        public int r;
                        public int s;
                        public int t;
                        public int u;
                        public int v;
                        public int w;
                        public int x;
                        public int y;
                        public int z;
                    }
                    public class Small
                    {
                        public int a;
                        public int b;
                        public int c;
                        public int d;
                        public int e;
                        public int f;
                        public int g;
                        public int h;
                        public int i;
                        public int j;
                        public int k;
                        public int l;
                        public int m;
                        public int n;
                        public int o;
                        public int p;
                        public int q;
                        public int r;
                        public int s;
                        public int t;
                        public int u;
                        public int v;
                        public int w;
                        public int x;
                        public int y;
                        public int z;
                    }
                }
            }
            /// <summary>
            /// Black and White each hold hiragana and katakana sets with the same 73 field names,
            /// for 292 ints in total.
            /// </summary>
            public class Japanese
            {
                public Black black = new Black();
                public White white = new White();
                public class Black
                {
                    public Hiragana hiragana = new Hiragana();
                    public Katakana katakana = new Katakana();
                    /// <summary>
                    /// The 73 fields: 65 in five-entry rows (the vowels, then rows for k, s, t, n,
                    /// h, m, r, g, z, d, b and p), plus ya, yu, yo, wa, n, and the three small-y
                    /// entries lya, lyu and lyo.
                    /// </summary>
                    public class Hiragana
                    {
                        public int a;
                        public int i;
                        public int u;
                        public int e;
                        public int o;
                        public int ka;
                        public int ki;
                        public int ku;
                        public int ke;
                        public int ko;
                        public int sa;
                        public int si;
                        public int su;
                        public int se;
                        public int so;
                        public int ta;
                        public int chi;
                        public int tsu;
                        public int te;
                        public int to;
                        public int na;
                        public int ni;
                        public int nu;
                        public int ne;
                        public int no;
                        public int ha;
                        public int hi;
                        public int hu;
                        public int he;
                        public int ho;
                        public int ma;
                        public int mi;
                        public int mu;
                        public int me;
                        public int mo;
                        public int ya;
                        public int yu;
                        public int yo;
                        public int ra;
                        public int ri;
                        public int ru;
                        public int re;
                        public int ro;
                        public int wa;
                        /// <summary>
                        /// Single n, declared after wa and before the voiced rows that start at ga.
                        /// </summary>
                        public int n;
                        public int ga;
                        public int gi;
                        public int gu;
                        public int ge;
                        public int go;
                        public int za;
                        public int zi;
                        public int zu;
                        public int ze;
                        public int zo;
                        public int da;
                        public int di;
                        public int du;
                        public int de;
                        /// <summary>
                        /// do is a C# keyword, so this entry is named do_. Code that builds field
                        /// names from syllables must add the underscore here.
                        /// </summary>
                        public int do_;
                        public int ba;
                        public int bi;
                        public int bu;
                        public int be;
                        public int bo;
                        public int pa;
                        public int pi;
                        public int pu;
                        public int pe;
                        public int po;
                        /// <summary>
                        /// The last three fields have an l prefix, which sets them apart from ya,
                        /// yu and yo above.
                        /// </summary>
                        public int lya;
                        public int lyu;
                        public int lyo;
                    }
                    /// <summary>
                    /// Same 73 names in the same order as Hiragana, so code can map between the two
                    /// by field name.
                    /// </summary>
                    public class Katakana
                    {
                        public int a;
                        public int i;
                        public int u;
                        public int e;
                        public int o;
                        public int ka;
                        public int ki;
                        public int ku;
                        public int ke;
                        public int ko;
                        public int sa;
                        public int si;
                        public int su;
                        public int se;
                        public int so;
                        public int ta;
                        public int chi;
                        public int tsu;
                        public int te;
                        public int to;
                        public int na;
                        public int ni;
                        public int nu;
                        public int ne;
                        public int no;
                        public int ha;
                        public int hi;
                        public int hu;
                        public int he;
                        public int ho;
                        public int ma;
                        public int mi;
                        public int mu;
                        public int me;
                        public int mo;
                        public int ya;
                        public int yu;
                        public int yo;
                        public int ra;
                        public int ri;
                        public int ru;
                        public int re;
                        public int ro;
                        public int wa;
                        public int n;
                        public int ga;
                        public int gi;
                        public int gu;
                        public int ge;
                        public int go;
                        public int za;
                        public int zi;
                        public int zu;
                        public int ze;
                        public int zo;
                        public int da;
                        public int di;
                        public int du;
                        public int de;
                        /// <summary>
                        /// Named do_ for the same keyword reason as in Hiragana.
                        /// </summary>
                        public int do_;
                        public int ba;
                        public int bi;
                        public int bu;
                        public int be;
                        public int bo;
                        public int pa;
                        public int pi;
                        public int pu;
                        public int pe;
                        public int po;
                        public int lya;
                        public int lyu;
                        public int lyo;
                    }
                }
                /// <summary>
                /// Repeats Black's two 73-field sets under new types.
                /// </summary>
                public class White
                {
                    public Hiragana hiragana = new Hiragana();
                    public Katakana katakana = new Katakana();
                    public class Hiragana
                    {
                        public int a;
                        public int i;
                        public int u;
                        public int e;
                        public int o;
                        public int ka;
                        public int ki;
                        public int ku;
                        public int ke;
                        public int ko;
                        public int sa;
                        public int si;
                        public int su;
                        public int se;
                        public int so;
                        public int ta;
                        public int chi;
                        public int tsu;
                        public int te;
                        public int to;
                        public int na;
                        public int ni;
                        public int nu;
                        public int ne;
                        public int no;
                        public int ha;
                        public int hi;
                        public int hu;
                        public int he;
                        public int ho;
                        public int ma;
                        public int mi;
                        public int mu;
                        public int me;
                        public int mo;
                        public int ya;
                        public int yu;
                        public int yo;
                        public int ra;
                        public int ri;
                        public int ru;
                        public int re;
                        public int ro;
                        public int wa;
                        public int n;
                        public int ga;
                        public int gi;
                        public int gu;
                        public int ge;
                        public int go;
                        public int za;
                        public int zi;
                        public int zu;
                        public int ze;
                        public int zo;
                        public int da;
                        public int di;
                        public int du;
                        public int de;
                        /// <summary>
                        /// Keyword-avoiding name, as in the black sets.
                        /// </summary>
                        public int do_;
                        public int ba;
                        public int bi;
                        public int bu;
                        public int be;
                        public int bo;
                        public int pa;
                        public int pi;
                        public int pu;
                        public int pe;
                        public int po;
                        public int lya;
                        public int lyu;
                        public int lyo;
                    }
                    public class Katakana
                    {
                        public int a;
                        public int i;
                        public int u;
                        public int e;
                        public int o;
                        public int ka;
                        public int ki;
                        public int ku;
                        public int ke;
                        public int ko;
                        public int sa;
                        public int si;
                        public int su;
                        public int se;
                        public int so;
                        public int ta;
                        public int chi;
                        public int tsu;
                        public int te;
                        public int to;
                        public int na;
                        public int ni;
                        public int nu;
                        public int ne;
                        public int no;
                        public int ha;
                        public int hi;
                        public int hu;
                        public int he;
                        public int ho;
                        public int ma;
                        public int mi;
                        public int mu;
                        public int me;
                        public int mo;
                        public int ya;
                        public int yu;
                        public int yo;
                        public int ra;
                        public int ri;
                        public int ru;
                        public int re;
                        public int ro;
                        public int wa;
                        public int n;
                        public int ga;
                        public int gi;
                        public int gu;
                        public int ge;
                        public int go;
                        public int za;
                        public int zi;
                        public int zu;
                        public int ze;
                        public int zo;
                        public int da;
                        public int di;
                        public int du;
                        public int de;
                        /// <summary>
                        /// Keyword-avoiding name, as in the other three kana sets.
                        /// </summary>
                        public int do_;
                        public int ba;
                        public int bi;
                        public int bu;
                        public int be;
                        public int bo;
                        public int pa;
                        public int pi;
                        public int pu;
                        public int pe;
                        public int po;
                        public int lya;
                        public int lyu;
                        public int lyo;
                    }
                }
            }
            /// <summary>
            /// Two styles, standard and outline. Each leaf class carries four size ints, size_1 to
            /// size_4.
            /// </summary>
            public class _String
            {
                public Standard standard = new Standard();
                public Outline outline = new Outline();
                /// <summary>
                /// Fourteen color classes, all with the same four size fields, for 56 ints. Each is
                /// its own type, so they cannot be collected into one typed array.
                /// </summary>
                public class Standard
                {
                    public Black black = new Black();
                    public White white = new White();
                    public Red red = new Red();
                    public Orange_A orange_A = new Orange_A();
                    public Orange_B orange_B = new Orange_B();
                    public Yellow yellow = new Yellow();
                    public Green_A green_A = new Green_A();
                    public Green_B green_B = new Green_B();
                    public Blue_A blue_A = new Blue_A();
                    public Blue_B blue_B = new Blue_B();
                    public Purple purple = new Purple();
                    public Pink pink = new Pink();
                    public Brown_A brown_A = new Brown_A();
                    public Brown_B brown_B = new Brown_B();
                    /// <summary>
                    /// size_1 to size_4 cover four sizes; there is no size_0.
                    /// </summary>
                    public class Black
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class White
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class Red
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class Orange_A
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class Orange_B
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class Yellow
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class Green_A
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class Green_B
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class Blue_A
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class Blue_B
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class Purple
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class Pink
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class Brown_A
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                    public class Brown_B
                    {
                        public int size_1;
                        public int size_2;
                        public int size_3;
                        public int size_4;
                    }
                }
                /// <summary>
                /// Two pairings: outline.white.black and outline.black.white. Each ends in four
                /// size ints.
                /// </summary>
                public class Outline
                {
                    public White white = new White();
                    public Black black = new Black();
                    /// <summary>
                    /// Its nested class is named Black, which shadows Outline.Black inside White.
                    /// </summary>
                    public class White
                    {
                        /// <summary>
                        /// Resolves to White.Black, which holds the four size ints, not to
                        /// Outline.Black with its white child. The path is
                        /// outline.white.black.size_1.
                        /// </summary>
                        public Black black = new Black();
                        public class Black
                        {
                            public int size_1;
                            public int size_2;
                            public int size_3;
                            public int size_4;
                        }
                    }
                    /// <summary>
                    /// Mirror of White: its nested White shadows Outline.White, so black.white is a
                    /// plain four-size holder.
                    /// </summary>
                    public class Black
                    {
                        /// <summary>
                        /// Resolves to Black.White, which holds the sizes, giving
                        /// outline.black.white.size_1 to size_4.
                        /// </summary>
                        public White white = new White();
                        public class White
                        {
                            public int size_1;
                            public int size_2;
                            public int size_3;
                            public int size_4;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Three layer holders plus five flat ints. The name is used as written here and in any code
    /// that refers to it.
    /// </summary>
    public class Altas_Type
    {
        public Back back = new Back();
        public Middle middle = new Middle();
        public Front front = new Front();
        public int empty;
        /// <summary>
        /// Named objects because object is a C# keyword.
        /// </summary>
        public int objects;
        public int text;
        public int circuit;
        public int number;
        /// <summary>
        /// Back and Middle declare the same two fields but are distinct types, so back and middle
        /// cannot be swapped or passed to one typed method.
        /// </summary>
        public class Back
        {
            public int nature_Home;
            public int place_Other;
        }
        public class Middle
        {
            public int nature_Home;
            public int place_Other;
        }
        /// <summary>
        /// Five ints that split the groups differently from Back and Middle: nature stands alone,
        /// and home has Main and Room parts.
        /// </summary>
        public class Front
        {
            public int nature;
            public int home_Main;
            public int home_Room;
            public int place;
            public int other;
        }
    }
    /// <summary>
    /// Three flat ints. _string and objects use these forms because string and object are C#
    /// keywords.
    /// </summary>
    public class Type
    {
        public int tile;
        public int objects;
        public int _string;
    }
    /// <summary>
    /// One child holder and seven ints. Apart from wire, the field names repeat the layer names of
    /// Altas_Type plus text, collider, display and number.
    /// </summary>
    public class Depth
    {
        /// <summary>
        /// Created with each Depth, so wire._1 and wire._2 can be read right away and start at 0.
        /// </summary>
        public Wire wire = new Wire();
        public int back;
        public int middle;
        public int front;
        public int text;
        public int collider;
        public int display;
        public int number;
        public class Wire
        {
            /// <summary>
            /// Two numbered entries. The underscore is needed because identifiers cannot begin with
            /// a digit.
            /// </summary>
            public int _1;
            public int _2;
        }
    }
    public partial class Interact
    {
        /// <summary>
        /// The first 11 fields are child objects, from liquid through network, each built with
        /// every Interact instance. The fields from explode onward are 22 flat ints.
        /// </summary>
        public Liquid liquid = new Liquid();
        public Conveyor conveyor = new Conveyor();
        public Pick pick = new Pick();
        public Tissue tissue = new Tissue();
        public Sit sit = new Sit();
        public Sleep sleep = new Sleep();
        public Defecate defecate = new Defecate();
        public Piano piano = new Piano();
        public Temple_Block temple_Block = new Temple_Block();
        public Menu menu = new Menu();
        public Network network = new Network();
        /// <summary>
        /// These 22 ints have no children. tourist_Train here is an int, unrelated to the
        /// Id.Tourist_Train class.
        /// </summary>
        public int explode;
        public int stair;
        public int climb;
        public int food;
        public int kiss;
        public int gacha;
        public int kneel;
        public int swing;
        public int hide;
        public int vibraphone;
        public int drum_Kit;
        public int taiko;
        public int tourist_Train;
        public int clock;
        public int calendar;
        public int compass;
        public int calculator;
        public int eye_Test_Paper;
        public int crocodile_Dentist;
        public int penguin_Trap;
        public int connect_Four;
        public int number;
        /// <summary>
        /// Two ints, water and lava.
        /// </summary>
        public class Liquid
        {
            public int water;
            public int lava;
        }
        /// <summary>
        /// Six ints: four named for directions (left, right, up, down) and two lettered ones, a and
        /// b.
        /// </summary>
        public class Conveyor
        {
            public int left;
            public int right;
            public int up;
            public int down;
            public int a;
            public int b;
        }
    }
}
