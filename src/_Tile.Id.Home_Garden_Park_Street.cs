/*
 * Declares a tree of nested plain C# classes under _Tile.Id, grouped by place (Home's Garden and
 * Other, Park, Street, Vehicle) and then by object and color, whose leaves are public int fields.
 * No method is declared, so the only behavior is field initialization. Every class-typed field
 * creates its child with new, so constructing a node such as Hide, Park or Street builds its whole
 * subtree at once, with every int at 0. Callers read and write values through dotted paths.
 * Separate instances share no state unless a caller assigns one reference into another. Same-named
 * nested types under different parents are distinct types even when their fields match.
 */
using UnityEngine;

public partial class _Tile : MonoBehaviour {
    public partial class Id {
        public partial class Home {
            public partial class Garden {
                public partial class Coat_Hanger {
                    public partial class Hanger {
                        public partial class Brown_B {
                            public partial class Shirt {
                            }
                            /// <summary>
                            /// Seven int fields and no constructor, so new Trousers() leaves all
                            /// seven at 0 until a caller assigns them. Code outside the tree
                            /// reaches the type by its full path,
                            /// _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Trousers.
                            /// </summary>
                            public class Trousers {
                                /// <summary>
                                /// A plain int defaults to 0 and ranges from -2147483648 to
                                /// 2147483647. In C#'s default unchecked context, 2147483647 + 1
                                /// wraps to -2147483648 rather than throwing, and the same holds
                                /// for every int field in this tree.
                                /// </summary>
                                public int blue_B_Light;
                                public int blue_B_Dark;
                                public int brown_B;
                                public int brown_A;
                                public int black;
                                public int grey;
                                public int white;
                            }
                            /// <summary>
                            /// Nine int fields. Shorts.brown_B and Trousers.brown_B belong to
                            /// different classes and different instances, so writing one never
                            /// changes the other.
                            /// </summary>
                            public class Shorts {
                                public int red;
                                public int orange_B;
                                public int green_B;
                                public int blue_B;
                                public int pink_B;
                                public int brown_B;
                                public int black;
                                public int grey;
                                public int white;
                            }
                            /// <summary>
                            /// Five int fields with no child objects, so creating a Dress is a
                            /// single allocation.
                            /// </summary>
                            public class Dress {
                                public int red;
                                public int green_A;
                                public int blue_A;
                                public int pink_B;
                                public int white;
                            }
                            /// <summary>
                            /// Six int fields, all 0 after construction.
                            /// </summary>
                            public class Overalls {
                                public int orange_B;
                                public int red;
                                public int blue_B;
                                public int green_B;
                                public int pink_B;
                                public int brown_B;
                            }
                            /// <summary>
                            /// Only one field, white, so a Waistcoat carries a single value.
                            /// </summary>
                            public class Waistcoat {
                                public int white;
                            }
                            /// <summary>
                            /// Panties has the same five field names as Bra and Towel, yet each is
                            /// its own type. A Panties value cannot be assigned to a Bra or Towel
                            /// variable, so code treating them alike must name each type or copy
                            /// field by field.
                            /// </summary>
                            public class Panties {
                                public int white;
                                public int yellow;
                                public int green_A;
                                public int blue_A;
                                public int pink_B;
                            }
                            /// <summary>
                            /// Same field list as Panties and Towel, with no shared base type, so
                            /// no variable typed as one can hold the others.
                            /// </summary>
                            public class Bra {
                                public int white;
                                public int yellow;
                                public int green_A;
                                public int blue_A;
                                public int pink_B;
                            }
                            /// <summary>
                            /// Four int fields whose compound names are used exactly as declared;
                            /// each is independent of the others.
                            /// </summary>
                            public class Socks {
                                public int white_Grey_Light;
                                public int white_Red;
                                public int white_Green_B;
                                public int white_Blue_B;
                            }
                            /// <summary>
                            /// Five int fields matching Panties and Bra by name only; a Towel
                            /// instance shares no storage with either.
                            /// </summary>
                            public class Towel {
                                public int white;
                                public int yellow;
                                public int green_A;
                                public int blue_A;
                                public int pink_B;
                            }
                        }
                        /// <summary>
                        /// Declared directly inside Hanger, not inside Brown_B, so its path is
                        /// ...Coat_Hanger.Hanger.Quilt. It holds a single int, white.
                        /// </summary>
                        public class Quilt {
                            public int white;
                        }
                    }
                }
                /// <summary>
                /// Field initializers run in declaration order before any constructor body, so new
                /// Hide() builds mailbox, then potting, then watering_Can. With every nested
                /// initializer it creates 63 objects: 1 Hide, 1 Mailbox, 1 Left, 3 _Mailbox, 1
                /// Potting, 8 color nodes, 40 Flower, Single, Step_2, Step_1 and Rose objects, 1
                /// Watering_Can and 7 Watering_Can color nodes.
                /// </summary>
                public class Hide {
                    /// <summary>
                    /// None of the class-typed fields is readonly, so a caller can replace or null
                    /// them. After hide.mailbox = null, any read through hide.mailbox.left throws
                    /// NullReferenceException.
                    /// </summary>
                    public Mailbox mailbox = new Mailbox();
                    public Potting potting = new Potting();
                    public Watering_Can watering_Can = new Watering_Can();
                    /// <summary>
                    /// Holds only left. It is created when Hide is constructed, and it creates its
                    /// Left, which in turn creates three _Mailbox instances.
                    /// </summary>
                    public class Mailbox {
                        public Left left = new Left();
                        /// <summary>
                        /// All three fields use the _Mailbox type declared at Garden level, so they
                        /// carry the same nine ints. Each initializer makes its own instance, so
                        /// setting left.white.red = 2 leaves left.brown_B.red and left.black.red at
                        /// 0.
                        /// </summary>
                        public class Left {
                            /// <summary>
                            /// This field name is unrelated to the Brown_B class under Hanger or
                            /// under Platform. Its type is _Mailbox.
                            /// </summary>
                            public _Mailbox brown_B = new _Mailbox();
                            public _Mailbox white = new _Mailbox();
                            public _Mailbox black = new _Mailbox();
                        }
                    }
                    /// <summary>
                    /// Eight color nodes, each its own class holding a Flower and a Rose. Because
                    /// _Red.Flower and _White.Flower are separate types, no single typed variable
                    /// can hold both. Code that handles colors alike must name each type or use
                    /// reflection.
                    /// </summary>
                    public class Potting {
                        public _Orange_A _orange_A = new _Orange_A();
                        public _Red _red = new _Red();
                        public _Orange_B _orange_B = new _Orange_B();
                        public _Green_A _green_A = new _Green_A();
                        public _Blue_A _blue_A = new _Blue_A();
                        public _Purple_B _purple_B = new _Purple_B();
                        public _Pink_A _pink_A = new _Pink_A();
                        public _White _white = new _White();
                        /// <summary>
                        /// One _Orange_A is six objects: itself, Flower with its Single, Step_2 and
                        /// Step_1, and Rose, all created by field initializers.
                        /// </summary>
                        public class _Orange_A {
                            public Flower flower = new Flower();
                            public Rose rose = new Rose();
                            public class Flower {
                                /// <summary>
                                /// The three stages are created in the order single, step_2,
                                /// step_1. The order matters only to initializer side effects, and
                                /// these initializers have none beyond allocation.
                                /// </summary>
                                public Single single = new Single();
                                public Step_2 step_2 = new Step_2();
                                public Step_1 step_1 = new Step_1();
                                /// <summary>
                                /// Four ints without yellow, unlike Step_2 and Step_1 beside it and
                                /// unlike the Single of the other seven Potting colors. So
                                /// potting._orange_A.flower.single.yellow does not compile, while
                                /// potting._red.flower.single.yellow does.
                                /// </summary>
                                public class Single {
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                /// <summary>
                                /// Five ints including yellow, the same names as Step_1, but a
                                /// separate type, so a Step_2 instance cannot be stored where a
                                /// Step_1 is expected.
                                /// </summary>
                                public class Step_2 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                /// <summary>
                                /// Same five names as Step_2. Each stage object holds its own
                                /// values, so writing step_1.red leaves step_2.red unchanged.
                                /// </summary>
                                public class Step_1 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }
                            /// <summary>
                            /// Four ints. pink appears here but in none of the Flower stages, and
                            /// green and blue appear in the stages but not here.
                            /// </summary>
                            public class Rose {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }
                        /// <summary>
                        /// Same shape as _Orange_A, except that its Single also has yellow. This
                        /// five-field Single layout repeats for _Orange_B, _Green_A, _Blue_A,
                        /// _Purple_B, _Pink_A and _White.
                        /// </summary>
                        public class _Red {
                            public Flower flower = new Flower();
                            public Rose rose = new Rose();
                            public class Flower {
                                public Single single = new Single();
                                public Step_2 step_2 = new Step_2();
                                public Step_1 step_1 = new Step_1();
                                /// <summary>
                                /// Five ints, yellow first, matching Step_2 and Step_1 by name.
                                /// </summary>
                                public class Single {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_2 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_1 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }
                            /// <summary>
                            /// Same four names as every other Potting Rose, yet _Red.Rose is a type
                            /// of its own.
                            /// </summary>
                            public class Rose {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }
                        /// <summary>
                        /// Not the Playground.Orange_B type under Park. The names differ by the
                        /// leading underscore, and the two classes share no fields or base type.
                        /// </summary>
                        public class _Orange_B {
                            public Flower flower = new Flower();
                            public Rose rose = new Rose();
                            public class Flower {
                                public Single single = new Single();
                                public Step_2 step_2 = new Step_2();
                                public Step_1 step_1 = new Step_1();
                                public class Single {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_2 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_1 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }
                            public class Rose {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }
                        /// <summary>
                        /// Potting's _Green_A and Watering_Can's Green_A are unrelated types with
                        /// different members: this one holds a Flower and a Rose, that one a single
                        /// left int.
                        /// </summary>
                        public class _Green_A {
                            public Flower flower = new Flower();
                            public Rose rose = new Rose();
                            public class Flower {
                                public Single single = new Single();
                                public Step_2 step_2 = new Step_2();
                                public Step_1 step_1 = new Step_1();
                                public class Single {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_2 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_1 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }
                            public class Rose {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }
                        /// <summary>
                        /// Same layout as _Red: a Flower with three five-int stages and a four-int
                        /// Rose, all created with this node.
                        /// </summary>
                        public class _Blue_A {
                            public Flower flower = new Flower();
                            public Rose rose = new Rose();
                            public class Flower {
                                public Single single = new Single();
                                public Step_2 step_2 = new Step_2();
                                public Step_1 step_1 = new Step_1();
                                public class Single {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_2 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_1 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }
                            public class Rose {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }
                        /// <summary>
                        /// Potting and Watering_Can both have a purple_B entry, but their types
                        /// share nothing beyond the color name.
                        /// </summary>
                        public class _Purple_B {
                            public Flower flower = new Flower();
                            public Rose rose = new Rose();
                            public class Flower {
                                public Single single = new Single();
                                public Step_2 step_2 = new Step_2();
                                public Step_1 step_1 = new Step_1();
                                public class Single {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_2 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_1 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }
                            public class Rose {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }
                        /// <summary>
                        /// Same layout as the other colors. Its field _pink_A is initialized
                        /// seventh of Potting's eight fields.
                        /// </summary>
                        public class _Pink_A {
                            public Flower flower = new Flower();
                            public Rose rose = new Rose();
                            public class Flower {
                                public Single single = new Single();
                                public Step_2 step_2 = new Step_2();
                                public Step_1 step_1 = new Step_1();
                                public class Single {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_2 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_1 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }
                            public class Rose {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }
                        /// <summary>
                        /// The last Potting color, initialized last. Potting has no yellow node,
                        /// while Watering_Can has Yellow but neither Orange_B nor White, so a color
                        /// present in one group may be absent in the other.
                        /// </summary>
                        public class _White {
                            public Flower flower = new Flower();
                            public Rose rose = new Rose();
                            public class Flower {
                                public Single single = new Single();
                                public Step_2 step_2 = new Step_2();
                                public Step_1 step_1 = new Step_1();
                                public class Single {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_2 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                public class Step_1 {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }
                            public class Rose {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }
                    }
                    /// <summary>
                    /// Seven color nodes, each its own class holding only left. Totalling them
                    /// means reading all seven fields by name, since no common type links them.
                    /// </summary>
                    public class Watering_Can {
                        public Red red = new Red();
                        public Orange_A orange_A = new Orange_A();
                        public Yellow yellow = new Yellow();
                        public Green_A green_A = new Green_A();
                        public Blue_A blue_A = new Blue_A();
                        public Purple_B purple_B = new Purple_B();
                        public Pink_A pink_A = new Pink_A();
                        /// <summary>
                        /// Holds one int. new Red() creates no children, so it is the smallest node
                        /// in Hide.
                        /// </summary>
                        public class Red {
                            public int left;
                        }
                        public class Orange_A {
                            public int left;
                        }
                        public class Yellow {
                            public int left;
                        }
                        public class Green_A {
                            public int left;
                        }
                        public class Blue_A {
                            public int left;
                        }
                        public class Purple_B {
                            public int left;
                        }
                        public class Pink_A {
                            public int left;
                        }
                    }
                }
                /// <summary>
                /// Declared at Garden level rather than inside Hide.Mailbox, so Left's three fields
                /// share this one type. It has nine ints, all 0 after new.
                /// </summary>
                public class _Mailbox {
                    public int red;
                    public int orange_A;
                    public int green_B;
                    public int blue_B;
                    public int purple_B;
                    public int pink_B;
                    public int brown_B;
                    public int white;
                    public int black;
                }
            }
            /// <summary>
            /// Sibling of Garden under Home. Constructing Other builds Platform, and Platform
            /// builds Brown_B and Grey, each with its own Stair, six objects in all.
            /// </summary>
            public class Other {
                public Platform platform = new Platform();
                public class Platform {
                    public Brown_B brown_B = new Brown_B();
                    public Grey grey = new Grey();
                    /// <summary>
                    /// Not the Brown_B under Coat_Hanger.Hanger: same simple name, different
                    /// enclosing type. Inside Platform, the name Brown_B resolves to this one.
                    /// </summary>
                    public class Brown_B {
                        public int standard;
                        public int front;
                        public int bridge;
                        public Stair stair = new Stair();
                        /// <summary>
                        /// Three ints. Stair.front is separate from Brown_B.front, so brown_B.front
                        /// and brown_B.stair.front hold independent values.
                        /// </summary>
                        public class Stair {
                            public int left;
                            public int right;
                            public int front;
                        }
                    }
                    /// <summary>
                    /// Same fields as Platform.Brown_B, including a nested Stair, but both Grey and
                    /// Grey.Stair are distinct types from their Brown_B counterparts.
                    /// </summary>
                    public class Grey {
                        public int standard;
                        public int front;
                        public int bridge;
                        public Stair stair = new Stair();
                        public class Stair {
                            public int left;
                            public int right;
                            public int front;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// new Park() creates 28 objects: Park, Bench with Plank, Standard, A, B and C (6), Bin,
        /// Lamp and Black (2), Playground with 4 colors, each holding a Slope and a Stair (13),
        /// Swing, Column with Vertical and Horizontal (3), and Pinwheel. Unity serializes a plain
        /// class held in a MonoBehaviour field only when it is marked [System.Serializable], and
        /// none of these types is.
        /// </summary>
        public class Park {
            public Bench bench = new Bench();
            public Bin bin = new Bin();
            public Lamp lamp = new Lamp();
            public Playground playground = new Playground();
            public Swing swing = new Swing();
            public Column column = new Column();
            public Pinwheel pinwheel = new Pinwheel();
            /// <summary>
            /// Holds two nodes, plank and standard, created in that order when Bench is
            /// constructed.
            /// </summary>
            public class Bench {
                public Plank plank = new Plank();
                public Standard standard = new Standard();
                /// <summary>
                /// Three ints whose double-underscore names are used as declared; each field is
                /// independent.
                /// </summary>
                public class Plank {
                    public int brown_B_Light__Black;
                    public int brown_B_Dark__Black;
                    public int white;
                }
                /// <summary>
                /// A, B and C declare identical fields, but each is a separate type with its own
                /// instance, so standard.a.white and standard.c.white never share a value.
                /// </summary>
                public class Standard {
                    public A a = new A();
                    public B b = new B();
                    public C c = new C();
                    public class A {
                        public int brown_B_Light;
                        public int brown_B_Dark;
                        public int white;
                    }
                    public class B {
                        public int brown_B_Light;
                        public int brown_B_Dark;
                        public int white;
                    }
                    public class C {
                        public int brown_B_Light;
                        public int brown_B_Dark;
                        public int white;
                    }
                }
            }
            /// <summary>
            /// Distinct from Street.Bin. They share brown_B, orange_A, orange_B, green_B, blue_B
            /// and pink_B. Only this one has brown_A and purple_B, and only Street.Bin has red,
            /// black and white.
            /// </summary>
            public class Bin {
                public int brown_B;
                public int brown_A;
                public int orange_A;
                public int orange_B;
                public int green_B;
                public int blue_B;
                public int purple_B;
                public int pink_B;
            }
            /// <summary>
            /// Holds a single Black node with four ints, created along with the Lamp.
            /// </summary>
            public class Lamp {
                public Black black = new Black();
                public class Black {
                    public int white;
                    public int yellow;
                    public int green;
                    public int blue;
                }
            }
            /// <summary>
            /// Four color nodes, each holding four ints plus a Slope and a Stair. One new
            /// Playground() therefore creates 13 objects.
            /// </summary>
            public class Playground {
                public Orange_B orange_B = new Orange_B();
                public Green_A green_A = new Green_A();
                public Blue_A blue_A = new Blue_A();
                public Pink_A pink_A = new Pink_A();
                /// <summary>
                /// slope.left and stair.left are different fields in different objects, as are the
                /// two right fields, so each of the four can hold its own value.
                /// </summary>
                public class Orange_B {
                    public int block;
                    public int ladder;
                    public int railing;
                    public int frame;
                    public Slope slope = new Slope();
                    public Stair stair = new Stair();
                    public class Slope {
                        public int left;
                        public int right;
                    }
                    public class Stair {
                        public int left;
                        public int right;
                    }
                }
                /// <summary>
                /// Same layout as Orange_B, with its own nested Slope and Stair types.
                /// </summary>
                public class Green_A {
                    public int block;
                    public int ladder;
                    public int railing;
                    public int frame;
                    public Slope slope = new Slope();
                    public Stair stair = new Stair();
                    public class Slope {
                        public int left;
                        public int right;
                    }
                    public class Stair {
                        public int left;
                        public int right;
                    }
                }
                /// <summary>
                /// Same six members as the other Playground colors. Its Slope and Stair are types
                /// scoped to Blue_A.
                /// </summary>
                public class Blue_A {
                    public int block;
                    public int ladder;
                    public int railing;
                    public int frame;
                    public Slope slope = new Slope();
                    public Stair stair = new Stair();
                    public class Slope {
                        public int left;
                        public int right;
                    }
                    public class Stair {
                        public int left;
                        public int right;
                    }
                }
                /// <summary>
                /// Last Playground color; its initializer runs last within Playground.
                /// </summary>
                public class Pink_A {
                    public int block;
                    public int ladder;
                    public int railing;
                    public int frame;
                    public Slope slope = new Slope();
                    public Stair stair = new Stair();
                    public class Slope {
                        public int left;
                        public int right;
                    }
                    public class Stair {
                        public int left;
                        public int right;
                    }
                }
            }
            /// <summary>
            /// Ten flat ints and no child objects, so new Swing() is a single allocation.
            /// </summary>
            public class Swing {
                public int orange_B;
                public int green_A;
                public int blue_A;
                public int pink;
                public int brown_B_Light;
                public int brown_B;
                public int brown_B_Dark;
                public int white;
                public int red;
                public int black;
            }
            /// <summary>
            /// Vertical and Horizontal carry the same six int names but are separate types, each
            /// created once per Column.
            /// </summary>
            public class Column {
                public Vertical vertical = new Vertical();
                public Horizontal horizontal = new Horizontal();
                public class Vertical {
                    public int white;
                    public int grey;
                    public int yellow;
                    public int orange_A;
                    public int pink_B;
                    public int black;
                }
                public class Horizontal {
                    public int white;
                    public int grey;
                    public int yellow;
                    public int orange_A;
                    public int pink_B;
                    public int black;
                }
            }
            /// <summary>
            /// color sits beside six color-named fields. Nothing here ties its value to them, so
            /// setting color leaves red through pink unchanged, and the reverse.
            /// </summary>
            public class Pinwheel {
                public int color;
                public int red;
                public int orange;
                public int green;
                public int blue;
                public int purple;
                public int pink;
            }
        }
        /// <summary>
        /// new Street() creates 14 objects: Street, Railing, Light with Yellow and White (3),
        /// Postbox with _B and _A (3), Telephone_Booth, Hydrant, Bin, Traffic_Cone, and Hide with
        /// its Railing (2). traffic_Lights and traffic_Pole are plain ints directly on Street.
        /// </summary>
        public class Street {
            public int traffic_Lights;
            public int traffic_Pole;
            public Railing railing = new Railing();
            public Light light = new Light();
            public Postbox postbox = new Postbox();
            public Telephone_Booth telephone_Booth = new Telephone_Booth();
            public Hydrant hydrant = new Hydrant();
            public Bin bin = new Bin();
            public Traffic_Cone traffic_Cone = new Traffic_Cone();
            public Hide hide = new Hide();
            /// <summary>
            /// Holds standard and right. Street.Hide.Railing is a different type holding only left.
            /// </summary>
            public class Railing {
                public int standard;
                public int right;
            }
            /// <summary>
            /// Yellow and White declare the same eight ints but are distinct types, each instance
            /// holding its own values.
            /// </summary>
            public class Light {
                public Yellow yellow = new Yellow();
                public White white = new White();
                public class Yellow {
                    public int black;
                    public int orange_A;
                    public int orange_B;
                    public int green_B;
                    public int blue_B;
                    public int purple_B;
                    public int pink_B;
                    public int white;
                }
                public class White {
                    public int black;
                    public int orange_A;
                    public int orange_B;
                    public int green_B;
                    public int blue_B;
                    public int purple_B;
                    public int pink_B;
                    public int white;
                }
            }
            /// <summary>
            /// _b is declared and created before _a. Only _B has green, so postbox._a.green does
            /// not compile.
            /// </summary>
            public class Postbox {
                public _B _b = new _B();
                public _A _a = new _A();
                public class _B {
                    public int red;
                    public int green;
                    public int pink;
                }
                public class _A {
                    public int red;
                    public int pink;
                }
            }
            /// <summary>
            /// Eleven flat ints, all 0 when Street is constructed.
            /// </summary>
            public class Telephone_Booth {
                public int red;
                public int orange_A;
                public int orange_B;
                public int green_A;
                public int blue_B;
                public int purple_B;
                public int pink_B;
                public int brown_B;
                public int brown_A;
                public int black;
                public int white;
            }
            /// <summary>
            /// Ten flat ints. orange_B is declared before orange_A, the reverse of Telephone_Booth;
            /// each field is still reached by name.
            /// </summary>
            public class Hydrant {
                public int red;
                public int orange_B;
                public int orange_A;
                public int green_B;
                public int blue_B;
                public int purple_B;
                public int pink_B;
                public int brown_B;
                public int grey;
                public int black;
            }
            /// <summary>
            /// Street's own Bin type. Inside Street, the name Bin resolves here, not to Park.Bin.
            /// </summary>
            public class Bin {
                public int orange_A;
                public int orange_B;
                public int red;
                public int green_B;
                public int blue_B;
                public int pink_B;
                public int brown_B;
                public int black;
                public int white;
            }
            /// <summary>
            /// Four ints with no child objects.
            /// </summary>
            public class Traffic_Cone {
                public int red;
                public int orange;
                public int yellow;
                public int pink;
            }
            /// <summary>
            /// Unrelated to Garden.Hide. Within Street, the name Hide means this type, which holds
            /// only railing.left.
            /// </summary>
            public class Hide {
                public Railing railing = new Railing();
                public class Railing {
                    public int left;
                }
            }
        }
        public partial class Vehicle {
            /// <summary>
            /// Created when Vehicle is constructed, like every class-typed field in this tree, and
            /// replaceable because it is not readonly.
            /// </summary>
            public Bicycle bicycle = new Bicycle();
            public Motorcycle motorcycle = new Motorcycle();
            public Car car = new Car();
            /// <summary>
            /// Eleven flat ints, all 0 after new Bicycle().
            /// </summary>
            public class Bicycle {
                public int red;
                public int orange_B;
                public int blue_B;
                public int yellow;
                public int green_Light;
                public int blue_Light;
                public int purple_B;
                public int pink_A;
                public int white;
                public int golden;
                public int black;
            }
        }
    }
}
