/*
 * Declares a tree of plain data holders nested under _Tile.Id.Drink.Hide.Cup, with no methods, so
 * values are read and written only through the public fields. Most branches share one shape: a
 * Flower holding Single, Step_2 and Step_1, each with five ints named yellow, white, red, green
 * and blue, plus a Rose with four ints named red, pink, yellow and white. Every object field has
 * an initializer, so constructing a holder builds the subtrees declared here at once, with the
 * ints starting at 0. The nested classes are ordinary C# objects, not MonoBehaviours.
 */
using UnityEngine;

public partial class _Tile : MonoBehaviour
{
    public partial class Id
    {
        public partial class Drink
        {
            public partial class Hide
            {
                public partial class Cup
                {
                    public partial class Tea
                    {
                        public partial class White
                        {
                            /// <summary>
                            /// _Left under Tea.White is one instance of the shared branch shape. A
                            /// new _Left runs the flower and rose initializers below, allocating
                            /// six objects (_Left, Flower, Single, Step_2, Step_1 and Rose) and
                            /// nineteen ints (3 × 5 + 4), all zero. It is a different type from
                            /// Beer._Left further down, even though the two have the same members,
                            /// so an instance of one cannot be assigned where the other is
                            /// expected.
                            /// </summary>
                            public class _Left
                            {
                                /// <summary>
                                /// The initializer runs before any constructor body, so flower is
                                /// non-null as soon as a _Left exists. It becomes null only if code
                                /// assigns null to this public field; after that, paths such as
                                /// flower.single.red throw NullReferenceException.
                                /// </summary>
                                public Flower flower = new Flower();

                                /// <summary>
                                /// Flower groups three records of five ints, but they are separate
                                /// classes rather than three fields of one type. Code that must
                                /// treat single, step_2 and step_1 alike has to name each one, or
                                /// use overloads or reflection. There is no common base type or
                                /// interface here to write against.
                                /// </summary>
                                public class Flower
                                {
                                    /// <summary>
                                    /// Field initializers in Flower run in declaration order:
                                    /// single, then step_2, then step_1. None of them reads
                                    /// another, so reordering the declarations changes nothing
                                    /// observable.
                                    /// </summary>
                                    public Single single = new Single();

                                    /// <summary>
                                    /// Single holds five public int fields that default to 0 and
                                    /// have no range checks. Negative values and any value up to
                                    /// int.MaxValue are stored exactly as written.
                                    /// </summary>
                                    public class Single
                                    {
                                        /// <summary>
                                        /// In C#'s default unchecked context, adding 1 to
                                        /// 2147483647 here wraps to -2147483648 without an
                                        /// exception. A build with checked arithmetic would throw
                                        /// OverflowException instead.
                                        /// </summary>
                                        public int yellow;
                                        public int white;
                                        public int red;
                                        public int green;
                                        public int blue;
                                    }

                                    /// <summary>
                                    /// Nothing in these classes relates step_2 to step_1. Declaring
                                    /// step_2 first only fixes the order in which the two objects
                                    /// are constructed.
                                    /// </summary>
                                    public Step_2 step_2 = new Step_2();

                                    /// <summary>
                                    /// Step_2 uses the same five names as Single and Step_1, but
                                    /// the fields are not shared. Writing step_2.red leaves
                                    /// single.red and step_1.red unchanged.
                                    /// </summary>
                                    public class Step_2
                                    {
                                        public int yellow;
                                        public int white;
                                        public int red;
                                        public int green;
                                        public int blue;
                                    }

                                    /// <summary>
                                    /// A path such as flower.step_1.blue follows two object
                                    /// references from the _Left instance. The holder objects are
                                    /// allocated once at construction and then reused, so repeated
                                    /// writes allocate nothing.
                                    /// </summary>
                                    public Step_1 step_1 = new Step_1();

                                    /// <summary>
                                    /// Step_1 is a class, so passing flower.step_1 to a method
                                    /// passes a reference. Any writes the method makes are visible
                                    /// through flower.step_1 afterwards.
                                    /// </summary>
                                    public class Step_1
                                    {
                                        public int yellow;
                                        public int white;
                                        public int red;
                                        public int green;
                                        public int blue;
                                    }
                                }

                                /// <summary>
                                /// rose is created alongside flower and is independent of it. Its
                                /// red, yellow and white fields are unrelated to the fields of the
                                /// same names inside Single, Step_2 and Step_1.
                                /// </summary>
                                public Rose rose = new Rose();

                                /// <summary>
                                /// Rose has four ints and a pink field where the Flower records
                                /// have green and blue. Copying values between a Single and a Rose
                                /// therefore means matching fields by name, and green and blue have
                                /// no counterpart.
                                /// </summary>
                                public class Rose
                                {
                                    /// <summary>
                                    /// A new Rose starts with red, pink, yellow and white at 0, so
                                    /// reading 0 cannot tell an untouched field from one explicitly
                                    /// set to 0.
                                    /// </summary>
                                    public int red;
                                    public int pink;
                                    public int yellow;
                                    public int white;
                                }
                            }
                        }
                    }

                    /// <summary>
                    /// Eastern sits directly in Cup, beside Tea, and holds the branch shape itself
                    /// with no colour branch in between. An Eastern instance therefore reaches its
                    /// values as flower.single.yellow, one reference shorter than a Glass_Long
                    /// branch.
                    /// </summary>
                    public class Eastern
                    {
                        /// <summary>
                        /// As in the other branches, flower is allocated when Eastern is
                        /// constructed. A fresh Eastern already holds 19 zeroed ints across its
                        /// Flower records and its Rose.
                        /// </summary>
                        public Flower flower = new Flower();

                        public class Flower
                        {
                            /// <summary>
                            /// Eastern.Flower.Single is its own type. From outside Cup it must be
                            /// written as _Tile.Id.Drink.Hide.Cup.Eastern.Flower.Single, because
                            /// several sibling classes also declare a nested Flower and Single.
                            /// </summary>
                            public Single single = new Single();

                            public class Single
                            {
                                public int yellow;
                                public int white;
                                public int red;
                                public int green;
                                public int blue;
                            }

                            /// <summary>
                            /// Eastern's step_2 and step_1 each hold five independent ints, and
                            /// nothing here keeps them in step with single.
                            /// </summary>
                            public Step_2 step_2 = new Step_2();

                            public class Step_2
                            {
                                public int yellow;
                                public int white;
                                public int red;
                                public int green;
                                public int blue;
                            }

                            /// <summary>
                            /// Every field is public and mutable, so any holder of an Eastern
                            /// reference can change step_1 values or replace the step_1 object
                            /// itself. Other references to the replaced object keep seeing its old
                            /// values.
                            /// </summary>
                            public Step_1 step_1 = new Step_1();

                            public class Step_1
                            {
                                public int yellow;
                                public int white;
                                public int red;
                                public int green;
                                public int blue;
                            }
                        }

                        /// <summary>
                        /// Eastern.Rose again has pink in place of green and blue. Its red field is
                        /// separate from the red fields under flower.
                        /// </summary>
                        public Rose rose = new Rose();

                        /// <summary>
                        /// Every Rose class shown has the same four fields, but the classes are
                        /// unrelated types. Which Rose a write lands in is fixed entirely by the
                        /// path used to reach it.
                        /// </summary>
                        public class Rose
                        {
                            public int red;
                            public int pink;
                            public int yellow;
                            public int white;
                        }
                    }

                    /// <summary>
                    /// Glass_Long is the largest holder here, with eight colour branches: blue_A,
                    /// white, brown_B, red, orange_B, yellow, green_A and purple_B. Each uses the
                    /// shared shape, so new Glass_Long() allocates 1 + 8 × 6 = 49 objects and holds
                    /// 8 × 19 = 152 ints, all zero.
                    /// </summary>
                    public class Glass_Long
                    {
                        /// <summary>
                        /// Initializers run in declaration order, so blue_A's subtree is built
                        /// first and purple_B's last. No branch refers to another, so this order
                        /// has no effect on the stored values.
                        /// </summary>
                        public Blue_A blue_A = new Blue_A();

                        /// <summary>
                        /// Blue_A and its seven sibling branch classes are distinct types with
                        /// identical members. A method written for Blue_A.Flower.Single cannot
                        /// accept White.Flower.Single without a separate overload.
                        /// </summary>
                        public class Blue_A
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }

                        /// <summary>
                        /// The type White here binds to Glass_Long.White, declared just below.
                        /// Tea.White, which holds the first _Left, is nested in Tea and is not
                        /// reachable by its simple name from inside Glass_Long.
                        /// </summary>
                        public White white = new White();

                        /// <summary>
                        /// The Single and Step classes of Glass_Long.White each contain an int
                        /// named white. It belongs to those inner classes and does not clash with
                        /// this class name or with Glass_Long's white field, because each lives in
                        /// a different scope.
                        /// </summary>
                        public class White
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }

                        /// <summary>
                        /// brown_B follows the same layout. From a Glass_Long its values are
                        /// reached through paths such as brown_B.flower.step_2.green, three
                        /// references deep.
                        /// </summary>
                        public Brown_B brown_B = new Brown_B();

                        public class Brown_B
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }

                        /// <summary>
                        /// The field red and the class Red differ only in case, which C# treats as
                        /// different identifiers. The field red is the branch object and is
                        /// distinct from the int red fields inside its Single, Step_2, Step_1 and
                        /// Rose.
                        /// </summary>
                        public Red red = new Red();

                        public class Red
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    /// <summary>
                                    /// From a Glass_Long, the path red.flower.single.red ends at
                                    /// this int. The path red.rose.red reaches a different int in
                                    /// the same branch.
                                    /// </summary>
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }

                        /// <summary>
                        /// This Orange_B is nested in Glass_Long and is unrelated to the Orange_B
                        /// declared later under Glass_Wine. The two share only a simple name.
                        /// </summary>
                        public Orange_B orange_B = new Orange_B();

                        public class Orange_B
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }

                        /// <summary>
                        /// The field yellow names the branch object, and each of its Single,
                        /// Step_2, Step_1 and Rose also has an int called yellow. So
                        /// yellow.flower.single.yellow and yellow.rose.yellow read two different
                        /// ints.
                        /// </summary>
                        public Yellow yellow = new Yellow();

                        public class Yellow
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }

                        /// <summary>
                        /// Green_A is declared inside Glass_Long, so its simple name is visible
                        /// only within Glass_Long. The green_A field in Glass_Wine resolves its
                        /// type name from Glass_Wine outward and never reaches this class.
                        /// </summary>
                        public Green_A green_A = new Green_A();

                        public class Green_A
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }

                        /// <summary>
                        /// purple_B is the last initializer run when a Glass_Long is constructed.
                        /// As in the other branches, its Rose and its three Flower records start at
                        /// zero.
                        /// </summary>
                        public Purple_B purple_B = new Purple_B();

                        public class Purple_B
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }
                    }

                    /// <summary>
                    /// Beer holds one loose int, left, and two full branches, _right and _left. new
                    /// Beer() allocates 1 + 2 × 6 = 13 objects and holds 2 × 19 + 1 = 39 ints.
                    /// </summary>
                    public class Beer
                    {
                        /// <summary>
                        /// left is a plain int with no tie to the _left object below. Nothing here
                        /// updates it when values under _left change.
                        /// </summary>
                        public int left;

                        /// <summary>
                        /// _right is constructed before _left because it is declared first. The two
                        /// branches are independent, so the order has no visible effect.
                        /// </summary>
                        public _Right _right = new _Right();

                        /// <summary>
                        /// Beer._Right and Beer._Left have the same members but are separate types.
                        /// A routine that fills one side cannot be reused on the other without
                        /// duplicating it or using reflection.
                        /// </summary>
                        public class _Right
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    /// <summary>
                                    /// From a Beer this Single is reached as _right.flower.single.
                                    /// Its five ints start at 0 and are independent of those under
                                    /// _left.flower.single.
                                    /// </summary>
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }

                        /// <summary>
                        /// _left (an object) and left (an int) differ only by the leading
                        /// underscore. The compiler rejects most mix-ups, because left has no
                        /// flower or rose member and _left cannot be used as an int.
                        /// </summary>
                        public _Left _left = new _Left();

                        /// <summary>
                        /// This _Left is Beer._Left, not Tea.White._Left at the top of the file.
                        /// Each is reachable by simple name only inside its own enclosing class.
                        /// </summary>
                        public class _Left
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                /// <summary>
                                /// Beer._Left.Rose starts at zero like the Rose under _right, but
                                /// writing one never changes the other.
                                /// </summary>
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }
                    }

                    public partial class Glass_Wine
                    {
                        /// <summary>
                        /// Glass_Wine's branches reuse the names Red, Orange_B and Yellow from
                        /// Glass_Long, but as nested types of Glass_Wine they are separate classes;
                        /// Red_Dark appears only here. The four branches declared here with the
                        /// shared shape allocate 4 × 6 = 24 objects and hold 4 × 19 = 76 ints at
                        /// construction.
                        /// </summary>
                        public Red_Dark red_Dark = new Red_Dark();

                        /// <summary>
                        /// Red_Dark follows the shared shape, so code holding a new Glass_Wine can
                        /// read red_Dark.flower.single.yellow without a null check. The value is 0
                        /// until written.
                        /// </summary>
                        public class Red_Dark
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                /// <summary>
                                /// Red_Dark.Rose.red and Red_Dark.Flower.Single.red share a name
                                /// but are separate storage. On a new object, setting one to 5
                                /// leaves the other at 0.
                                /// </summary>
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }

                        /// <summary>
                        /// Inside Glass_Wine, the name Red binds to Glass_Wine.Red below, not to
                        /// Glass_Long.Red, which is nested in a sibling class and out of scope
                        /// here.
                        /// </summary>
                        public Red red = new Red();

                        public class Red
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }

                        /// <summary>
                        /// A Glass_Wine.Orange_B cannot be assigned to Glass_Long's orange_B field
                        /// even though both classes have flower and rose. C# matches types by
                        /// declaration, not by shape.
                        /// </summary>
                        public Orange_B orange_B = new Orange_B();

                        public class Orange_B
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }

                        /// <summary>
                        /// Each Glass_Wine object builds its own Yellow subtree. Writing to one
                        /// instance's yellow.flower or yellow.rose leaves another instance's values
                        /// untouched.
                        /// </summary>
                        public Yellow yellow = new Yellow();

                        public class Yellow
                        {
                            public Flower flower = new Flower();

                            public class Flower
                            {
                                public Single single = new Single();

                                public class Single
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_2 step_2 = new Step_2();

                                public class Step_2
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }

                                public Step_1 step_1 = new Step_1();

                                public class Step_1
                                {
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                            }

                            public Rose rose = new Rose();

                            public class Rose
                            {
                                public int red;
                                public int pink;
                                public int yellow;
                                public int white;
                            }
                        }

                        /// <summary>
                        /// C# resolves Green_A by searching Glass_Wine's members and then its
                        /// enclosing classes, and Glass_Long.Green_A is not among them. This
                        /// field's type is therefore a different class from Glass_Long's, and it
                        /// needs an accessible parameterless constructor for this initializer to
                        /// compile.
                        /// </summary>
                        public Green_A green_A = new Green_A();

                        /// <summary>
                        /// Purple_B is resolved the same way as Green_A, so it is not
                        /// Glass_Long.Purple_B. Its object is created here along with the other
                        /// Glass_Wine branches whenever a Glass_Wine is constructed.
                        /// </summary>
                        public Purple_B purple_B = new Purple_B();
                    }
                }
            }
        }
    }
}
