/*
 * Declares a tree of nested classes under _Tile.Id that group named int values by theme, object
 * kind and colour. The declarations here consist only of fields and nested types, with no logic.
 * Each container creates its child objects in field initializers, so constructing any node builds
 * its whole subtree at once, and every int leaf starts at zero. Callers read and write values
 * through dotted paths such as roof.tile.standard.red.plane. Many nested classes reuse the same
 * short names at different depths, and C# binds each simple name to the nearest enclosing
 * declaration.
 */
using System;
using UnityEngine;

public partial class _Tile : MonoBehaviour {
    #region Id
    public partial class Id {
        #region Japanese
        public partial class Japanese {
            #region Frame
            public partial class Frame {
                #region Dojo
                public partial class Dojo {
                    #region Wall
                    public partial class Wall {
                        #region Brown_B
                        public partial class Brown_B {
                            #region White
                            /// <summary>
                            /// White and its sibling Brown_A have the same shape: a middle and a
                            /// top, each holding standard and right. They are still distinct types,
                            /// so a White.Middle cannot be assigned to a Brown_A.Middle, and
                            /// copying values between them has to go field by field.
                            /// </summary>
                            public class White {
                                /// <summary>
                                /// Constructing a White also constructs its Middle and Top, so
                                /// white.middle.standard can be read at once and returns 0. The
                                /// field is public and not readonly, so setting middle to null
                                /// makes that same path throw a NullReferenceException.
                                /// </summary>
                                public Middle middle = new Middle();
                                public Top top = new Top();
                                #region Middle
                                /// <summary>
                                /// Both ints begin at zero, so a zero read back cannot be told
                                /// apart from a value that was never written. No range is enforced,
                                /// so any int, including a negative one, is stored as given.
                                /// </summary>
                                public class Middle {
                                    public int standard;
                                    public int right;
                                }
                                #endregion
                                #region Top
                                public class Top {
                                    public int standard;
                                    public int right;
                                }
                                #endregion
                            }
                            #endregion
                            #region Brown_A
                            /// <summary>
                            /// This Brown_A is nested in Wall.Brown_B and is unrelated to Torii's
                            /// Brown_A and to the Brown_A inside Hide. Each use of the name binds
                            /// to the declaration nearest the point of use.
                            /// </summary>
                            public class Brown_A {
                                public Middle middle = new Middle();
                                public Top top = new Top();
                                #region Middle
                                public class Middle {
                                    public int standard;
                                    public int right;
                                }
                                #endregion
                                #region Top
                                public class Top {
                                    public int standard;
                                    public int right;
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
                #region Roof
                /// <summary>
                /// Roof is declared inside Frame only as a type, and Frame holds no Roof field
                /// here, so a caller creates one with new _Tile.Id.Japanese.Frame.Roof(). That one
                /// call allocates 16 objects: Roof, Bamboo, Bamboo.Brown_B, Tile, Standard and its
                /// six colours, Steeple, Steeple.Black and its three variants.
                /// </summary>
                public class Roof {
                    public Bamboo bamboo = new Bamboo();
                    /// <summary>
                    /// Inside Roof, the simple name Tile binds to the Roof.Tile class declared
                    /// below. Both the field type and the new expression refer to that nested
                    /// class.
                    /// </summary>
                    public Tile tile = new Tile();
                    #region Bamboo
                    public class Bamboo {
                        public Brown_B brown_B = new Brown_B();
                        #region Brown_B
                        /// <summary>
                        /// Bamboo.Brown_B shares its name with Frame.Dojo.Wall.Brown_B but has a
                        /// different shape, three slope-and-plane ints instead of colour
                        /// sub-objects. The two classes cannot be used in place of each other.
                        /// </summary>
                        public class Brown_B {
                            /// <summary>
                            /// The trio plane, slope_Left and slope_Right recurs through the roof
                            /// classes. Nothing links the three, so setting plane leaves both
                            /// slopes at whatever they already held, zero if they were never set.
                            /// </summary>
                            public int plane;
                            public int slope_Left;
                            public int slope_Right;
                        }
                        #endregion
                    }
                    #endregion
                    #region Tile
                    public class Tile {
                        public Standard standard = new Standard();
                        public Steeple steeple = new Steeple();
                        #region Standard
                        /// <summary>
                        /// Standard creates six colour members, each its own instance. Writing
                        /// standard.red.plane does not touch standard.black.plane, and the colours
                        /// have no shared base type through which to loop over them.
                        /// </summary>
                        public class Standard {
                            public Black black = new Black();
                            public Red red = new Red();
                            public Green_B green_B = new Green_B();
                            public Greenblue greenblue = new Greenblue();
                            public Blue_B blue_B = new Blue_B();
                            public Purple_B purple_B = new Purple_B();
                            #region Black
                            public class Black {
                                public int plane;
                                public int slope_Left;
                                public int slope_Right;
                            }
                            #endregion
                            #region Red
                            public class Red {
                                public int plane;
                                public int slope_Left;
                                public int slope_Right;
                            }
                            #endregion
                            #region Green_B
                            public class Green_B {
                                public int plane;
                                public int slope_Left;
                                public int slope_Right;
                            }
                            #endregion
                            #region Greenblue
                            public class Greenblue {
                                public int plane;
                                public int slope_Left;
                                public int slope_Right;
                            }
                            #endregion
                            #region Blue_B
                            public class Blue_B {
                                public int plane;
                                public int slope_Left;
                                public int slope_Right;
                            }
                            #endregion
                            #region Purple_B
                            public class Purple_B {
                                public int plane;
                                public int slope_Left;
                                public int slope_Right;
                            }
                            #endregion
                        }
                        #endregion
                        #region Steeple
                        /// <summary>
                        /// Steeple offers a single Black member, which branches into three styles.
                        /// Its leaves declare slope_Left before plane, unlike Standard's colours,
                        /// but access by name works the same either way.
                        /// </summary>
                        public class Steeple {
                            public Black black = new Black();
                            #region Black
                            public class Black {
                                /// <summary>
                                /// Inside Steeple.Black, the name Standard binds to
                                /// Steeple.Black.Standard declared just below, not to Tile.Standard
                                /// one level up. The two fields called standard therefore hold
                                /// different classes with different members.
                                /// </summary>
                                public Standard standard = new Standard();
                                public Black_Golden black_Golden = new Black_Golden();
                                public White_Golden white_Golden = new White_Golden();
                                #region Standard
                                public class Standard {
                                    public int slope_Left;
                                    public int plane;
                                    public int slope_Right;
                                }
                                #endregion
                                #region Black_Golden
                                public class Black_Golden {
                                    public int slope_Left;
                                    public int plane;
                                    public int slope_Right;
                                }
                                #endregion
                                #region White_Golden
                                public class White_Golden {
                                    public int slope_Left;
                                    public int plane;
                                    public int slope_Right;
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
                #region Castle_Golden_Carp
                /// <summary>
                /// Frame.Castle_Golden_Carp carries only right. The left counterpart is
                /// Hide.Castle_Golden_Carp, a different type, even though Hide refers to it by the
                /// same simple name.
                /// </summary>
                public class Castle_Golden_Carp {
                    public int right;
                }
                #endregion
                #region Torii
                /// <summary>
                /// Constructing a Torii allocates six objects: Torii, Foot, Red, Red.Top, Brown_A
                /// and Brown_A.Top. Red and Brown_A have identical members, but they are separate
                /// types.
                /// </summary>
                public class Torii {
                    public Foot foot = new Foot();
                    public Red red = new Red();
                    public Brown_A brown_A = new Brown_A();
                    #region Foot
                    public class Foot {
                        public int black;
                        public int grey;
                    }
                    #endregion
                    #region Red
                    /// <summary>
                    /// Red owns its own Top, so red.top.black and brown_A.top.black are separate
                    /// values stored in objects of separate types.
                    /// </summary>
                    public class Red {
                        public int column;
                        public int beam;
                        public int forehead;
                        public Top top = new Top();
                        #region Top
                        public class Top {
                            public int black;
                        }
                        #endregion
                    }
                    #endregion
                    #region Brown_A
                    public class Brown_A {
                        public int column;
                        public int beam;
                        public int forehead;
                        public Top top = new Top();
                        #region Top
                        public class Top {
                            public int black;
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
                #region Jinja
                /// <summary>
                /// Jinja mixes one direct int, hemp_Scatter, with seven container members.
                /// Constructing it allocates eleven objects: Jinja, its seven children,
                /// Stone_Light.Grey, and Hemp_Rope's own Paper and Rope_Droop.
                /// </summary>
                public class Jinja {
                    /// <summary>
                    /// Hemp_Rope declares a second hemp_Scatter. jinja.hemp_Scatter and
                    /// jinja.hemp_Rope.hemp_Scatter are independent values, and each must be set on
                    /// its own.
                    /// </summary>
                    public int hemp_Scatter;
                    public Card card = new Card();
                    public Stone_Light stone_Light = new Stone_Light();
                    public Board board = new Board();
                    public Hurdle hurdle = new Hurdle();
                    public Hemp_Rope hemp_Rope = new Hemp_Rope();
                    /// <summary>
                    /// jinja.paper has type Jinja.Paper, while jinja.hemp_Rope.paper has type
                    /// Jinja.Hemp_Rope.Paper. Both offer single and _double, but neither can be
                    /// assigned to the other. The same holds for the two rope_Droop members.
                    /// </summary>
                    public Paper paper = new Paper();
                    public Rope_Droop rope_Droop = new Rope_Droop();
                    #region Card
                    /// <summary>
                    /// Card stores five colour ints side by side. Reading one never reads or
                    /// changes another.
                    /// </summary>
                    public class Card {
                        public int red;
                        public int green;
                        public int blue;
                        public int purple;
                        public int black;
                    }
                    #endregion
                    #region Stone_Light
                    /// <summary>
                    /// Stone_Light has no ints of its own. Its values sit one level down, at
                    /// stone_Light.grey.orange and stone_Light.grey.blue.
                    /// </summary>
                    public class Stone_Light {
                        public Grey grey = new Grey();
                        #region Grey
                        public class Grey {
                            public int orange;
                            public int blue;
                        }
                        #endregion
                    }
                    #endregion
                    #region Board
                    public class Board {
                        public int brown_B;
                    }
                    #endregion
                    #region Hurdle
                    public class Hurdle {
                        public int brown_B;
                        public int red;
                    }
                    #endregion
                    #region Hemp_Rope
                    /// <summary>
                    /// Inside Hemp_Rope, the names Paper and Rope_Droop bind to the classes nested
                    /// here, which hide Jinja's own Paper and Rope_Droop. Code placed in Hemp_Rope
                    /// that needs the outer ones must qualify them as Jinja.Paper or
                    /// Jinja.Rope_Droop.
                    /// </summary>
                    public class Hemp_Rope {
                        public int standard;
                        public int hemp_Scatter;
                        public Paper paper = new Paper();
                        public Rope_Droop rope_Droop = new Rope_Droop();
                        #region Paper
                        public class Paper {
                            public int single;
                            public int _double;
                        }
                        #endregion
                        #region Rope_Droop
                        public class Rope_Droop {
                            public int brown_B;
                            public int red;
                        }
                        #endregion
                    }
                    #endregion
                    #region Paper
                    public class Paper {
                        public int single;
                        public int _double;
                    }
                    #endregion
                    #region Rope_Droop
                    public class Rope_Droop {
                        public int brown_B;
                        public int red;
                    }
                    #endregion
                }
                #endregion
                #region Candle
                /// <summary>
                /// Frame.Candle is unrelated to Candy_Land.Candle. This one holds red and white
                /// directly, while the Candy_Land one nests Birthday with Small and Large.
                /// </summary>
                public class Candle {
                    public int red;
                    public int white;
                }
                #endregion
                #region Hide
                /// <summary>
                /// Constructing a Hide allocates thirteen objects: Hide, Dojo, Wall, Bottom,
                /// Bottom.Brown_B, Wall.Brown_B, White with its Middle and Top, Brown_A with its
                /// Middle and Top, and Castle_Golden_Carp.
                /// </summary>
                public class Hide {
                    /// <summary>
                    /// Dojo binds to Hide.Dojo declared below, not Frame.Dojo, because lookup
                    /// checks Hide's own nested types before the enclosing Frame. The same rule
                    /// makes castle_Golden_Carp a Hide.Castle_Golden_Carp.
                    /// </summary>
                    public Dojo dojo = new Dojo();
                    public Castle_Golden_Carp castle_Golden_Carp = new Castle_Golden_Carp();
                    #region Dojo
                    public class Dojo {
                        public Wall wall = new Wall();
                        #region Wall
                        /// <summary>
                        /// Hide's wall mirrors Frame.Dojo.Wall.Brown_B, with left leaves where that
                        /// one has standard and right. It adds a Bottom branch that has no
                        /// counterpart there.
                        /// </summary>
                        public class Wall {
                            public Bottom bottom = new Bottom();
                            public Brown_B brown_B = new Brown_B();
                            #region Bottom
                            public class Bottom {
                                public Brown_B brown_B = new Brown_B();
                                #region Brown_B
                                public class Brown_B {
                                    public int left;
                                }
                                #endregion
                            }
                            #endregion
                            #region Brown_B
                            /// <summary>
                            /// This Brown_B nests White and Brown_A, each with Middle and Top
                            /// holding only left. A full left-side value is reached as
                            /// hide.dojo.wall.brown_B.white.top.left.
                            /// </summary>
                            public class Brown_B {
                                public White white = new White();
                                public Brown_A brown_A = new Brown_A();
                                #region White
                                public class White {
                                    public Middle middle = new Middle();
                                    public Top top = new Top();
                                    #region Middle
                                    public class Middle {
                                        public int left;
                                    }
                                    #endregion
                                    #region Top
                                    public class Top {
                                        public int left;
                                    }
                                    #endregion
                                }
                                #endregion
                                #region Brown_A
                                public class Brown_A {
                                    public Middle middle = new Middle();
                                    public Top top = new Top();
                                    #region Middle
                                    public class Middle {
                                        public int left;
                                    }
                                    #endregion
                                    #region Top
                                    public class Top {
                                        public int left;
                                    }
                                    #endregion
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                    #region Castle_Golden_Carp
                    /// <summary>
                    /// This type holds only left. It is a separate class from
                    /// Frame.Castle_Golden_Carp, so one instance cannot stand in for the other.
                    /// </summary>
                    public class Castle_Golden_Carp {
                        public int left;
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
            #region Object
            /// <summary>
            /// Within Japanese and the types nested in it, the simple name Object means this class,
            /// not System.Object or UnityEngine.Object; the object keyword is unaffected.
            /// Constructing it allocates 53 objects: itself, ten direct children, two under
            /// Cushion_Kneel, seven under Temple_Block, two under Taiko, one under Lantern, eleven
            /// under Flag_Carp, and nineteen under Hide.
            /// </summary>
            public class Object {
                public Maneki_Neko maneki_Neko = new Maneki_Neko();
                public Daruma daruma = new Daruma();
                public Zizou zizou = new Zizou();
                public Cushion_Kneel cushion_Kneel = new Cushion_Kneel();
                public Temple_Block temple_Block = new Temple_Block();
                public Hang_Word hang_Word = new Hang_Word();
                public Taiko taiko = new Taiko();
                public Lantern lantern = new Lantern();
                public Flag_Carp flag_Carp = new Flag_Carp();
                /// <summary>
                /// hide is Object.Hide, separate from Frame.Hide. Its Temple_Block and Flag_Carp
                /// mirror the members above, with left in place of right.
                /// </summary>
                public Hide hide = new Hide();
                #region Maneki_Neko
                public class Maneki_Neko {
                    public int white;
                    public int yellow;
                    public int black;
                    public int tokonyann;
                }
                #endregion
                #region Daruma
                public class Daruma {
                    public int red;
                    public int white;
                    public int black;
                    public int pink;
                }
                #endregion
                #region Zizou
                /// <summary>
                /// Zizou keeps four independent ints directly, with no nested objects, so a Zizou
                /// is a single allocation.
                /// </summary>
                public class Zizou {
                    public int small;
                    public int middle_Standard;
                    public int middle_Hat_Bamboo;
                    public int family;
                }
                #endregion
                #region Cushion_Kneel
                /// <summary>
                /// Inside Cushion_Kneel, the simple name Single binds to the nested class rather
                /// than System.Single, even though System is imported; the float keyword still
                /// means System.Single. Constructing it allocates three objects.
                /// </summary>
                public class Cushion_Kneel {
                    public Single single = new Single();
                    public Stack_Up stack_Up = new Stack_Up();
                    #region Single
                    public class Single {
                        public int red;
                        public int orange_A;
                        public int orange_B;
                        public int green_A;
                        public int green_B;
                        public int greenblue;
                        public int blue_B;
                        public int purple_B;
                        public int pink_B;
                        public int brown_B;
                        public int black;
                        public int grey;
                    }
                    #endregion
                    #region Stack_Up
                    /// <summary>
                    /// Stack_Up repeats Single's twelve colour names, but it is a different type,
                    /// so values move between the two only by copying field by field.
                    /// </summary>
                    public class Stack_Up {
                        public int red;
                        public int orange_A;
                        public int orange_B;
                        public int green_A;
                        public int green_B;
                        public int greenblue;
                        public int blue_B;
                        public int purple_B;
                        public int pink_B;
                        public int brown_B;
                        public int black;
                        public int grey;
                    }
                    #endregion
                }
                #endregion
                #region Temple_Block
                /// <summary>
                /// Each of the seven variants is its own class holding only right. Constructing a
                /// Temple_Block therefore allocates eight objects, and the variants share no base
                /// type to iterate over.
                /// </summary>
                public class Temple_Block {
                    public Brown_B_Light brown_B_Light = new Brown_B_Light();
                    public Brown_B brown_B = new Brown_B();
                    public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();
                    public Black black = new Black();
                    public Red red = new Red();
                    public Golden golden = new Golden();
                    public Pink pink = new Pink();
                    #region Brown_B_Light
                    public class Brown_B_Light {
                        public int right;
                    }
                    #endregion
                    #region Brown_B
                    public class Brown_B {
                        public int right;
                    }
                    #endregion
                    #region Brown_B_Dark
                    public class Brown_B_Dark {
                        public int right;
                    }
                    #endregion
                    #region Black
                    public class Black {
                        public int right;
                    }
                    #endregion
                    #region Red
                    public class Red {
                        public int right;
                    }
                    #endregion
                    #region Golden
                    public class Golden {
                        public int right;
                    }
                    #endregion
                    #region Pink
                    public class Pink {
                        public int right;
                    }
                    #endregion
                }
                #endregion
                #region Hang_Word
                /// <summary>
                /// Hang_Word holds four ints directly, with no nested objects, and each begins at
                /// zero.
                /// </summary>
                public class Hang_Word {
                    public int heart;
                    public int skill;
                    public int body;
                    public int patience;
                }
                #endregion
                #region Taiko
                /// <summary>
                /// Standard and Soul overlap in three field names. red_Orange_Red appears only in
                /// Standard, and black_Red_Brown_B only in Soul. A name that exists in one cannot
                /// be read through the other.
                /// </summary>
                public class Taiko {
                    public Standard standard = new Standard();
                    public Soul soul = new Soul();
                    #region Standard
                    public class Standard {
                        public int red_Orange_Red;
                        public int red_White_Red;
                        public int brown_B_White_Brown_B;
                        public int black_White_Brown_B;
                    }
                    #endregion
                    #region Soul
                    public class Soul {
                        public int red_White_Red;
                        public int brown_B_White_Brown_B;
                        public int black_White_Brown_B;
                        public int black_Red_Brown_B;
                    }
                    #endregion
                }
                #endregion
                #region Lantern
                /// <summary>
                /// kaminarimon is a direct int on Lantern, beside the Standard container.
                /// lantern.kaminarimon and lantern.standard.red are unrelated values.
                /// </summary>
                public class Lantern {
                    public int kaminarimon;
                    public Standard standard = new Standard();
                    #region Standard
                    public class Standard {
                        public int red;
                        public int white;
                        public int ornage_A;
                        public int ornage_B;
                        public int green_A;
                        public int blue_B;
                        public int purple_B;
                        public int pink_B;
                    }
                    #endregion
                }
                #endregion
                #region Flag_Carp
                /// <summary>
                /// Constructing a Flag_Carp allocates twelve objects: itself, Pole, _Color, Carp
                /// and the eight carp colours. Only this one has a pole; Hide's Flag_Carp has none.
                /// </summary>
                public class Flag_Carp {
                    public Pole pole = new Pole();
                    /// <summary>
                    /// Because of the leading underscore, _Color is a separate name from
                    /// UnityEngine.Color. Inside Flag_Carp, Color still refers to Unity's struct,
                    /// while _Color refers to this class.
                    /// </summary>
                    public _Color _color = new _Color();
                    public Carp carp = new Carp();
                    #region Pole
                    public class Pole {
                        public int yellow;
                    }
                    #endregion
                    #region _Color
                    public class _Color {
                        public int right;
                    }
                    #endregion
                    #region Carp
                    /// <summary>
                    /// Each of the eight carp colours is its own class with a single right value,
                    /// separate from the Carp under Object.Hide.Flag_Carp.
                    /// </summary>
                    public class Carp {
                        public Black black = new Black();
                        public Red red = new Red();
                        public Orange_B orange_B = new Orange_B();
                        public Yellow yellow = new Yellow();
                        public Green_A green_A = new Green_A();
                        public Blue_A blue_A = new Blue_A();
                        public Purple_B purple_B = new Purple_B();
                        public Pink_B pink_B = new Pink_B();
                        #region Black
                        public class Black {
                            public int right;
                        }
                        #endregion
                        #region Red
                        public class Red {
                            public int right;
                        }
                        #endregion
                        #region Orange_B
                        public class Orange_B {
                            public int right;
                        }
                        #endregion
                        #region Yellow
                        public class Yellow {
                            public int right;
                        }
                        #endregion
                        #region Green_A
                        public class Green_A {
                            public int right;
                        }
                        #endregion
                        #region Blue_A
                        public class Blue_A {
                            public int right;
                        }
                        #endregion
                        #region Purple_B
                        public class Purple_B {
                            public int right;
                        }
                        #endregion
                        #region Pink_B
                        public class Pink_B {
                            public int right;
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
                #region Hide
                /// <summary>
                /// Inside Object.Hide, Temple_Block and Flag_Carp bind to the classes nested here,
                /// not to Object's own. Constructing a Hide allocates nineteen objects: itself,
                /// eight under temple_Block, and ten under flag_Carp.
                /// </summary>
                public class Hide {
                    public Temple_Block temple_Block = new Temple_Block();
                    public Flag_Carp flag_Carp = new Flag_Carp();
                    #region Temple_Block
                    public class Temple_Block {
                        public Brown_B_Light brown_B_Light = new Brown_B_Light();
                        public Brown_B brown_B = new Brown_B();
                        public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();
                        public Black black = new Black();
                        public Red red = new Red();
                        public Golden golden = new Golden();
                        public Pink pink = new Pink();
                        #region Brown_B_Light
                        public class Brown_B_Light {
                            public int left;
                        }
                        #endregion
                        #region Brown_B
                        public class Brown_B {
                            public int left;
                        }
                        #endregion
                        #region Brown_B_Dark
                        public class Brown_B_Dark {
                            public int left;
                        }
                        #endregion
                        #region Black
                        public class Black {
                            public int left;
                        }
                        #endregion
                        #region Red
                        public class Red {
                            public int left;
                        }
                        #endregion
                        #region Golden
                        public class Golden {
                            public int left;
                        }
                        #endregion
                        #region Pink
                        public class Pink {
                            public int left;
                        }
                        #endregion
                    }
                    #endregion
                    #region Flag_Carp
                    /// <summary>
                    /// Hide's Flag_Carp holds _Color and Carp but no Pole, so a path such as
                    /// hide.flag_Carp.pole does not compile.
                    /// </summary>
                    public class Flag_Carp {
                        public _Color _color = new _Color();
                        public Carp carp = new Carp();
                        #region _Color
                        public class _Color {
                            public int left;
                        }
                        #endregion
                        #region Carp
                        public class Carp {
                            public Black black = new Black();
                            public Red red = new Red();
                            public Orange_B orange_B = new Orange_B();
                            public Yellow yellow = new Yellow();
                            public Green_A green_A = new Green_A();
                            public Blue_A blue_A = new Blue_A();
                            public Purple_B purple_B = new Purple_B();
                            public Pink_B pink_B = new Pink_B();
                            #region Black
                            public class Black {
                                public int left;
                            }
                            #endregion
                            #region Red
                            public class Red {
                                public int left;
                            }
                            #endregion
                            #region Orange_B
                            public class Orange_B {
                                public int left;
                            }
                            #endregion
                            #region Yellow
                            public class Yellow {
                                public int left;
                            }
                            #endregion
                            #region Green_A
                            public class Green_A {
                                public int left;
                            }
                            #endregion
                            #region Blue_A
                            public class Blue_A {
                                public int left;
                            }
                            #endregion
                            #region Purple_B
                            public class Purple_B {
                                public int left;
                            }
                            #endregion
                            #region Pink_B
                            public class Pink_B {
                                public int left;
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }
        #endregion
        #region Candy_Land
        /// <summary>
        /// Candy_Land mixes two direct ints with three containers. Constructing it allocates nine
        /// objects: itself, Ice_Cream, Cake, Cream, Bread, Candle, Birthday, Small and Large.
        /// </summary>
        public class Candy_Land {
            public int ice_Cream_Cone;
            public int chocolate;
            public Ice_Cream ice_Cream = new Ice_Cream();
            public Cake cake = new Cake();
            /// <summary>
            /// This candle is Candy_Land.Candle, reached as
            /// candy_Land.candle.birthday.small.pink_B. It does not share values with Frame.Candle.
            /// </summary>
            public Candle candle = new Candle();
            #region Ice_Cream
            public class Ice_Cream {
                public int brown_B;
                public int pink_B;
                public int green_A;
                public int orange_B;
                public int red;
                public int blue_B;
                public int purple_B;
                public int grey;
                public int white;
            }
            #endregion
            #region Cake
            /// <summary>
            /// Cake splits into Cream with four ints and Bread with thirteen. The two parts are
            /// separate objects that are created together.
            /// </summary>
            public class Cake {
                public Cream cream = new Cream();
                public Bread bread = new Bread();
                #region Cream
                public class Cream {
                    public int white;
                    public int brown_B;
                    public int pink_B;
                    public int green_A;
                }
                #endregion
                #region Bread
                public class Bread {
                    public int orange_B;
                    public int brown_B_2;
                    public int brown_B_3;
                    public int red;
                    public int orange_A;
                    public int green_A;
                    public int green_B;
                    public int greenblue;
                    public int blue_A;
                    public int blue_B;
                    public int purple_A;
                    public int purple_B;
                    public int pink_A;
                }
                #endregion
            }
            #endregion
            #region Candle
            public class Candle {
                public Birthday birthday = new Birthday();
                #region Birthday
                /// <summary>
                /// Small and Large list the same four colour names, but they are distinct types.
                /// Each instance keeps its own zero-initialised values.
                /// </summary>
                public class Birthday {
                    public Small small = new Small();
                    public Large large = new Large();
                    #region Small
                    public class Small {
                        public int pink_B;
                        public int orange_B;
                        public int blue_A;
                        public int green_B;
                    }
                    #endregion
                    #region Large
                    public class Large {
                        public int pink_B;
                        public int orange_B;
                        public int blue_A;
                        public int green_B;
                    }
                    #endregion
                }
                #endregion
            }
            #endregion
        }
        #endregion
        #region Fantasy
        /// <summary>
        /// Constructing a Fantasy allocates four objects: itself, Treasure_Box, Silver and Golden.
        /// Silver holds eight colour ints and Golden holds two.
        /// </summary>
        public class Fantasy {
            public Treasure_Box treasure_Box = new Treasure_Box();
            #region Treasure_Box
            public class Treasure_Box {
                public Silver silver = new Silver();
                public Golden golden = new Golden();
                #region Silver
                public class Silver {
                    public int brown_B;
                    public int red;
                    public int orange_B;
                    public int green_B;
                    public int blue_B;
                    public int purple_B;
                    public int pink_B;
                    public int black;
                }
                #endregion
                #region Golden
                public class Golden {
                    public int red;
                    public int orange_B;
                }
                #endregion
            }
            #endregion
        }
        #endregion
        #region Digital
        public partial class Digital {
            /// <summary>
            /// Creating a Digital also creates a Disc and a Flappy_Disk through these initializers.
            /// Both references start non-null unless code later replaces them.
            /// </summary>
            public Disc disc = new Disc();
            public Flappy_Disk flappy_Disk = new Flappy_Disk();
            #region Disc
            /// <summary>
            /// Disc stores nine colour ints directly. Each begins at zero and accepts any int value
            /// without checks.
            /// </summary>
            public class Disc {
                public int white;
                public int yellow;
                public int green;
                public int blue;
                public int red;
                public int pink;
                public int purple;
                public int brown;
                public int black;
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
