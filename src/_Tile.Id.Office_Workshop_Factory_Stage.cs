/*
 * Declares a tree of nested plain classes under _Tile.Id whose leaves are public int fields,
 * grouped under Office, Workshop, Factory, Stage and Japanese, then by object, color and state.
 * There are no methods: the tree is built entirely by field initializers, so constructing a group
 * such as Factory allocates every nested object beneath it at once, and every int starts at 0
 * until something assigns it. A value is reached by walking the path, for example
 * factory.button.standard.white.green_B.add. Same-named nested classes in different branches are
 * distinct types, and inside each class a type name resolves to its innermost nested declaration
 * first.
 */
using UnityEngine;

public partial class _Tile : MonoBehaviour {
    public partial class Id {
        public partial class Office {
            public partial class Chair {
                /// <summary>
                /// These Office.Chair color classes carry only right and front; the left field for
                /// the same color names sits in the separate types under Office.Hide.Chair, so one
                /// chair color's full set of ints spans two unrelated classes.
                /// </summary>
                public class Purple_B {
                    public int right;
                    public int front;
                }
                public class Pink_B {
                    public int right;
                    public int front;
                }
            }
            /// <summary>
            /// A flat record of 14 ints, one per color name, with no state pairs. Unlike Blinds
            /// there is no nesting, so office-level code reads calculator.red directly.
            /// </summary>
            public class Calculator {
                public int grey;
                public int brown_A;
                public int black;
                public int brown_B;
                public int red;
                public int orange_A;
                public int orange_B;
                public int yellow;
                public int green_A;
                public int green_B;
                public int blue_A;
                public int purple_B;
                public int pink_A;
                public int white;
            }
            /// <summary>
            /// Two ints only. The color names here are plain fields, not the color classes declared
            /// elsewhere in Office.
            /// </summary>
            public class Carton_Box {
                public int brown_B;
                public int white;
            }
            public class Light_Tube {
                public int white;
                public int yellow;
            }
            /// <summary>
            /// Every field initializer runs on construction, so one new Blinds allocates 18 objects
            /// (itself plus 17 colors) holding 34 ints, and blinds.red.open can be read at once.
            /// The reference fields are writable, so assigning null to one makes any later read
            /// through it throw NullReferenceException.
            /// </summary>
            public class Blinds {
                public White white = new White();
                public Grey grey = new Grey();
                public Brown_B_Light brown_B_Light = new Brown_B_Light();
                public Brown_B_Middle brown_B_Middle = new Brown_B_Middle();
                public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();
                public Red red = new Red();
                public Orange_A orange_A = new Orange_A();
                public Orange_B orange_B = new Orange_B();
                public Yellow yellow = new Yellow();
                public Green_A green_A = new Green_A();
                public Green_B green_B = new Green_B();
                public Greenblue greenblue = new Greenblue();
                public Blue_A blue_A = new Blue_A();
                public Blue_B blue_B = new Blue_B();
                public Purple_A purple_A = new Purple_A();
                public Pink_A pink_A = new Pink_A();
                public Black black = new Black();
                /// <summary>
                /// All 17 color classes have the identical close/open shape but are separate types:
                /// a White cannot be assigned to the grey field, and copying state between colors
                /// has to go field by field.
                /// </summary>
                public class White {
                    public int close;
                    public int open;
                }
                public class Grey {
                    public int close;
                    public int open;
                }
                public class Brown_B_Light {
                    public int close;
                    public int open;
                }
                public class Brown_B_Middle {
                    public int close;
                    public int open;
                }
                public class Brown_B_Dark {
                    public int close;
                    public int open;
                }
                public class Red {
                    public int close;
                    public int open;
                }
                public class Orange_A {
                    public int close;
                    public int open;
                }
                public class Orange_B {
                    public int close;
                    public int open;
                }
                public class Yellow {
                    public int close;
                    public int open;
                }
                public class Green_A {
                    public int close;
                    public int open;
                }
                public class Green_B {
                    public int close;
                    public int open;
                }
                public class Greenblue {
                    public int close;
                    public int open;
                }
                public class Blue_A {
                    public int close;
                    public int open;
                }
                public class Blue_B {
                    public int close;
                    public int open;
                }
                public class Purple_A {
                    public int close;
                    public int open;
                }
                public class Pink_A {
                    public int close;
                    public int open;
                }
                public class Black {
                    public int close;
                    public int open;
                }
            }
            /// <summary>
            /// Inside Hide, the name Chair resolves to the Hide.Chair declared just below, not to
            /// Office.Chair, because the innermost nested declaration shadows the outer one; the
            /// two Chair types share no members.
            /// </summary>
            public class Hide {
                public Chair chair = new Chair();
                /// <summary>
                /// Seven color objects, each holding a single left int. Purple_B and Pink_B here
                /// are different types from Office.Chair.Purple_B and Pink_B, which hold right and
                /// front instead.
                /// </summary>
                public class Chair {
                    public Grey grey = new Grey();
                    public Red red = new Red();
                    public Orange_B orange_B = new Orange_B();
                    public Green_A green_A = new Green_A();
                    public Blue_B blue_B = new Blue_B();
                    public Purple_B purple_B = new Purple_B();
                    public Pink_B pink_B = new Pink_B();
                    public class Grey {
                        public int left;
                    }
                    public class Red {
                        public int left;
                    }
                    public class Orange_B {
                        public int left;
                    }
                    public class Green_A {
                        public int left;
                    }
                    public class Blue_B {
                        public int left;
                    }
                    public class Purple_B {
                        public int left;
                    }
                    public class Pink_B {
                        public int left;
                    }
                }
            }
        }
        /// <summary>
        /// Eight initializers here plus those in the nested classes mean one new Workshop allocates
        /// 17 objects: itself, its 8 direct members, Ladder's 4, _Case's 2 and Hogshead's 2.
        /// </summary>
        public class Workshop {
            public Ladder ladder = new Ladder();
            /// <summary>
            /// A bare case is a C# keyword and cannot be an identifier without @, so both the field
            /// and its type carry a leading underscore.
            /// </summary>
            public _Case _case = new _Case();
            public Hogshead hogshead = new Hogshead();
            public Pot pot = new Pot();
            public Gasoline_Drum gasoline_Drum = new Gasoline_Drum();
            public Light_Fire light_Fire = new Light_Fire();
            public Chain chain = new Chain();
            public Pole pole = new Pole();
            /// <summary>
            /// A, B, C and Broken each hold the same brown_B and grey pair as four separate types,
            /// reached as ladder.broken.grey and so on.
            /// </summary>
            public class Ladder {
                public A a = new A();
                public B b = new B();
                public C c = new C();
                public Broken broken = new Broken();
                public class A {
                    public int brown_B;
                    public int grey;
                }
                public class B {
                    public int brown_B;
                    public int grey;
                }
                public class C {
                    public int brown_B;
                    public int grey;
                }
                public class Broken {
                    public int brown_B;
                    public int grey;
                }
            }
            /// <summary>
            /// Each color is split again into vertical and horizontal, so a case value needs three
            /// steps: _case.grey.horizontal.
            /// </summary>
            public class _Case {
                public Brown_B brown_B = new Brown_B();
                public Grey grey = new Grey();
                public class Brown_B {
                    public int vertical;
                    public int horizontal;
                }
                public class Grey {
                    public int vertical;
                    public int horizontal;
                }
            }
            /// <summary>
            /// The two color groups differ in shape: Brown_B holds four ints (two brown shades,
            /// black, grey) while Brown_A holds three.
            /// </summary>
            public class Hogshead {
                public Brown_B brown_B = new Brown_B();
                public Brown_A brown_A = new Brown_A();
                public class Brown_B {
                    public int brown_B_Light;
                    public int brown_B_Dark;
                    public int black;
                    public int grey;
                }
                public class Brown_A {
                    public int brown_A;
                    public int black;
                    public int grey;
                }
                /// <summary>
                /// Although it follows the nested classes, red is a plain field of Hogshead itself,
                /// read as hogshead.red and not through either color group.
                /// </summary>
                public int red;
            }
            public class Pot {
                public int brown_2;
                public int grey_30;
            }
            /// <summary>
            /// A flat record of ten color-named ints with no nesting.
            /// </summary>
            public class Gasoline_Drum {
                public int red;
                public int orange_A;
                public int orange_B;
                public int green_B;
                public int blue_B;
                public int purple_B;
                public int pink_B;
                public int brown_B;
                public int black;
                public int white;
            }
            /// <summary>
            /// Each double-underscore name is one int field, not a path: there is no yellow or blue
            /// member to descend into, so the whole name is used, as light_Fire.grey__Blue.
            /// </summary>
            public class Light_Fire {
                public int brown_B_Light__Yellow;
                public int brown_B_Dark__Yellow;
                public int grey__Blue;
            }
            public class Chain {
                public int brown_B;
                public int grey;
                public int black;
                public int red;
            }
            /// <summary>
            /// brown_B_2 and brown_B_3 are two independent ints; Pole has no plain brown_B field.
            /// </summary>
            public class Pole {
                public int brown_B_2;
                public int brown_B_3;
                public int grey;
            }
        }
        /// <summary>
        /// Factory mixes two direct ints with eleven nested groups. Its trigger is a separate field
        /// from tnt.trigger, so setting one leaves the other at its own value.
        /// </summary>
        public class Factory {
            public int trigger;
            public int vent;
            public Wire wire = new Wire();
            public Bulb bulb = new Bulb();
            public Tnt tnt = new Tnt();
            public Button button = new Button();
            /// <summary>
            /// switch is a C# keyword, so the field takes a leading underscore while its type keeps
            /// the name Switch.
            /// </summary>
            public Switch _switch = new Switch();
            public Gear gear = new Gear();
            public Conveyor conveyor = new Conveyor();
            public Ball ball = new Ball();
            public Square square = new Square();
            public Wheel wheel = new Wheel();
            /// <summary>
            /// Resolves to the Factory.Hide declared below; Office.Hide and Stage.Hide are separate
            /// types that are out of scope here.
            /// </summary>
            public Hide hide = new Hide();
            public class Wire {
                public int red;
                public int blue;
            }
            /// <summary>
            /// White and Yellow each hold bottom, top and right; the left field for these colors is
            /// in Factory.Hide.Bulb, a different type.
            /// </summary>
            public class Bulb {
                public White white = new White();
                public Yellow yellow = new Yellow();
                public class White {
                    public int bottom;
                    public int top;
                    public int right;
                }
                public class Yellow {
                    public int bottom;
                    public int top;
                    public int right;
                }
            }
            /// <summary>
            /// trigger here belongs to Tnt and is distinct from Factory.trigger; the explosive
            /// colors are nested one level further as tnt.explosive.yellow.
            /// </summary>
            public class Tnt {
                public int trigger;
                public Explosive explosive = new Explosive();
                public class Explosive {
                    public int white;
                    public int yellow;
                }
            }
            /// <summary>
            /// One new Button allocates 10 objects: Button, Standard, White and Orange_B, plus
            /// three add/subtract objects under each color. A full path looks like
            /// factory.button.standard.orange_B.red.subtract.
            /// </summary>
            public class Button {
                public Standard standard = new Standard();
                public class Standard {
                    public White white = new White();
                    public Orange_B orange_B = new Orange_B();
                    /// <summary>
                    /// White's nested Green_B, Blue_B and Red are separate types from the
                    /// same-named ones under Orange_B, so although the fields match, an instance
                    /// cannot be moved from one color to the other.
                    /// </summary>
                    public class White {
                        public int on;
                        public int off;
                        public Green_B green_B = new Green_B();
                        public Blue_B blue_B = new Blue_B();
                        public Red red = new Red();
                        public class Green_B {
                            public int add;
                            public int subtract;
                        }
                        public class Blue_B {
                            public int add;
                            public int subtract;
                        }
                        public class Red {
                            public int add;
                            public int subtract;
                        }
                    }
                    public class Orange_B {
                        public int on;
                        public int off;
                        public Green_B green_B = new Green_B();
                        public Blue_B blue_B = new Blue_B();
                        public Red red = new Red();
                        public class Green_B {
                            public int add;
                            public int subtract;
                        }
                        public class Blue_B {
                            public int add;
                            public int subtract;
                        }
                        public class Red {
                            public int add;
                            public int subtract;
                        }
                    }
                }
            }
            /// <summary>
            /// Inside Switch the name Button resolves to Switch.Button, the two-int class below,
            /// not Factory.Button, so the path is _switch.button.white_Red with no standard level.
            /// </summary>
            public class Switch {
                public Pull pull = new Pull();
                public Button button = new Button();
                /// <summary>
                /// Four color groups with the same three ints each give 12 ints, for example
                /// _switch.pull.brown_B_Light.green_B.
                /// </summary>
                public class Pull {
                    public White white = new White();
                    public Orange_B orange_B = new Orange_B();
                    public Brown_A_Light brown_A_Light = new Brown_A_Light();
                    public Brown_B_Light brown_B_Light = new Brown_B_Light();
                    public class White {
                        public int red;
                        public int green_B;
                        public int blue_B;
                    }
                    public class Orange_B {
                        public int red;
                        public int green_B;
                        public int blue_B;
                    }
                    public class Brown_A_Light {
                        public int red;
                        public int green_B;
                        public int blue_B;
                    }
                    public class Brown_B_Light {
                        public int red;
                        public int green_B;
                        public int blue_B;
                    }
                }
                public class Button {
                    public int white_Red;
                    public int black_Red;
                }
            }
            /// <summary>
            /// Only the small size exists. Small mixes three direct ints with four nested groups
            /// whose shapes differ from one another.
            /// </summary>
            public class Gear {
                public Small small = new Small();
                public class Small {
                    public int blue_B;
                    public int purple_B;
                    public int pink_B;
                    public Grey grey = new Grey();
                    public Brown brown = new Brown();
                    public Orange orange = new Orange();
                    public Green green = new Green();
                    public class Grey {
                        public int light;
                        public int dark;
                    }
                    /// <summary>
                    /// Both _B and _A here are objects with light and dark, read as
                    /// gear.small.brown._a.dark.
                    /// </summary>
                    public class Brown {
                        public _B _b = new _B();
                        public _A _a = new _A();
                        public class _B {
                            public int light;
                            public int dark;
                        }
                        public class _A {
                            public int light;
                            public int dark;
                        }
                    }
                    /// <summary>
                    /// Here _b is a plain int while _a is an object, so gear.small.orange._b is
                    /// read directly but _a needs .light or .dark; in Green both _a and _b are
                    /// ints, and in Brown both are objects.
                    /// </summary>
                    public class Orange {
                        public int _b;
                        public _A _a = new _A();
                        public class _A {
                            public int light;
                            public int dark;
                        }
                    }
                    public class Green {
                        public int _a;
                        public int _b;
                    }
                }
            }
            /// <summary>
            /// A and B carry the same 12 names: four single directions plus eight two-part ones.
            /// The order inside a name matters: up_Right and right_Up are separate fields, as are
            /// right_Down and down_Right, left_Up and up_Left, and down_Left and left_Down.
            /// </summary>
            public class Conveyor {
                public A a = new A();
                public B b = new B();
                public class A {
                    public int left;
                    public int right;
                    public int up;
                    public int down;
                    public int up_Right;
                    public int right_Down;
                    public int left_Up;
                    public int down_Left;
                    public int left_Down;
                    public int up_Left;
                    public int down_Right;
                    public int right_Up;
                }
                public class B {
                    public int left;
                    public int right;
                    public int up;
                    public int down;
                    public int up_Right;
                    public int right_Down;
                    public int left_Up;
                    public int down_Left;
                    public int left_Down;
                    public int up_Left;
                    public int down_Right;
                    public int right_Up;
                }
            }
            /// <summary>
            /// Ball and Square share the same 12 field names but are separate types. Here blue,
            /// purple and pink carry no letter suffix, unlike the color fields in most other
            /// classes.
            /// </summary>
            public class Ball {
                public int red;
                public int orange_A;
                public int orange_B;
                public int yellow;
                public int green_A;
                public int green_B;
                public int blue;
                public int purple;
                public int pink;
                public int brown_B;
                public int black;
                public int white;
            }
            public class Square {
                public int red;
                public int orange_A;
                public int orange_B;
                public int yellow;
                public int green_A;
                public int green_B;
                public int blue;
                public int purple;
                public int pink;
                public int brown_B;
                public int black;
                public int white;
            }
            /// <summary>
            /// wheel.small and wheel.tank.small are independent ints; assigning one does not touch
            /// the other.
            /// </summary>
            public class Wheel {
                public int small;
                public int middle;
                public Tank tank = new Tank();
                public class Tank {
                    public int small;
                    public int middle;
                }
            }
            /// <summary>
            /// Inside Hide the name Bulb resolves to Hide.Bulb, not Factory.Bulb; its White and
            /// Yellow hold only left.
            /// </summary>
            public class Hide {
                public Bulb bulb = new Bulb();
                public class Bulb {
                    public White white = new White();
                    public Yellow yellow = new Yellow();
                    public class White {
                        public int left;
                    }
                    public class Yellow {
                        public int left;
                    }
                }
            }
        }
        /// <summary>
        /// One new Stage builds all five groups at once; the Hide declared below shadows
        /// Factory.Hide and Office.Hide within Stage.
        /// </summary>
        public class Stage {
            public Piano piano = new Piano();
            public Vibraphone vibraphone = new Vibraphone();
            public Drum_Kit drum_Kit = new Drum_Kit();
            public Trumpet trumpet = new Trumpet();
            public Hide hide = new Hide();
            /// <summary>
            /// The piano's black values are split between nested objects and plain ints on Piano
            /// itself, so the path to use depends on the value.
            /// </summary>
            public class Piano {
                public Standard standard = new Standard();
                public Triangle triangle = new Triangle();
                public class Standard {
                    public Black black = new Black();
                    public class Black {
                        public int right;
                    }
                }
                public class Triangle {
                    public Black black = new Black();
                    public class Black {
                        public int front;
                        public int right;
                    }
                }
                /// <summary>
                /// This int sits on Piano, not under standard.black, which holds only right: the
                /// standard piano's front is piano.standard_Black_Front, while the triangle piano's
                /// front is piano.triangle.black.front.
                /// </summary>
                public int standard_Black_Front;
                public int chair_Black;
            }
            /// <summary>
            /// A flat record of six color-named ints.
            /// </summary>
            public class Vibraphone {
                public int brown_B;
                public int white;
                public int black;
                public int green_A;
                public int blue_A;
                public int pink_A;
            }
            /// <summary>
            /// A flat record of ten ints; color and forest are plain fields beside the color names.
            /// </summary>
            public class Drum_Kit {
                public int red;
                public int orange_A;
                public int yellow;
                public int green_B;
                public int blue_B;
                public int purple_B;
                public int pink_A;
                public int black;
                public int color;
                public int forest;
            }
            public class Trumpet {
                public Right right = new Right();
                public Stand stand = new Stand();
                /// <summary>
                /// Seventeen ints; the double-underscore names are single fields, for example
                /// trumpet.right.pink_A__Red.
                /// </summary>
                public class Right {
                    public int golden;
                    public int silver;
                    public int green_Light;
                    public int blue_Light;
                    public int red;
                    public int orange_B;
                    public int green_A;
                    public int blue_A;
                    public int purple_B;
                    public int pink_A;
                    public int black;
                    public int yellow__White;
                    public int yellow__Orange_B;
                    public int yellow__Green_Light;
                    public int blue_Light__Blue_A;
                    public int pink_A__Red;
                    public int black__Red;
                }
                /// <summary>
                /// The object _column and the int column are different members:
                /// _column.trumpet.golden is one value and column is another. Here ball_Yellow and
                /// rocket are plain ints, whereas Hide.Trumpet.Stand holds objects named
                /// _ball_Yellow and _rocket.
                /// </summary>
                public class Stand {
                    public _Column _column = new _Column();
                    public class _Column {
                        /// <summary>
                        /// Trumpet here resolves to the _Column.Trumpet nested just below. If it
                        /// named Stage.Trumpet, building a Trumpet would build a Stand, then a
                        /// _Column, then another Trumpet without end, overflowing the stack.
                        /// </summary>
                        public Trumpet trumpet = new Trumpet();
                        public class Trumpet {
                            public int golden;
                        }
                    }
                    public int column;
                    public int ball_Yellow;
                    public int rocket;
                }
            }
            /// <summary>
            /// Inside Hide, Piano and Trumpet resolve to Hide's own nested classes, which hold left
            /// fields in place of Stage's right and front ones.
            /// </summary>
            public class Hide {
                public Piano piano = new Piano();
                public Trumpet trumpet = new Trumpet();
                public class Piano {
                    public Standard standard = new Standard();
                    public Triangle triangle = new Triangle();
                    public class Standard {
                        public Black black = new Black();
                        public class Black {
                            public int left;
                        }
                    }
                    public class Triangle {
                        public Black black = new Black();
                        public class Black {
                            public int left;
                        }
                    }
                }
                /// <summary>
                /// Left carries the same 17 field names as Stage.Trumpet.Right, but as a separate
                /// type.
                /// </summary>
                public class Trumpet {
                    public Left left = new Left();
                    public Stand stand = new Stand();
                    public class Left {
                        public int golden;
                        public int silver;
                        public int green_Light;
                        public int blue_Light;
                        public int red;
                        public int orange_B;
                        public int green_A;
                        public int blue_A;
                        public int purple_B;
                        public int pink_A;
                        public int black;
                        public int yellow__White;
                        public int yellow__Orange_B;
                        public int yellow__Green_Light;
                        public int blue_Light__Blue_A;
                        public int pink_A__Red;
                        public int black__Red;
                    }
                    /// <summary>
                    /// One new Stand allocates 7 objects: itself, its three wrappers and one
                    /// Trumpet inside each. The _Column variant has 16 fields with no golden, while
                    /// _Ball_Yellow and _Rocket have all 17.
                    /// </summary>
                    public class Stand {
                        public _Column _column = new _Column();
                        public _Ball_Yellow _ball_Yellow = new _Ball_Yellow();
                        public _Rocket _rocket = new _Rocket();
                        public class _Column {
                            /// <summary>
                            /// As in Stage.Trumpet.Stand, this Trumpet resolves to the innermost
                            /// nested class; if it meant Hide.Trumpet, construction would recurse
                            /// through Stand and _Column without end.
                            /// </summary>
                            public Trumpet trumpet = new Trumpet();
                            public class Trumpet {
                                public int silver;
                                public int green_Light;
                                public int blue_Light;
                                public int red;
                                public int orange_B;
                                public int green_A;
                                public int blue_A;
                                public int purple_B;
                                public int pink_A;
                                public int black;
                                public int yellow__White;
                                public int yellow__Orange_B;
                                public int yellow__Green_Light;
                                public int blue_Light__Blue_A;
                                public int pink_A__Red;
                                public int black__Red;
                            }
                        }
                        public class _Ball_Yellow {
                            public Trumpet trumpet = new Trumpet();
                            public class Trumpet {
                                public int golden;
                                public int silver;
                                public int green_Light;
                                public int blue_Light;
                                public int red;
                                public int orange_B;
                                public int green_A;
                                public int blue_A;
                                public int purple_B;
                                public int pink_A;
                                public int black;
                                public int yellow__White;
                                public int yellow__Orange_B;
                                public int yellow__Green_Light;
                                public int blue_Light__Blue_A;
                                public int pink_A__Red;
                                public int black__Red;
                            }
                        }
                        public class _Rocket {
                            public Trumpet trumpet = new Trumpet();
                            public class Trumpet {
                                public int golden;
                                public int silver;
                                public int green_Light;
                                public int blue_Light;
                                public int red;
                                public int orange_B;
                                public int green_A;
                                public int blue_A;
                                public int purple_B;
                                public int pink_A;
                                public int black;
                                public int yellow__White;
                                public int yellow__Orange_B;
                                public int yellow__Green_Light;
                                public int blue_Light__Blue_A;
                                public int pink_A__Red;
                                public int black__Red;
                            }
                        }
                    }
                }
            }
        }
        public partial class Japanese {
            /// <summary>
            /// object is a C# keyword, so the field is named _object. Frame and _object are both
            /// created whenever Japanese is constructed.
            /// </summary>
            public Frame frame = new Frame();
            public Object _object = new Object();
            public partial class Frame {
                /// <summary>
                /// Eight groups, each allocated as soon as a Frame is built.
                /// </summary>
                public Brick_Base brick_Base = new Brick_Base();
                public Dojo dojo = new Dojo();
                public Roof roof = new Roof();
                public Castle_Golden_Carp castle_Golden_Carp = new Castle_Golden_Carp();
                public Torii torii = new Torii();
                public Jinja jinja = new Jinja();
                public Candle candle = new Candle();
                public Hide hide = new Hide();
                /// <summary>
                /// A single grey_Dark group of five ints, reached as
                /// brick_Base.grey_Dark.stair_Left.
                /// </summary>
                public class Brick_Base {
                    public Grey_Dark grey_Dark = new Grey_Dark();
                    public class Grey_Dark {
                        public int plane;
                        public int slope_Left;
                        public int slope_Right;
                        public int stair_Left;
                        public int stair_Right;
                    }
                }
                public partial class Dojo {
                    public Wall wall = new Wall();
                    public partial class Wall {
                        /// <summary>
                        /// Two different Brown_B types meet here: within Bottom the name means
                        /// Bottom.Brown_B, which holds standard and right, while within Wall it
                        /// means Wall.Brown_B, so wall.brown_B and wall.bottom.brown_B are not
                        /// interchangeable.
                        /// </summary>
                        public Bottom bottom = new Bottom();
                        public Brown_B brown_B = new Brown_B();
                        public class Bottom {
                            public Brown_B brown_B = new Brown_B();
                            public class Brown_B {
                                public int standard;
                                public int right;
                            }
                        }
                        public partial class Brown_B {
                            /// <summary>
                            /// Both members are created as soon as a Wall.Brown_B is built, so
                            /// wall.brown_B.white can be read without first assigning it.
                            /// </summary>
                            public White white = new White();
                            public Brown_A brown_A = new Brown_A();
                        }
                    }
                }
            }
        }
    }
}
