/*
 * Declares a deep tree of nested data classes inside _Tile.Id, with three branches: Drink.Hide
 * (Cup, Carton, Bottle), Shop and Office. The leaves are public int fields, named mostly after
 * colors or sides. There are no methods or logic, and each object-valued field is created eagerly
 * by its initializer, so constructing a node also builds every child object it holds, and every
 * int under it starts at 0. Values move only through the public fields, read and written by
 * whoever holds an instance, for example greenA.flower.step_1.red += 1. None of the classes
 * carries [System.Serializable], so Unity's serializer does not save fields of these types or show
 * them in the Inspector.
 */
using UnityEngine;  
using UnityEngine.SceneManagement; 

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
                    public partial class Glass_Wine
                    {
                        /// <summary>
                        /// Groups one Flower and one Rose, so a new Green_A holds 19 ints: Flower's
                        /// three parts times five colors gives 15, plus Rose's four. All start at
                        /// 0. It is a different type from the Green_A nested in Glass_Juice even
                        /// though the layouts match member for member, so values must be copied
                        /// between them field by field.
                        /// </summary>
                        public class Green_A 
                        {                                                                        
                            /// <summary>
                            /// The field comes before the Flower class it uses, which is fine
                            /// because C# resolves nested type names regardless of textual order.
                            /// The initializer runs every time a Green_A is constructed, so flower
                            /// is non-null on a fresh instance, but as a public field it can still
                            /// be overwritten with null by any caller.
                            /// </summary>
                            public Flower flower = new Flower();
                            /// <summary>
                            /// Flower splits its values into three sibling parts, Single, Step_2
                            /// and Step_1. They declare the same five color fields yet are separate
                            /// classes with no common base, so one cannot be passed or assigned
                            /// where another is expected.
                            /// </summary>
                            public class Flower 
                            {
                                /// <summary>
                                /// Initializers run in declaration order: single, then step_2, then
                                /// step_1. None reads another, so reordering these lines changes
                                /// nothing observable.
                                /// </summary>
                                public Single single = new Single();
                                public Step_2 step_2 = new Step_2();
                                public Step_1 step_1 = new Step_1();
                                public class Single
                                { 
                                    /// <summary>
                                    /// Plain ints default to 0 and nothing here clamps them.
                                    /// Negative values are accepted, and in C#'s default unchecked
                                    /// context, adding 1 to 2,147,483,647 wraps to -2,147,483,648
                                    /// without an error.
                                    /// </summary>
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
                                /// <summary>
                                /// Step_2 is listed before Step_1 both as a field and as a class.
                                /// That order has no effect on behavior, and callers must reach
                                /// each part by name.
                                /// </summary>
                                public class Step_2
                                { 
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    public int green;
                                    public int blue;
                                }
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
                            /// Rose has a different color set from Flower's parts: it has pink but
                            /// no green or blue, while the Flower parts have green and blue but no
                            /// pink. Code that walks color names must handle the two shapes
                            /// separately.
                            /// </summary>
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
                        /// Purple_B repeats Green_A's layout exactly: a Flower with three
                        /// five-color parts and a four-color Rose, 19 ints in total. The two
                        /// classes share no base type, so logic written against one cannot take the
                        /// other.
                        /// </summary>
                        public class Purple_B 
                        {
                            public Flower flower = new Flower();
                            public class Flower 
                            {
                                public Single single = new Single();
                                public Step_2 step_2 = new Step_2();
                                public Step_1 step_1 = new Step_1();
                                public class Single
                                { 
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    
                                    public int green;
                                    public int blue;
                                }
                                public class Step_2
                                { 
                                    public int yellow;
                                    public int white;
                                    public int red;
                                    
                                    public int green;
                                    public int blue;
                                }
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
                            /// Like every Rose here, this one is scoped to its parent.
                            /// Purple_B.Rose and Green_A.Rose are unrelated types, even though both
                            /// carry red, pink, yellow and white.
                            /// </summary>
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
    /// Glass_Juice holds one instance of each of its five color variants as fields. Constructing a
    /// Glass_Juice therefore builds five Flower objects, five Rose objects and fifteen Flower
    /// parts: 5 × 19 = 95 ints, all 0 at start.
    /// </summary>
    public class Glass_Juice
    {
        /// <summary>
        /// Each initializer resolves to the class nested inside Glass_Juice, because the innermost
        /// scope wins name lookup. green_A and purple_B therefore hold Glass_Juice.Green_A and
        /// Glass_Juice.Purple_B, not the Glass_Wine classes with the same names.
        /// </summary>
        public Red red = new Red();
        public Orange_B orange_B = new Orange_B();
        public Yellow yellow = new Yellow();
        public Green_A green_A = new Green_A();
        public Purple_B purple_B = new Purple_B();
        
        
        
        /// <summary>
        /// Red follows the shared color-variant shape: a Flower with Single, Step_2 and Step_1
        /// parts of five ints each, plus a four-int Rose.
        /// </summary>
        public class Red 
        {
                                    /// <summary>
                                    /// Both fields come before the nested classes they use. The
                                    /// uneven layout has no effect on compilation, and the
                                    /// initializers still run in field order: flower first, then
                                    /// rose.
                                    /// </summary>
                                    public Flower flower = new Flower();
                            
                            public Rose rose = new Rose();
            public class Flower 
            {
                public Single single = new Single();
                public Step_2 step_2 = new Step_2();
                public Step_1 step_1 = new Step_1();
                public class Single
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
                public class Step_2
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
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
                            /// Declared after Flower although its field was declared first. Type
                            /// declaration order inside a class is irrelevant to C#.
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
        /// Orange_B is a separate copy of the layout used by Red. The _B suffix is only part of the
        /// type name and ties it to no other class.
        /// </summary>
        public class Orange_B 
        {
                                    public Flower flower = new Flower();
                            
                            public Rose rose = new Rose();
            public class Flower 
            {
                public Single single = new Single();
                public Step_2 step_2 = new Step_2();
                public Step_1 step_1 = new Step_1();
                public class Single
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
                public class Step_2
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
                public class Step_1
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
            }
                            public class Rose 
            {
                public int red;
                public int pink;
                public int yellow;
                public int white;
            }
        }
        /// <summary>
        /// Yellow has the same 19-int shape as its siblings, so a value written through
        /// juice.yellow.rose.pink is not visible through any other variant.
        /// </summary>
        public class Yellow 
        {
                        public Flower flower = new Flower();
                            
                            public Rose rose = new Rose();
            public class Flower 
            {
                public Single single = new Single();
                public Step_2 step_2 = new Step_2();
                public Step_1 step_1 = new Step_1();
                public class Single
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
                public class Step_2
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
                public class Step_1
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
            }
                            public class Rose 
            {
                public int red;
                public int pink;
                public int yellow;
                public int white;
            }
        }
        /// <summary>
        /// Inside Glass_Juice this Green_A hides the name Glass_Wine.Green_A. Code outside must
        /// qualify which one it means, such as Cup.Glass_Juice.Green_A versus
        /// Cup.Glass_Wine.Green_A.
        /// </summary>
        public class Green_A 
        {
                        public Flower flower = new Flower();
                            
                            public Rose rose = new Rose();
            public class Flower 
            {
                public Single single = new Single();
                public Step_2 step_2 = new Step_2();
                public Step_1 step_1 = new Step_1();
                public class Single
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
                public class Step_2
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
                public class Step_1
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
            }
                            public class Rose 
            {
                public int red;
                public int pink;
                public int yellow;
                public int white;
            }
        }
        /// <summary>
        /// This is the last of the five juice variants. Adding a sixth needs both a nested class
        /// and a matching field with an initializer in Glass_Juice, or Glass_Juice will not create
        /// an instance of it.
        /// </summary>
        public class Purple_B 
        {
                        public Flower flower = new Flower();
                            
                            public Rose rose = new Rose();
            public class Flower 
            {
                public Single single = new Single();
                public Step_2 step_2 = new Step_2();
                public Step_1 step_1 = new Step_1();
                public class Single
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
                public class Step_2
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
                public class Step_1
                { 
                    public int yellow;
                    public int white;
                    public int red;
                    public int green;
                    public int blue;
                }
            }
                            public class Rose 
            {
                public int red;
                public int pink;
                public int yellow;
                public int white;
            }
        }
    }
    
                    
                }//cup
            
    
                    /// <summary>
                    /// Carton is a small branch: one Rectangle holding two children, Milk and
                    /// Lemon_Tea, each with a single right field.
                    /// </summary>
                    public class Carton
                    {
                        /// <summary>
                        /// Created eagerly, so carton.rectangle.milk.right can be read on a fresh
                        /// Carton and returns 0 rather than throwing a NullReferenceException.
                        /// </summary>
                        public Rectangle rectangle = new Rectangle();
                        public class Rectangle 
                        {
                            public Milk milk = new Milk();
                            public class Milk 
                            {
                                public int right;
                            }
                            
                            /// <summary>
                            /// Lemon_Tea mirrors Milk with its own right field. The two are
                            /// separate objects of separate types, so a value written to one is
                            /// never seen through the other.
                            /// </summary>
                            public Lemon_Tea lemon_Tea = new Lemon_Tea();
                            public class Lemon_Tea 
                            {
                                public int right;
                            }
                            
                        }
                    }//carton                               
                            
        
        
                                        /// <summary>
                                        /// Bottle nests its data one level deeper than the Cup
                                        /// glasses do. Everything sits under a single Wine object,
                                        /// which holds five two-color variants.
                                        /// </summary>
                                        public class Bottle 
                        {
                            
                                    public Wine wine = new Wine();
                                    
                            public class Wine
                            {
                                /// <summary>
                                /// Five initializers mean five variants, so a new Wine builds 5
                                /// Flower and 5 Rose objects: 5 × 19 = 95 ints, all 0.
                                /// </summary>
                                public Green_B_White green_B_White = new Green_B_White();
                                public Brown_B_Brown_A brown_B_Brown_A = new Brown_B_Brown_A();
                                public Red_Dark_Brown_B red_Dark_Brown_B = new Red_Dark_Brown_B();
                                public Yellow_Black yellow_Black = new Yellow_Black();
                                public Yellow_Black_White yellow_Black_White = new Yellow_Black_White();
                                
                                                                /// <summary>
                                                                /// Each Wine variant declares its flower and rose
                                                                /// fields first, then the nested classes. The types
                                                                /// are scoped to the variant, so
                                                                /// Bottle.Wine.Green_B_White.Flower is unrelated to
                                                                /// any Flower under Cup.
                                                                /// </summary>
                                                                public class Green_B_White
                                {
                                    public Flower flower = new Flower();
                                    public Rose rose = new Rose();
                                    
                                    public class Flower 
                                    {
                                        public Single single = new Single();
                                        public Step_2 step_2 = new Step_2();
                                        public Step_1 step_1 = new Step_1();
                                        public class Single
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                        public class Step_2
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                        public class Step_1
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                    }
                                    public class Rose 
                                    {
                                        public int red;
                                        public int pink;
                                        public int yellow;
                                        public int white;
                                    }
                                }
                                
                                /// <summary>
                                /// Same Flower-plus-Rose shape as Green_B_White. Its Single, Step_2
                                /// and Step_1 parts each keep their own yellow, white, red, green
                                /// and blue.
                                /// </summary>
                                public class Brown_B_Brown_A
                                {
                                    public Flower flower = new Flower();
                                    public Rose rose = new Rose();
                                    
                                    public class Flower 
                                    {
                                        public Single single = new Single();
                                        public Step_2 step_2 = new Step_2();
                                        public Step_1 step_1 = new Step_1();
                                        public class Single
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                        public class Step_2
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                        public class Step_1
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                    }
                                    public class Rose 
                                    {
                                        public int red;
                                        public int pink;
                                        public int yellow;
                                        public int white;
                                    }
                                }
                                
                                /// <summary>
                                /// Red_Dark_Brown_B follows the shared shape. Note that the red
                                /// field inside its Rose and Flower parts is a color slot, separate
                                /// from the Red in the type's name.
                                /// </summary>
                                public class Red_Dark_Brown_B
                                {
                                    public Flower flower = new Flower();
                                    public Rose rose = new Rose();
                                    
                                    public class Flower 
                                    {
                                        public Single single = new Single();
                                        public Step_2 step_2 = new Step_2();
                                        public Step_1 step_1 = new Step_1();
                                        public class Single
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                        public class Step_2
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                        public class Step_1
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                    }
                                    public class Rose 
                                    {
                                        public int red;
                                        public int pink;
                                        public int yellow;
                                        public int white;
                                    }
                                }
                                
                                /// <summary>
                                /// Yellow_Black holds its own Flower and Rose objects, independent
                                /// of every other Wine variant.
                                /// </summary>
                                public class Yellow_Black
                                {
                                    public Flower flower = new Flower();
                                    public Rose rose = new Rose();
                                    
                                    public class Flower 
                                    {
                                        public Single single = new Single();
                                        public Step_2 step_2 = new Step_2();
                                        public Step_1 step_1 = new Step_1();
                                        public class Single
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                        public class Step_2
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                        public class Step_1
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                    }
                                    public class Rose 
                                    {
                                        public int red;
                                        public int pink;
                                        public int yellow;
                                        public int white;
                                    }
                                }
                                
                                /// <summary>
                                /// Yellow_Black_White extends Yellow_Black's name but not its type.
                                /// There is no inheritance between the two, and their members are
                                /// independent.
                                /// </summary>
                                public class Yellow_Black_White
                                {
                                    public Flower flower = new Flower();
                                    public Rose rose = new Rose();
                    
                                    public class Flower 
                                    {
                                        public Single single = new Single();
                                        public Step_2 step_2 = new Step_2();
                                        public Step_1 step_1 = new Step_1();
                                        public class Single
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                        public class Step_2
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                        public class Step_1
                                        { 
                                            public int yellow;
                                            public int white;
                                            public int red;
                                            public int green;
                                            public int blue;
                                        }
                                    }
                                    public class Rose 
                                    {
                                        public int red;
                                        public int pink;
                                        public int yellow;
                                        public int white;
                                    }
                                }
                            }
                        }//bottle
            }//hide
        }//drink
        
        
        
        /// <summary>
        /// Shop sits beside Drink directly under Id, not inside Hide. It groups two branches, Toy
        /// and Table_Game, each created when a Shop is constructed.
        /// </summary>
        public class Shop 
        {
            public Toy toy = new Toy();
            /// <summary>
            /// Toy mixes direct int fields (basketball, soccer) with nested objects: Whistle,
            /// Bottle_Bubble, two laser items, Gacha and Hide. All of them are built when a Toy is
            /// constructed.
            /// </summary>
            public class Toy 
            {
                public int basketball;
                public int soccer;
                
                
                
                /// <summary>
                /// Toy.Whistle has only a Right side. The Left side lives under Toy.Hide.Whistle, a
                /// different class that shares the name, so keeping the two sides' colors
                /// consistent must be done by hand.
                /// </summary>
                public Whistle whistle = new Whistle();
                public class Whistle 
                {
                    public Right right = new Right();
                    public class Right 
                    {
                        
                        /// <summary>
                        /// There are twelve colors, with orange, green and blue each split into _A
                        /// and _B slots. Left under Toy.Hide lists the same twelve names in the
                        /// same order.
                        /// </summary>
                        public int grey;
                        public int red;
                        public int orange_A;
                        public int orange_B;
                        
                        
                        public int yellow;
                        
                        public int green_A;
                        public int green_B;
                        
                        public int blue_A;
                        public int blue_B;
                        
                        
                        
                        public int purple;
                        public int pink;
                        public int black;
                        
                    }
                }
                
                
                public Bottle_Bubble bottle_Bubble = new Bottle_Bubble();
                public class Bottle_Bubble 
                {
                    /// <summary>
                    /// _color is an int like the other fields here. Its leading underscore sets it
                    /// apart by name only, and no code here ties it to the color fields that
                    /// follow.
                    /// </summary>
                    public int _color;
                    public int yellow;
                    public int green;
                    public int blue;
                    public int pink;
                    public int white;
                    
                }               
                
                /// <summary>
                /// light_Saber and laser_Gun share the _Laser_Item type but receive separate
                /// instances, so writing light_Saber.red leaves laser_Gun.red at its own value.
                /// Assigning one field to the other would make both names refer to a single object.
                /// </summary>
                public _Laser_Item light_Saber = new _Laser_Item();
                public _Laser_Item laser_Gun = new _Laser_Item();
                /// <summary>
                /// _Laser_Item is the one nested class in this code that backs two fields. Adding
                /// or renaming a member changes both the light saber and the laser gun at once.
                /// </summary>
                public class _Laser_Item
                {
                    public int red;
                    public int yellow;
                    public int green;
                    public int blue;
                    public int purple;
                    public int pink;
                    public int white;
                }
                
                /// <summary>
                /// Gacha holds a Machine and a Ball with different color sets. Machine has eight
                /// single colors, while Ball has fourteen slots, including split orange, green and
                /// blue variants plus greenblue, brown_B and grey, so a machine color does not map
                /// one-to-one to a ball field.
                /// </summary>
                public Gacha gacha = new Gacha();
                public class Gacha 
                {
                    public Machine machine = new Machine();
                    public class Machine 
                    {
                        public int red;
                        public int yellow;
                        public int orange;
                        public int green;
                        public int blue;
                        public int purple;
                        public int pink;
                        public int black;
                    }
                    
                    /// <summary>
                    /// Created with Gacha, so gacha.ball.green_B reads 0 on a fresh Toy.
                    /// </summary>
                    public Ball ball = new Ball();
                    public class Ball 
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
                        
                        public int purple;
                        public int pink;
                        
                        public int brown_B;
                        public int grey;
                        public int black;
                    }
                }//gacha
                
                
                
                /// <summary>
                /// Toy.Hide is unrelated to Drink.Hide despite the shared name. It holds a Whistle
                /// class of its own, distinct from Toy.Whistle.
                /// </summary>
                public Hide hide = new Hide();
                public class Hide 
                {
                    public Whistle whistle = new Whistle();
                    public class Whistle 
                    {
                        public Left left = new Left();
                        /// <summary>
                        /// Left carries the same twelve color names as Toy.Whistle.Right. Because
                        /// the types differ, syncing a side means copying each of the twelve
                        /// fields.
                        /// </summary>
                        public class Left 
                        {
                            public int grey;
                            public int red;
                            public int orange_A;
                            public int orange_B;
                            public int yellow;
                            public int green_A;
                            public int green_B;
                            public int blue_A;
                            public int blue_B;
                            public int purple;
                            public int pink;
                            public int black;
                            
                        }
                    }
                }
            }
            
            
            
            /// <summary>
            /// Table_Game combines two plain int fields with a Connect_Four object of three colors,
            /// and every value starts at 0.
            /// </summary>
            public Table_Game table_Game = new Table_Game();
            public class Table_Game 
            {
                public int crocodile_Dentist;
                public int penguin_Trap;
                    
                /// <summary>
                /// Connect_Four keeps blue, red and brown as separate ints inside its own object,
                /// reached through table_Game.connect_Four.
                /// </summary>
                public Connect_Four connect_Four = new Connect_Four();
                public class Connect_Four 
                {
                    public int blue;
                    public int red;
                    public int brown;
                }
            }
        }//shop
        
        
        public partial class Office
        {
            /// <summary>
            /// Office is partial. water_Bucket and whiteboard are plain ints, while the other
            /// members below are objects created along with the Office.
            /// </summary>
            public int water_Bucket;
            public int whiteboard;
            
            /// <summary>
            /// Water_Cooler wraps a single int, white, in its own object, so it is reached as
            /// office.water_Cooler.white.
            /// </summary>
            public Water_Cooler water_Cooler = new Water_Cooler();
            public class Water_Cooler
            {
                public int white;
            }
            
            /// <summary>
            /// Chair is also partial and holds one object per color, each with right and front
            /// ints. For example, office.chair.red.front reads 0 until something writes to it.
            /// </summary>
            public Chair chair = new Chair();
            public partial class Chair
            {
                public Grey grey = new Grey();
                public class Grey
                {
                    /// <summary>
                    /// right and front are independent values. Nothing links them or limits their
                    /// range.
                    /// </summary>
                    public int right;
                    public int front;
                }
                
                public Red red = new Red();
                public class Red
                {
                    public int right;
                    public int front;
                }
                
                public Orange_B orange_B = new Orange_B();
                public class Orange_B
                {
                    public int right;
                    public int front;
                }
                
                public Green_A green_A = new Green_A();
                public class Green_A
                {
                    public int right;
                    public int front;
                }
                
                /// <summary>
                /// Blue_B has the same right/front pair as the other chair colors but is its own
                /// type, so the color objects cannot be swapped between fields.
                /// </summary>
                public Blue_B blue_B = new Blue_B();
                public class Blue_B
                {
                    public int right;
                    public int front;
                }
                
                public Purple_B purple_B = new Purple_B();
                
                public Pink_B pink_B = new Pink_B();
            }
            
            /// <summary>
            /// Built with new like the rest of Office's members, so each is non-null when an Office
            /// is constructed.
            /// </summary>
            public Calculator calculator = new Calculator();
            
            public Carton_Box carton_Box = new Carton_Box();
            
            public Light_Tube light_Tube = new Light_Tube();
            public Blinds blinds = new Blinds();
            public Hide hide = new Hide();
        }//office
    }
}
