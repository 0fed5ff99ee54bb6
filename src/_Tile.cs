/*
 * Holds a shared, static tile catalogue. It contains per-tile definition records (Tiles), an id
 * table (Id), slot category tables (Slot_Type, Slot_Types) and one instance of each helper table
 * type, all reached through static fields of _Tile. Nearly everything is plain data with default
 * values. The arrays altas, tiles and slot_Types start null and must be assigned before they are
 * read. The only logic is in the two static Term_ methods: each looks up one Slot_Types row by
 * index and asks MyExtension.Inside_Equal whether a tile id lies between that row's start and its
 * end or all bound. All of this state is static, so every caller in the program reads and writes
 * the same tables.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class _Tile : MonoBehaviour {
  /// <summary>
  /// Starts null; reading an element before the array is assigned throws a NullReferenceException.
  /// </summary>
  public static UIAtlas[] altas;
  /// <summary>
  /// Per-tile definition records. The array starts null, and each element is a Tiles object whose
  /// nested parts come pre-allocated.
  /// </summary>
  public static Tiles[] tiles;
  /// <summary>
  /// Both Term_ methods index this array with their Slot_Type argument. It must be assigned and
  /// long enough for every index they receive, or they throw.
  /// </summary>
  public static Slot_Types[] slot_Types;

  /// <summary>
  /// A single Slot_Type instance, created when _Tile's static fields initialize. All of its int
  /// fields are 0 until set, so before then every category compares equal to every other.
  /// </summary>
  public static Slot_Type slot_Type = new Slot_Type ();
  /// <summary>
  /// A shared Id table. Like Slot_Type, every int in it starts at 0 until assigned.
  /// </summary>
  public static Id id = new Id ();

  public static Altas_Type altas_Type = new Altas_Type ();

  /// <summary>
  /// Because it is static readonly, the reference cannot be reassigned after type initialization,
  /// unlike every other static field here.
  /// </summary>
  public static readonly string data_Key = "Tile_";

  /// <summary>
  /// Each of these static instances is created once and shared by all code. Replacing one swaps it
  /// for every reader at once.
  /// </summary>
  public static Type type = new Type ();
  public static Depth depth = new Depth ();
  public static Interact interact = new Interact ();
  public static Collider collider = new Collider ();
  public static Collider_Type collider_Type = new Collider_Type ();
  /// <summary>
  /// Toggle here names the type visible at _Tile level, not the nested Tiles.Toggle, which is only
  /// reachable as Tiles.Toggle.
  /// </summary>
  public static Toggle toggle = new Toggle ();
  public static Light light = new Light ();

  public static Sprite_Type sprite_Type = new Sprite_Type ();
  /// <summary>
  /// Like toggle, this _Break is the _Tile-level type, distinct from the nested Tiles._Break
  /// record.
  /// </summary>
  public static _Break _break = new _Break ();

  /// <summary>
  /// A _Tile-level Debris instance, separate from the per-tile Tiles.Debris objects.
  /// </summary>
  public static Debris debris = new Debris ();

  /// <summary>
  /// A mutable static set to 16 by default. Any code can change it, and every reader then sees the
  /// new value.
  /// </summary>
  public static int pixel_Size = 16;

  /// <summary>
  /// Describes one tile. Every nested object is allocated along with the record, so a fresh Tiles
  /// can be walked as in tiles[i].toggle.state.max without null checks. The bool arrays interacts
  /// and _break.types are the exception and stay null.
  /// </summary>
  public class Tiles {
    /// <summary>
    /// Starts as an empty string rather than null, so string operations on a fresh record do not
    /// throw.
    /// </summary>
    public string data_Name = string.Empty;
    /// <summary>
    /// Defaults to true, so a new record counts as unlocked unless this is set to false.
    /// </summary>
    public bool unlock = true;
    public int price;
    public int altas;

    /// <summary>
    /// The slot object is created with the record. Its scale and position fields all default to 0.
    /// </summary>
    public Slot slot = new Slot ();
    public class Slot {
      public bool hide;
      public float scale;
      public Position position = new Position ();
      public class Position {
        public float x;
        public float y;
      }
    }

    public int type;
    public int depth;
    /// <summary>
    /// Null until assigned; indexing it on a fresh record throws.
    /// </summary>
    public bool[] interacts;
    public int collider_Type;
    public bool action_Interact;
    /// <summary>
    /// This is Tiles.Toggle, a different class from the type of the static field toggle at _Tile
    /// level.
    /// </summary>
    public Toggle toggle = new Toggle ();
    public class Toggle {
      public bool save;
      public bool editor;
      public int send_Type;
      /// <summary>
      /// Both init and max default to 0 until set.
      /// </summary>
      public State state = new State ();
      public class State {
        public int init;
        public int max;
      }

      public Action action = new Action ();
      public class Action {
        public bool start;
        public bool end;
      }

      public Hit hit = new Hit ();
      public class Hit {
        public bool slash;
      }

      /// <summary>
      /// Receive groups five independent flags that all default to false. Nothing here keeps on and
      /// off, or add and subtract, mutually exclusive.
      /// </summary>
      public Receive receive = new Receive ();
      public class Receive {
        public bool _switch;
        public bool on;
        public bool off;

        public bool add;
        public bool subtract;
      }
    }

    public int light_Level;

    /// <summary>
    /// This Size is Tiles.Size, separate from the Sprite.Size declared further down.
    /// </summary>
    public Size size = new Size ();
    public class Size {
      /// <summary>
      /// Width and height default to 1. The fields of Sprite.Size below default to 0.
      /// </summary>
      public int width = 1;
      public int height = 1;
    }

    public string sprite_Name = string.Empty;
    /// <summary>
    /// Inside Tiles, Sprite names the nested class below, not UnityEngine.Sprite. Its own Position
    /// and Size likewise differ from Slot.Position and Tiles.Size.
    /// </summary>
    public Sprite sprite = new Sprite ();
    public class Sprite {
      public int angle;
      /// <summary>
      /// Color is a struct, so an unset color is (0, 0, 0, 0): black with zero alpha.
      /// </summary>
      public Color color;
      public int type;
      public Position position = new Position ();
      public class Position {
        public float x;
        public float y;
      }

      public Size size = new Size ();
      public class Size {
        public int width;
        public int height;
      }

      /// <summary>
      /// Scale x and y default to 0, not 1, until assigned.
      /// </summary>
      public Scale scale = new Scale ();
      public class Scale {
        public float x;
        public float y;
      }
    }

    public _Break _break = new _Break ();
    public class _Break {
      public bool is_Break;
      /// <summary>
      /// Null until assigned, even though the _Break object itself is created with the record.
      /// </summary>
      public bool[] types;
    }

    public Debris debris = new Debris ();
    public class Debris {
      public int quantity;
      /// <summary>
      /// The list starts empty. quantity and colors are separate fields, and nothing here keeps
      /// quantity equal to colors.Count.
      /// </summary>
      public List<Color> colors = new List<Color> ();
    }
  }

  /// <summary>
  /// One int per slot category, plus nested groups for categories with sub-kinds. Every value is 0
  /// until assigned.
  /// </summary>
  public class Slot_Type {
    public int village;
    public int park;
    public int street;
    public int vehicle;
    public int school;
    public int restaurant;
    public int food;
    public int drink;
    public int office;
    public int workshop;
    public int factory;
    public int stage;
    public int candy_Land;
    public int fantasy;
    public int digital;
    public int other;
    public int tourist_Train;
    public int special;
    public int block;
    public int number;

    public Nature nature = new Nature ();
    public class Nature {
      public int element;
      public int _object;
      public int animal;
    }

    public Home home = new Home ();
    public class Home {
      public int frame;
      public int wallpaper;
      public int door;
      public int window;
      public int curtain;
      public int furniture;
      public int _object;
      public int kitchen;
      public int toilet;
      public int entrance;
      public int garden;
      public int other;
    }

    public Shop shop = new Shop ();
    public class Shop {
      public int toy;
      public int table_Game;
    }

    public Japanese japanese = new Japanese ();
    public class Japanese {
      public int frame;
      public int _object;
    }

    public _Color _color = new _Color ();
    public class _Color {
      public int square;
      public int polygon;
    }

    public Text text = new Text ();
    public class Text {
      public int number;
      public int english;
      public int japanese;
      public int _string;
    }
  }

  /// <summary>
  /// One row of slot range data. The Term_ methods compare an id against start and then against end
  /// or all, so one start is paired with two possible upper bounds.
  /// </summary>
  public class Slot_Types {
    public int slot;
    public int start;
    public int end;
    public int all;
    public int number;
  }

  public partial class Id {
    /// <summary>
    /// Like every id field, these default to 0. Until they are assigned, an id of 0 matches all of
    /// them.
    /// </summary>
    public int empty;
    public int number;
    public Nature nature = new Nature ();
    public class Nature {
      public Element element = new Element ();
      public class Element {
        public int lava;
        public int cloud;

        public Land land = new Land ();
        public class Land {
          public Plane plane = new Plane ();
          public class Plane {
            public int stone;
            public int desert;
            public int snow;
            public int volcano;
            public Grass grass = new Grass ();
            public class Grass {
              public int light;
              public int dark;
            }
          }

          public Slope slope = new Slope ();
          public class Slope {
            public Grass grass = new Grass ();
            public class Grass {
              /// <summary>
              /// This Grass is Slope.Grass, a different class from Plane.Grass. It holds _Slope
              /// groups instead of light and dark ints.
              /// </summary>
              public _Slope light = new _Slope ();
              public _Slope dark = new _Slope ();
            }

            public _Slope stone = new _Slope ();
            public _Slope desert = new _Slope ();
            public _Slope snow = new _Slope ();
            public _Slope volcano = new _Slope ();
          }
          /// <summary>
          /// _Slope is declared once and reused by every land kind's slope entry. Each entry
          /// therefore carries the same four ints, from stair_Left to slope_Right.
          /// </summary>
          public class _Slope {
            public int stair_Left;
            public int stair_Right;
            public int slope_Left;
            public int slope_Right;
          }
        }

        public Tree tree = new Tree();
        public class Tree {
          public int green_B;
          public int green_A;
          public int greenblue;
          public int red;
          public int orange_A;
          public int orange_B;
          public int blue_B;
          public int purple_B;
          public int pink_B;
          public int white;
          public int black;
        }

        public Wood wood = new Wood ();
        public class Wood {
          public A a = new A ();
          public class A {
            public Single single = new Single ();
            public class Single {
              public Brown_B brown_B = new Brown_B ();
              public class Brown_B {
                public int solid;
                public int platform;
              }

              public Brown_A brown_A = new Brown_A ();
              public class Brown_A {
                public int solid;
                public int platform;
              }

              public Grey grey = new Grey ();
              public class Grey {
                public int platform;
              }
            }

            /// <summary>
            /// Double repeats Single's three nested colour groups with the same field shapes.
            /// Because they are separate classes, the two cannot be swapped for one another.
            /// </summary>
            public Double _double = new Double ();
            public class Double {
              public Brown_B brown_B = new Brown_B ();
              public class Brown_B {
                public int solid;
                public int platform;
              }

              public Brown_A brown_A = new Brown_A ();
              public class Brown_A {
                public int solid;
                public int platform;
              }

              public Grey grey = new Grey ();
              public class Grey {
                public int platform;
              }
            }
          }

          public B b = new B ();
          public class B {
            public int brown_B;
            public int brown_A;
          }
        }

        public Grass grass = new Grass ();
        public class Grass {
          public int green_B;
          public int green_A;
          public int greenblue;
          public int red;
          public int orange_A;
          public int orange_B;
          public int blue_B;
          public int purple_B;
          public int pink_B;
          public int white;
          public int black;
        }

        public Water water = new Water ();
        public class Water {
          public int blue_A;
          public int greenblue;
        }

        public Fire fire = new Fire ();
        public class Fire {
          public _Fire orange = new _Fire ();
          public _Fire red = new _Fire ();
          public _Fire green = new _Fire ();
          public _Fire blue = new _Fire ();
          public _Fire purple = new _Fire ();
        }

        /// <summary>
        /// _Fire is declared once and reused by every Fire colour here and by Village.Campfire, so
        /// each of them carries small, middle and large.
        /// </summary>
        public class _Fire {
          public int small;
          public int middle;
          public int large;
        }
      }
      public Object _object = new Object ();
      public class Object {
        public int vine;

        public Flower flower = new Flower ();
        public class Flower {
          public _Flower single = new _Flower ();
          public _Flower step_2 = new _Flower ();
          public _Flower step_1 = new _Flower ();
          public _Flower _double = new _Flower ();
        }

        /// <summary>
        /// _Flower is shared by the four Flower entries and by the flower groups under Hide.Feces.
        /// </summary>
        public class _Flower {
          public int yellow;
          public int white;
          public int red;
          public int green;
          public int blue;
        }

        public _Rose rose = new _Rose ();
        public class _Rose {
          public int red;
          public int pink;
          public int yellow;
          public int white;
        }

        public Feces feces = new Feces ();
        public class Feces {
          public int brown_B;
          public int pink_B;
          public int green_A;

          /// <summary>
          /// The nested group _brown_B sits beside the int field brown_B. The leading underscore is
          /// all that separates the two names.
          /// </summary>
          public _Brown_B _brown_B = new _Brown_B ();
          public class _Brown_B {
            public Flower flower = new Flower ();
            public class Flower {
              public Single single = new Single ();
              public class Single {
                public int yellow;
              }
            }
          }
        }

        public Mushroom mushroom = new Mushroom ();
        public class Mushroom {
          public Normal normal = new Normal ();
          public class Normal {
            public _Mushroom brown_B = new _Mushroom ();
            public _Mushroom brown_A = new _Mushroom ();
          }

          public Light light = new Light ();
          public class Light {
            public _Mushroom yellow = new _Mushroom ();
            public _Mushroom green = new _Mushroom ();
            public _Mushroom blue = new _Mushroom ();
          }

          public Fleck fleck = new Fleck ();
          public class Fleck {
            public _Mushroom red = new _Mushroom ();
            public _Mushroom orange = new _Mushroom ();
            public _Mushroom yellow = new _Mushroom ();
            public _Mushroom green = new _Mushroom ();
            public _Mushroom greenblue = new _Mushroom ();
            public _Mushroom blue = new _Mushroom ();
            public _Mushroom purple = new _Mushroom ();
            public _Mushroom pink = new _Mushroom ();
            public _Mushroom white = new _Mushroom ();
            public _Mushroom black = new _Mushroom ();
          }
        }

        /// <summary>
        /// _Mushroom is reused by every normal, light and fleck colour entry, each holding small,
        /// middle and _double.
        /// </summary>
        public class _Mushroom {
          public int small;
          public int middle;
          public int _double;
        }

        public Fruit fruit = new Fruit ();
        public class Fruit {
          public int red;
          public int orange_B;
          public int green_A;
          public int blue_B;
          public int purple_B;
          public int pink;
          public int brown_B;
        }

        public Sea sea = new Sea ();
        public class Sea {
          public Seagrass seagrass = new Seagrass ();
          public class Seagrass {
            public int green;
          }

          public Coral coral = new Coral ();
          public class Coral {
            public int pink;
            public int red;
            public int orange;
            public int green_A;
            public int purple;
            public int brown_A;
            public int brown_B;
            public int black;
            public int white;
            public int yellow;
            public int green_B;
            public int greenblue;
            public int blue_A;
            public int blue_B;
          }
        }

        public Hide hide = new Hide ();
        public class Hide {
          /// <summary>
          /// Within Hide, Feces means Hide.Feces, which shadows Object.Feces. It holds the
          /// _Brown_B, _Pink_B and _Green_A groups.
          /// </summary>
          public Feces feces = new Feces ();
          public class Feces {
            public _Brown_B _brown_B = new _Brown_B ();
            public class _Brown_B {
              public Flower flower = new Flower ();
              /// <summary>
              /// This Flower mixes a nested Single class, which lacks the yellow field of the
              /// Single under Object.Feces, with _Flower entries for step_2 and step_1.
              /// </summary>
              public class Flower {
                public Single single = new Single ();
                public class Single {
                  public int white;
                  public int red;
                  public int green;
                  public int blue;
                }
                public _Flower step_2 = new _Flower ();
                public _Flower step_1 = new _Flower ();
              }

              /// <summary>
              /// _Rose resolves to Object._Rose through the enclosing scopes, giving red, pink,
              /// yellow and white.
              /// </summary>
              public _Rose rose = new _Rose ();
            }

            public _Pink_B _pink_B = new _Pink_B ();
            public class _Pink_B {
              public Flower flower = new Flower ();
              public class Flower {
                public _Flower single = new _Flower ();
                public _Flower step_2 = new _Flower ();
                public _Flower step_1 = new _Flower ();
              }
              
              public _Rose rose = new _Rose ();
            }
            
            public _Green_A _green_A = new _Green_A ();
            public class _Green_A {
              public Flower flower = new Flower ();
              public class Flower {
                public _Flower single = new _Flower ();
                public _Flower step_2 = new _Flower ();
                public _Flower step_1 = new _Flower ();
              }
              
              public _Rose rose = new _Rose ();
            }
          }
        }
      }

      public Animal animal = new Animal ();
      public class Animal {
        public int chickren;
        public int duckling;

        public Hen hen = new Hen ();
        public class Hen {
          public int white;
          public int brown;
        }

        public Duck duck = new Duck ();
        public class Duck {
          public int white;
          public int mallard;
        }

        public Sparrow sparrow = new Sparrow ();
        public class Sparrow {
          public int brown;
          public int red;
          public int orange_A;
          public int orange_B;
          public int green;
          public int greenblue;
          public int blue;
          public int purple;
          public int pink;
          public int grey;
          public int black;
        }

        public Fish fish = new Fish ();
        public class Fish {

          /// <summary>
          /// small and middle share the _Fish shape declared just below, so both sizes list the
          /// same fourteen colours.
          /// </summary>
          public _Fish small = new _Fish ();
          public _Fish middle = new _Fish ();
        }

        public class _Fish {
          public int red;
          public int orange;
          public int yellow;
          public int green_A;
          public int green_B;
          public int greenblue;
          public int blue_A;
          public int blue_B;
          public int purple;
          public int pink;
          public int brown_B;
          public int white;
          public int grey;
          public int black;
        }

        public Turtle turtle = new Turtle ();
        public class Turtle {

          /// <summary>
          /// The Turtle groups hold plain ints. The double-underscore names stand as written.
          /// </summary>
          public Green_A green_A = new Green_A ();
          public class Green_A {
            public int brown_B__Brown_B;
            public int brown_A__Brown_A;
            public int green_B__Brown_B;
          }

          public Brown_A brown_A = new Brown_A ();
          public class Brown_A {
            public int brown_B__Brown_B;
            public int brown_A__Brown_A;
            public int green_B__Brown_B;

          }

          public Skin skin = new Skin ();
          public class Skin {
            public int green_B__Brown_B;
            public int red__Brown_B;
            public int orange__Brown_B;
            public int yellow__Brown_B;
            public int blue__Brown_B;
            public int purple__Brown_B;
            public int pink__Brown_B;
          }

          public Grey grey = new Grey ();
          public class Grey {
            public int grey__Grey;
          }
        }

        public Crab crab = new Crab ();
        public class Crab {
          public int orange_A;
          public int red;
          public int orange_B;
          public int yellow;
          public int green_A;
          public int green_B;
          public int greenblue;
          public int blue;
          public int purple;
          public int pink;
          public int brown_A;
          public int brown_B;
          public int white;
          public int black;
        }
      }
    }

    public Village village = new Village ();
    public partial class Village {
      public Brick brick = new Brick ();
      public class Brick {
        public Standard standard = new Standard ();
        public class Standard {
          public Brown_B brown_B = new Brown_B ();
          public class Brown_B {
            public int solid;
            public Platform platform = new Platform ();
            public class Platform {
              public int light;
              public int dark;
            }
          }

          public Grey grey = new Grey ();
          public class Grey {
            public int solid;
            public Platform platform = new Platform ();
            public class Platform {
              public int light;
              public int dark;
            }
          }
        }

        public Castle castle = new Castle ();
        public class Castle {
          public int brown_B_2;
          public int brown_B_3;
          public int brown_B_4;

          public int grey_30;
          public int grey_50;
          public int grey_70;
        }
      }

      public Fence fence = new Fence ();
      public class Fence {
        public Brown_B brown_B = new Brown_B ();
        public class Brown_B {
          public int platform;
          public int solid;
        }

        public Grey grey = new Grey ();
        public class Grey {
          public int platform;
          public int solid;
        }
      }

      public Straw_Block straw_Block = new Straw_Block ();
      public class Straw_Block {
        public Brown_B brown_B = new Brown_B ();
        public class Brown_B {
          public int brown_B;
          public int yellow;
        }

        public Red red = new Red ();
        public class Red {
          public int brown_B;
          public int yellow;
        }
      }

      public Campfire campfire = new Campfire ();
      public class Campfire {
        public int wood;

        /// <summary>
        /// Village lies outside Nature, so Campfire must name the fire shape by its qualified path
        /// to reuse the same small, middle and large layout.
        /// </summary>
        public Nature.Element._Fire yellow = new Nature.Element._Fire ();
        public Nature.Element._Fire red = new Nature.Element._Fire ();
        public Nature.Element._Fire green = new Nature.Element._Fire ();
        public Nature.Element._Fire blue = new Nature.Element._Fire ();
        public Nature.Element._Fire purple = new Nature.Element._Fire ();
      }

      public Torch torch = new Torch ();

      public Scarecrow scarecrow = new Scarecrow ();

      /// <summary>
      /// Object.Hide is not in scope inside Village, so this Hide is a different type from the one
      /// under Nature.Object.
      /// </summary>
      public Hide hide = new Hide ();
    }

    /// <summary>
    /// Each category object is created along with the Id instance, so a fresh Id can be walked to
    /// any depth without null checks.
    /// </summary>
    public Home home = new Home ();
    public Park park = new Park ();
    public Street street = new Street ();
    public Vehicle vehicle = new Vehicle ();
    public School school = new School ();
    public Restaurant restaurant = new Restaurant ();
    public Food food = new Food ();
    public Drink drink = new Drink ();
    public Shop shop = new Shop ();
    public Office office = new Office ();
    public Workshop workshop = new Workshop ();
    public Factory factory = new Factory ();
    public Stage stage = new Stage ();
    public Japanese japanese = new Japanese ();
    public Candy_Land candy_Land = new Candy_Land ();
    public Fantasy fantasy = new Fantasy ();
    public Digital digital = new Digital ();
    public Other other = new Other ();
    public Tourist_Train tourist_Train = new Tourist_Train ();
    public Special special = new Special ();
    public Block block = new Block ();
    public m_Color color = new m_Color ();
    public Text text = new Text ();
  }

  /// <summary>
  /// The if/else passes through the result of MyExtension.Inside_Equal for Id against the row's
  /// start and end. For example, with slot_Types[2] holding start 10 and end 20, a call with Id 15
  /// and Slot_Type 2 returns whatever Inside_Equal(15, 10, 20) returns. A null slot_Types, or a
  /// Slot_Type outside 0 to Length-1, throws before Inside_Equal runs.
  /// </summary>
  public static bool Term_Slot_Type_Menu (int Id, int Slot_Type) {
    if (MyExtension.Inside_Equal (Id, _Tile.slot_Types [Slot_Type].start, _Tile.slot_Types [Slot_Type].end)) {
      return true;
    } else {
      return false;
    }
  }

  /// <summary>
  /// Same as Term_Slot_Type_Menu, except the row's all field replaces end as the upper bound. The
  /// two methods can therefore disagree for an id lying between end and all.
  /// </summary>
  public static bool Term_Slot_Type_All (int Id, int Slot_Type) {
    if (MyExtension.Inside_Equal (Id, _Tile.slot_Types [Slot_Type].start, _Tile.slot_Types [Slot_Type].all)) {
      return true;
    } else {
      return false;
    }
  }
}
