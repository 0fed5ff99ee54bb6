/*
 * Defines a tree of nested plain classes under _Tile.Id that group integer slots by category
 * (vehicles, school, restaurant, food, drink), then by colour, and in places by a side named
 * right, front or left. The file has no methods, so nothing here reads or writes the values: each
 * int starts at zero and holds whatever other code assigns. Each field of a class type has its own
 * initializer, so constructing an outer node builds its whole subtree at once, and a dotted path
 * such as school.table.brown_B.a cannot hit null unless a caller reassigns a node. The Hide
 * classes mirror groups that sit beside them, mostly with left-side slots, so the two trees have
 * to be extended together by hand.
 */
using UnityEngine;

/// <summary>
/// _Tile
/// </summary>
public partial class _Tile : MonoBehaviour {


    public partial class Id {

        /// <summary>
        /// Id/Vehicle
        /// </summary>
        public partial class Vehicle {

            /// <summary>
            /// Nine colour slots, one int each, all zero until assigned; a Motorcycle instance
            /// keeps its own copy of each value.
            /// </summary>
            public class Motorcycle {
                public int red;
                public int orange_A;
                public int yellow;
                public int green_B;
                public int blue_B;
                public int purple_B;
                public int pink_A;
                public int white;
                public int black;
            }
            /// <summary>
            /// Car has only four of the colours Motorcycle has. A colour missing here, such as
            /// yellow, has no slot, so code written as car.yellow is a compile error rather than a
            /// zero read.
            /// </summary>
            public class Car {
                public int red;
                public int blue_B;
                public int green_B;
                public int pink_A;
            }
        }
        /// <summary>
        /// School is not partial and has no Serializable attribute, so Unity's serializer stores
        /// none of its values and they exist only at runtime. new School() runs the field
        /// initializers below in text order and builds the full subtree before any constructor body
        /// runs.
        /// </summary>
        public class School {

            /// <summary>
            /// Two colour slots; unlike Table and Chair, Blackboard has no per-colour subclass.
            /// </summary>
            public class Blackboard {
                public int black;
                public int green;
            }
            /// <summary>
            /// Each colour gets its own nested type with the same a and b members. Because the
            /// types are distinct, table.brown_B = new Orange_B() does not compile, so each colour
            /// field can only hold its matching type.
            /// </summary>
            public class Table {
                public class Brown_B {
                    public int a;
                    public int b;
                }
                public class Orange_B {
                    public int a;
                    public int b;
                }
                public class Green_A {
                    public int a;
                    public int b;
                }
                public class Blue_A {
                    public int a;
                    public int b;
                }
                public class Pink_B {
                    public int a;
                    public int b;
                }
                /// <summary>
                /// These initializers make every colour node non-null as soon as a Table is built.
                /// For example, new Table().pink_B.b reads 0 at once, with no null check needed.
                /// </summary>
                public Brown_B brown_B = new Brown_B();
                public Orange_B orange_B = new Orange_B();
                public Green_A green_A = new Green_A();
                public Blue_A blue_A = new Blue_A();
                public Pink_B  pink_B = new Pink_B();
            }
            /// <summary>
            /// Chair keeps right and front slots per colour. The left slot for the same colour
            /// lives in hide.chair, so adding a colour here also needs a matching class in
            /// Hide.Chair to keep the sides complete.
            /// </summary>
            public class Chair {
                public class Brown_B {
                    public int right;
                    public int front;
                }
                public class Orange_B {
                    public int right;
                    public int front;
                }
                public class Green_A {
                    public int right;
                    public int front;
                }
                public class Blue_A {
                    public int right;
                    public int front;
                }
                public class Pink_B {
                    public int right;
                    public int front;
                }
                public Brown_B brown_B = new Brown_B();
                public Orange_B orange_B = new Orange_B();
                public Green_A green_A = new Green_A();
                public Blue_A blue_A = new Blue_A();
                public Pink_B  pink_B = new Pink_B();
            }
            /// <summary>
            /// Eight colour slots in one flat class; a colour without a field has no value to read.
            /// </summary>
            public class Compass {
                public int white;
                public int grey;
                public int black;
                public int brown_B;
                public int yellow;
                public int red;
                public int blue_A;
                public int pink;
            }
            /// <summary>
            /// Brown_B has three shades (Light, plain, Dark) as separate ints, while most other
            /// colours have one slot. Code that loops over colours must name each shade itself.
            /// </summary>
            public class Inertia_Ball {
                public int brown_B_Light;
                public int brown_B;
                public int brown_B_Dark;
                public int black;
                public int white;
                public int red;
                public int orange_A;
                public int orange_B;
                public int green_A;
                public int green_B;
                public int greenblue;
                public int blue_A;
                public int blue_B;
                public int purple_B;
                public int pink_A;
            }
            
            /// <summary>
            /// These two ints sit directly on School rather than in a sub-object, so they are read
            /// as school.fan_Ceiling, with no intermediate node.
            /// </summary>
            public int fan_Ceiling;
            public int eye_Test_Paper;

            /// <summary>
            /// Building one School creates 23 objects: School 1, blackboard 1, table 1 plus 5
            /// colours, chair 1 plus 5, compass 1, inertia_Ball 1, and hide 1 plus its chair 1 plus
            /// 5 colours. That is 1+1+6+6+1+1+7 = 23.
            /// </summary>
            public Blackboard    blackboard     = new Blackboard   ();
            public Table         table          = new Table        ();
            public Chair         chair          = new Chair        ();
            public Compass       compass        = new Compass      ();
            public Inertia_Ball  inertia_Ball   = new Inertia_Ball ();

            /// <summary>
            /// Inside Hide, the simple name Chair binds to Hide.Chair, which is declared here, not
            /// to School.Chair. So hide.chair has only left slots per colour, and the chair field
            /// beside it is the one with right and front.
            /// </summary>
            public class Hide {
                public class Chair {
                    public class Brown_B {
                        public int left;
                    }
                    public class Orange_B {
                        public int left;
                    }
                    public class Green_A {
                        public int left;
                    }
                    public class Blue_A {
                        public int left;
                    }
                    public class Pink_B {
                        public int left;
                    }
                    public Brown_B  brown_B   = new Brown_B();
                    public Orange_B orange_B  = new Orange_B();
                    public Green_A  green_A   = new Green_A();
                    public Blue_A   blue_A    = new Blue_A();
                    public Pink_B   pink_B    = new Pink_B();
                }
                /// <summary>
                /// Left
                /// </summary>
                public Chair chair = new Chair ();
            }
            /// <summary>
            /// Holds the left-side counterparts; it is built eagerly like the other School fields,
            /// so school.hide.chair.blue_A.left is readable straight after construction.
            /// </summary>
            public Hide hide = new Hide ();
        }
        /// <summary>
        /// Restaurant, like School, is non-partial and carries no Serializable attribute. Its
        /// nested names such as Table and Hide are separate types from School's, even where the
        /// names match.
        /// </summary>
        public class Restaurant {
            /// <summary>
            /// Three brown shades, each split into Standard and _Color, and each of those holds
            /// only a right slot. The left slot for the same shade and variant sits under
            /// hide.menu_Outdoor.
            /// </summary>
            public class Menu_Outdoor {
                public class Brown_B_Light {
                    public class Standard {
                        public int right;
                    }
                    public class _Color {
                        public int right;
                    }
                    public Standard standard     = new Standard ();
                    public _Color   _color       = new _Color   ();
                }
                public class Brown_B_Middle {
                    public class Standard {
                        public int right;
                    }
                    public class _Color {
                        public int right;
                    }
                    public Standard standard     = new Standard ();
                    public _Color   _color       = new _Color   ();
                }
                public class Brown_B_Dark {
                    public class Standard {
                        public int right;
                    }
                    public class _Color {
                        public int right;
                    }
                    public Standard standard     = new Standard ();
                    public _Color   _color       = new _Color   ();
                }
                /// <summary>
                /// Each shade node is created here, so a path such as
                /// menu_Outdoor.brown_B_Dark._color.right is always backed by an object unless a
                /// caller replaces it.
                /// </summary>
                public Brown_B_Light  brown_B_Light  = new Brown_B_Light  ();
                public Brown_B_Middle brown_B_Middle = new Brown_B_Middle ();
                public Brown_B_Dark   brown_B_Dark   = new Brown_B_Dark   ();
            }
            /// <summary>
            /// Holds one nested Japanese group with three slots. This Japanese is a different type
            /// from Food.Japanese, even though both have an onigiri field.
            /// </summary>
            public class Easy_Roll_Banner {
                public class Japanese {
                    public int onigiri;
                    public int salmon;
                    public int flower;
                }
                public Japanese japanese = new Japanese ();
            }
            /// <summary>
            /// Restaurant.Table stores one flat int per colour, whereas School.Table nests a and b
            /// under each colour. Code that handles both tables cannot share member paths.
            /// </summary>
            public class Table {
                public int red;
                public int orange_B;
                public int green_A;
                public int green_B;
                public int blue_B;
                public int purple_B;
                public int pink_B;
                public int brown_B;
                public int white;
            }
            /// <summary>
            /// Sofa has nine colours, each with right and front. Hide.Sofa declares the same nine
            /// colours with left only; a colour added here needs the same class added there to have
            /// a left slot.
            /// </summary>
            public class Sofa {
                public class Red {
                    public int right;
                    public int front;
                }
                public class Orange_B {
                    public int right;
                    public int front;
                }
                public class Green_A {
                    public int right;
                    public int front;
                }
                public class Green_B {
                    public int right;
                    public int front;
                }
                public class Blue_B {
                    public int right;
                    public int front;
                }
                public class Purple_B {
                    public int right;
                    public int front;
                }
                public class Pink_B {
                    public int right;
                    public int front;
                }
                public class Brown_B {
                    public int right;
                    public int front;
                }
                public class White {
                    public int right;
                    public int front;
                }
                /// <summary>
                /// Every colour node is created eagerly, so sofa.white.front reads 0 on a fresh
                /// Restaurant.
                /// </summary>
                public Red      red      = new Red ();
                public Orange_B orange_B = new Orange_B ();
                public Green_A  green_A  = new Green_A ();
                public Green_B  green_B  = new Green_B ();
                public Blue_B   blue_B   = new Blue_B ();
                public Purple_B purple_B = new Purple_B ();
                public Pink_B   pink_B   = new Pink_B ();
                public Brown_B  brown_B  = new Brown_B ();
                public White    white    = new White ();
            }
            /// <summary>
            /// Three flat slots, one per drink kind, with no colour split.
            /// </summary>
            public class Vending_Machine {
                public int coca_Cola;
                public int pepsi;
                public int vita;
            }
            /// <summary>
            /// Four colours, each with an empty slot and two filled variants. Green_A has no entry
            /// here, although Sofa has one, so colour sets differ from group to group.
            /// </summary>
            public class Beer_Case {
                public class Red {
                    public int empty;
                    public int beer_Green;
                    public int beer_Yellow;
                }
                public class Orange_B {
                    public int empty;
                    public int beer_Green;
                    public int beer_Yellow;
                }
                public class Green_B {
                    public int empty;
                    public int beer_Green;
                    public int beer_Yellow;
                }
                public class Blue_B {
                    public int empty;
                    public int beer_Green;
                    public int beer_Yellow;
                }
                /// <summary>
                /// The four colour nodes are created here, matching the four nested classes one to
                /// one.
                /// </summary>
                public Red      red      = new Red ();
                public Orange_B orange_B = new Orange_B ();
                public Green_B  green_B  = new Green_B ();
                public Blue_B   blue_B   = new Blue_B ();
            }
            /// <summary>
            /// Inside Restaurant.Hide, the simple names Menu_Outdoor and Sofa bind to the classes
            /// declared within Hide, which hold left slots, not to the right/front versions on
            /// Restaurant.
            /// </summary>
            public class Hide {
                public class Menu_Outdoor {
                    /// <summary>
                    /// Mirrors Restaurant.Menu_Outdoor shade by shade and variant by variant, but
                    /// each leaf has left instead of right. The two trees share no type, so a
                    /// change to one is not reflected in the other.
                    /// </summary>
                    public class Brown_B_Light {
                        public class Standard {
                            public int left;
                        }
                        public class _Color {
                            public int left;
                        }
                        public Standard standard     = new Standard ();
                        public _Color   _color       = new _Color   ();
                    }
                    public class Brown_B_Middle {
                        public class Standard {
                            public int left;
                        }
                        public class _Color {
                            public int left;
                        }
                        public Standard standard     = new Standard ();
                        public _Color   _color       = new _Color   ();
                    }
                    public class Brown_B_Dark {
                        public class Standard {
                            public int left;
                        }
                        public class _Color {
                            public int left;
                        }
                        public Standard standard     = new Standard ();
                        public _Color   _color       = new _Color   ();
                    }
                    public Brown_B_Light  brown_B_Light  = new Brown_B_Light  ();
                    public Brown_B_Middle brown_B_Middle = new Brown_B_Middle ();
                    public Brown_B_Dark   brown_B_Dark   = new Brown_B_Dark   ();
                }
                /// <summary>
                /// Same nine colours as Restaurant.Sofa, with only a left slot each. The front slot
                /// has no hidden counterpart.
                /// </summary>
                public class Sofa {
                    public class Red {
                        public int left;
                    }
                    public class Orange_B {
                        public int left;
                    }
                    public class Green_A {
                        public int left;
                    }
                    public class Green_B {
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
                    public class Brown_B {
                        public int left;
                    }
                    public class White {
                        public int left;
                    }
                    /// <summary>
                    /// Each left-side colour node is created eagerly, so hide.sofa.purple_B.left is
                    /// readable at once.
                    /// </summary>
                    public Red      red      = new Red ();
                    public Orange_B orange_B = new Orange_B ();
                    public Green_A  green_A  = new Green_A ();
                    public Green_B  green_B  = new Green_B ();
                    public Blue_B   blue_B   = new Blue_B ();
                    public Purple_B purple_B = new Purple_B ();
                    public Pink_B   pink_B   = new Pink_B ();
                    public Brown_B  brown_B  = new Brown_B ();
                    public White    white    = new White ();
                }

                /// <summary>
                /// Left
                /// </summary>
                public Menu_Outdoor menu_Outdoor = new Menu_Outdoor ();
                /// <summary>
                /// Left
                /// </summary>
                public Sofa         sofa         = new Sofa ();
            }

            /// <summary>
            /// Initializers run in this order when a Restaurant is built. Each creates its whole
            /// subtree, so the hide field at the end already has its menu_Outdoor and sofa nodes
            /// when construction returns.
            /// </summary>
            public Menu_Outdoor     menu_Outdoor        = new Menu_Outdoor ();
            public Easy_Roll_Banner easy_Roll_Banner    = new Easy_Roll_Banner ();
            public Table            table               = new Table ();
            public Sofa             sofa                = new Sofa ();
            public Vending_Machine  vending_Machine     = new Vending_Machine ();
            public Beer_Case        beer_Case           = new Beer_Case ();
            public Hide             hide                = new Hide ();
        }
        /// <summary>
        /// Id/Food
        /// </summary>
        public class Food {
            /// <summary>
            /// Rice mixes three flat dish slots with a nested Bowl that has five colour slots.
            /// </summary>
            public class Rice {
                public class Bowl {
                    public int grey;
                    public int orange_B;
                    public int green_A;
                    public int blue_A;
                    public int pink;
                }
                /// <summary>
                /// Flat ints for dish kinds, read directly as rice.curry and so on, beside the bowl
                /// sub-object.
                /// </summary>
                public int curry_Omelet;
                public int tomato_Sauce;
                public int curry;
                public Bowl  bowl   = new Bowl ();
            }
            /// <summary>
            /// Cake holds one nested Birthday group with a single pink slot; the nesting leaves
            /// room for more colours without changing the cake path.
            /// </summary>
            public class Cake {
                public class Birthday {
                    public int pink;
                }
                public Birthday birthday = new Birthday ();
            }
            /// <summary>
            /// Food.Japanese is a separate type from Restaurant.Easy_Roll_Banner.Japanese. Writing
            /// to one onigiri field leaves the other unchanged.
            /// </summary>
            public class Japanese {
                /// <summary>
                /// Fifteen flat slots for sushi kinds. The hoso_ entries are four variants kept as
                /// separate ints, not a nested group.
                /// </summary>
                public class Sushi {
                    public int salmon;
                    public int maguro;
                    public int hirame;
                    public int aobudai;
                    public int unagi;
                    public int tamago;
                    public int tako;
                    public int kanikama;
                    public int abocado;
                    public int gunkan;
                    public int flower;
                    public int hoso_Green;
                    public int hoso_Red;
                    public int hoso_Brown;
                    public int hoso_Tamago;
                }
                /// <summary>
                /// Two flat slots beside the sushi sub-object; the dango name lists three colours
                /// in one field rather than one slot per colour.
                /// </summary>
                public int onigiri;
                public int dango_Pink_White_Green;
                public Sushi sushi  = new Sushi ();
            }

            /// <summary>
            /// Five flat food slots directly on Food, read as food.bread and so on.
            /// </summary>
            public int turkey;
            public int fast_Food;
            public int red_Bean_Bun;
            public int bread;
            public int watermelon;

            /// <summary>
            /// Created eagerly in this order, so food.japanese.sushi.tako is readable on a fresh
            /// Food.
            /// </summary>
            public Rice      rice       = new Rice ();
            public Cake      cake       = new Cake ();
            public Japanese  japanese   = new Japanese ();

        }
        public partial class Drink {
            /// <summary>
            /// Cup groups the visible drink vessels. Mug and Tea each nest a White holding right
            /// and hot_Right; the left versions are under hide.cup.
            /// </summary>
            public class Cup {
                /// <summary>
                /// Mug and Tea have the same shape (White with right and hot_Right), but they are
                /// distinct types and cannot be swapped.
                /// </summary>
                public class Mug {
                    public class White {
                        public int right;
                        public int hot_Right;
                    }
                    public White white = new White ();
                }
                public class Tea {
                    public class White {
                        public int right;
                        public int hot_Right;
                    }
                    public White white = new White ();
                }
                /// <summary>
                /// Two flat slots, standard and hot; Eastern has no side or colour split.
                /// </summary>
                public class Eastern {
                    public int standard;
                    public int hot;
                }
                /// <summary>
                /// Eight colour slots for one vessel shape. The colour list differs from Glass_Wine
                /// and Glass_Juice, so a colour valid for one glass may be missing on another.
                /// </summary>
                public class Glass_Long {
                    public int blue_A;
                    public int white;
                    public int brown_B;
                    public int red;
                    public int orange_B;
                    public int yellow;
                    public int green_A;
                    public int purple_B;
                }
                /// <summary>
                /// Beer holds only a right slot.
                /// </summary>
                public class Beer {
                    public int right;
                }
                /// <summary>
                /// Glass_Wine has red_Dark as well as red. Glass_Juice has the same colours minus
                /// red_Dark.
                /// </summary>
                public class Glass_Wine {
                    public int red_Dark;
                    public int red;
                    public int orange_B;
                    public int yellow;
                    public int green_A;
                    public int purple_B;
                }
                public class Glass_Juice {
                    public int red;
                    public int orange_B;
                    public int yellow;
                    public int green_A;
                    public int purple_B;
                }
                
                /// <summary>
                /// Every vessel node is created when a Cup is built, so cup.glass_Juice.yellow
                /// reads 0 with no null check.
                /// </summary>
                public Mug          mug        = new Mug ();
                public Tea          tea        = new Tea ();
                public Eastern      eastern    = new Eastern ();
                public Glass_Long   glass_Long = new Glass_Long ();
                public Beer         beer       = new Beer ();
                public Glass_Wine   glass_Wine = new Glass_Wine ();
                public Glass_Juice  glass_Juice= new Glass_Juice ();
            }
            /// <summary>
            /// Carton's rectangle variants hold a left slot, unlike most visible groups in this
            /// file, which use right.
            /// </summary>
            public class Carton {
                public class Rectangle {
                    public class Milk {
                        public int left;
                    }
                    public class Lemon_Tea {
                        public int left;
                    }
                    public Milk      milk         = new Milk ();
                    public Lemon_Tea lemon_Tea    = new Lemon_Tea ();
                }
                public Rectangle rectangle = new Rectangle ();
            }
            /// <summary>
            /// Each wine field names a colour combination in one int rather than nesting colours.
            /// </summary>
            public class Bottle {
                public class Wine {
                    public int green_B_White;
                    public int brown_B_Brown_A;
                    public int red_Dark_Brown_B;
                    public int yellow_Black;
                    public int yellow_Black_White;
                }
                public Wine  wine   = new Wine ();
            }
            public partial class Hide {
                /// <summary>
                /// Left
                /// </summary>
                public partial class Cup {
                    /// <summary>
                    /// Inside Hide.Cup, Mug means this class, not Drink.Cup.Mug. Its White carries
                    /// left and hot_Left plus flower and rose decoration groups that the visible
                    /// White lacks.
                    /// </summary>
                    public class Mug {
                        /// <summary>
                        /// Left
                        /// </summary>
                        public class White{
                            public int left;
                            public int hot_Left;

                            /// <summary>
                            /// Holds decoration slots for the right-hand side of the left-side mug.
                            /// Flower has three variants (Single, Step_2, Step_1), each with the
                            /// same five colours, and Rose has four colours.
                            /// </summary>
                            public class _Right {
                                public class Flower {
                                    public class Single{
                                        public int yellow;
                                        public int white;
                                        public int red;
                                        public int green;
                                        public int blue;
                                    }
                                    public class Step_2{
                                        public int yellow;
                                        public int white;
                                        public int red;
                                        public int green;
                                        public int blue;
                                    }
                                    public class Step_1{
                                        public int yellow;
                                        public int white;
                                        public int red;
                                        public int green;
                                        public int blue;
                                    }
                                    /// <summary>
                                    /// Initializers run in text order, so step_2 is created before
                                    /// step_1. Nothing depends on that order, because each node
                                    /// only holds its own ints.
                                    /// </summary>
                                    public Single single = new Single ();
                                    public Step_2 step_2 = new Step_2 ();
                                    public Step_1 step_1 = new Step_1 ();
                                }
                                public class Rose {
                                    public int red;
                                    public int pink;
                                    public int yellow;
                                    public int white;
                                }
                                public Flower flower = new Flower ();
                                public Rose   rose   = new Rose ();
                            }
                            /// <summary>
                            /// Same shape as _Right but a separate set of types, so _left.flower
                            /// cannot be assigned a _Right.Flower. Each side keeps its own values.
                            /// </summary>
                            public class _Left {
                                public class Flower {
                                    public class Single{
                                        public int yellow;
                                        public int white;
                                        public int red;
                                        public int green;
                                        public int blue;
                                    }
                                    public class Step_2{
                                        public int yellow;
                                        public int white;
                                        public int red;
                                        public int green;
                                        public int blue;
                                    }
                                    public class Step_1{
                                        public int yellow;
                                        public int white;
                                        public int red;
                                        public int green;
                                        public int blue;
                                    }
                                    public Single single = new Single ();
                                    public Step_2 step_2 = new Step_2 ();
                                    public Step_1 step_1 = new Step_1 ();
                                }
                                public class Rose {
                                    public int red;
                                    public int pink;
                                    public int yellow;
                                    public int white;
                                }
                                public Flower flower = new Flower ();
                                public Rose   rose   = new Rose ();
                            }
                            /// <summary>
                            /// Both sides are built eagerly, so white._left.rose.pink and
                            /// white._right.rose.pink are two independent slots, both zero at
                            /// first.
                            /// </summary>
                            public _Right _right = new _Right ();
                            public _Left  _left  = new _Left ();
                        }
                        /// <summary>
                        /// Left
                        /// </summary>
                        public White white = new White ();
                    }
                    public partial class Tea {
                        /// <summary>
                        /// Left
                        /// </summary>
                        public partial class White{
                            /// <summary>
                            /// Left counterparts of the visible Tea.White's right and hot_Right.
                            /// </summary>
                            public int left;
                            public int hot_Left;

                            /// <summary>
                            /// A separate _Right tree for the tea cup with the same members as the
                            /// mug's _Right. Writing mug decoration values does not change tea
                            /// values.
                            /// </summary>
                            public class _Right {
                                public class Flower {
                                    public class Single{
                                        public int yellow;
                                        public int white;
                                        public int red;
                                        public int green;
                                        public int blue;
                                    }
                                    public class Step_2{
                                        public int yellow;
                                        public int white;
                                        public int red;
                                        public int green;
                                        public int blue;
                                    }
                                    public class Step_1{
                                        public int yellow;
                                        public int white;
                                        public int red;
                                        public int green;
                                        public int blue;
                                    }
                                    public Single single = new Single ();
                                    public Step_2 step_2 = new Step_2 ();
                                    public Step_1 step_1 = new Step_1 ();
                                }
                                public class Rose {
                                    public int red;
                                    public int pink;
                                    public int yellow;
                                    public int white;
                                }
                                public Flower flower = new Flower ();
                                public Rose   rose   = new Rose ();
                            }
                            /// <summary>
                            /// Here _Right binds to the Tea.White._Right declared just above, not
                            /// to the one nested in Mug.White.
                            /// </summary>
                            public _Right _right = new _Right ();
                            public _Left  _left  = new _Left ();
                        }
                        /// <summary>
                        /// Left
                        /// </summary>
                        public White white = new White ();
                    }
                    /// <summary>
                    /// Inside Hide.Cup, Mug and Tea bind to the classes declared within Hide.Cup,
                    /// so hide.cup.mug.white is the left-side White with flower and rose groups.
                    /// </summary>
                    public Mug          mug         = new Mug ();
                    public Tea          tea         = new Tea ();
                    public Eastern      eastern     = new Eastern ();
                    public Glass_Long   glass_Long  = new Glass_Long ();
                    public Beer         beer        = new Beer ();
                    public Glass_Wine   glass_Wine  = new Glass_Wine ();
                    public Glass_Juice  glass_Juice = new Glass_Juice ();
                }
                /// <summary>
                /// Cup here binds to Hide.Cup, which is nested in Hide, not to Drink.Cup. So
                /// hide.cup and the cup field on Drink have different types.
                /// </summary>
                public Cup      cup    = new Cup ();
                public Carton   carton = new Carton ();
                public Bottle   bottle = new Bottle ();
            }


            /// <summary>
            /// At Drink level, Cup binds to Drink.Cup. So drink.cup.mug.white has right and
            /// hot_Right, while drink.hide.cup.mug.white has the left-side members.
            /// </summary>
            public Cup      cup    = new Cup ();
            public Carton   carton = new Carton ();
            public Bottle   bottle = new Bottle ();
            /// <summary>
            /// The last field initialized, so drink.hide is built after cup, carton and bottle. Its
            /// own subtree is complete as soon as its constructor returns.
            /// </summary>
            public Hide     hide   = new Hide ();

        }
    }
}
