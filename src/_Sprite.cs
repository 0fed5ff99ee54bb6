/// <summary>
/// Drawing depths (NGUI widget depth: higher draws over lower) and layer names. The world, seen
/// by the default camera, goes back to front: background, ground fill, back and middle tile
/// layers, objects, one block per character image (player_Images[depth_Id]), front tile layers,
/// effects, names, grid. The UI has its own panel: menus, message, note, tutorial.
/// </summary>
public class _Sprite
{
    public static Layer layer = new Layer();
    public class Layer
    {
        public string ui = "UI";
    }

    public static Depth depth = new Depth();
    public class Depth
    {
        // World

        public Bg bg = new Bg();
        public class Bg
        {
            public int color = 0, shader = 1;
        }

        /// <summary>
        /// The ground fill of the standard world, drawn behind (back) and over (front) the tiles.
        /// </summary>
        public Ground cloud = new Ground(10, 4100), earth_Crust = new Ground(12, 4102), soil = new Ground(14, 4104);
        public class Ground
        {
            public Side back = new Side(), front = new Side();
            public class Side
            {
                public int inside, surface;
            }
            public Ground(int Back, int Front)
            {
                back.inside = Back;
                back.surface = Back + 1;
                front.inside = Front;
                front.surface = Front + 1;
            }
        }

        public int effect_Back = 20;

        /// <summary>
        /// tiles[_Tile.depth.X][i] is the depth of sprite i of a tile's layer X (back, middle,
        /// front, text, wire 1, wire 2): back and middle behind the characters, the others over them.
        /// </summary>
        public int[][] tiles = new int[][]
        {
            Range(100, sprite_Per_Layer),
            Range(200, sprite_Per_Layer),
            Range(4000, sprite_Per_Layer),
            Range(4020, sprite_Per_Layer),
            Range(4040, sprite_Per_Layer),
            Range(4060, sprite_Per_Layer),
        };
        public int tiles_Front = 4010;

        public int[] objects_Back = Range(250, objects_Number);
        public int[] objects_Front = Range(4200, objects_Number);

        /// <summary>
        /// One block of depths per character image: 1 is the player, guests follow from 2.
        /// </summary>
        public Player_Images[] player_Images = Player_Images_New(300, player_Images_Block, player_Images_Number);

        public Effect_Front effect_Front = new Effect_Front();
        public class Effect_Front
        {
            public int back = 5000, front = 5001;
        }

        public int player_Name = 5100;
        public int tile_String = 5200;
        public int grid = 5300;

        // UI

        public Toggle_Mode toggle_Mode = new Toggle_Mode();
        public class Toggle_Mode
        {
            /// <summary>
            /// tile_Color tints a tile in the world (over its layers); bg_Color is the UI backdrop.
            /// </summary>
            public int tile_Color = 4090, bg_Color = 0;
        }

        public Menu menu = new Menu();
        public class Menu
        {
            /// <summary>
            /// A tile shown in a slot: start is the slot's depth, the others are added to it.
            /// </summary>
            public Tile tile = new Tile();
            public class Tile
            {
                public int start = 100;
                public int bg = 0, border = 1;
                public int[][] tiles = new int[][]
                {
                    Range(2, sprite_Per_Layer),
                    Range(2 + sprite_Per_Layer, sprite_Per_Layer),
                    Range(2 + sprite_Per_Layer * 2, sprite_Per_Layer),
                    Range(2 + sprite_Per_Layer * 3, sprite_Per_Layer),
                    Range(2 + sprite_Per_Layer * 4, sprite_Per_Layer),
                    Range(2 + sprite_Per_Layer * 5, sprite_Per_Layer),
                };
                public int tile_String = 2 + sprite_Per_Layer * 6;
                public int cursor = 3 + sprite_Per_Layer * 6;
            }

            public Dressing dressing = new Dressing();
            public class Dressing
            {
                public Slot slot = new Slot();
                public class Slot
                {
                    public int start = 100;
                    public int bg = 0, border = 1;
                }
                public int cursor = 400;
            }

            /// <summary>
            /// The large figure of the dressing menu starts at player_Image.start; player_Images
            /// holds the offsets of its parts (and of a dressing slot's figure) from the start.
            /// </summary>
            public Player_Image player_Image = new Player_Image();
            public class Player_Image
            {
                public int start = 100;
            }
            public Player_Images player_Images = new Player_Images(2);
        }

        public Message message = new Message();
        public class Message
        {
            public Bg_ bg = new Bg_();
            public class Bg_
            {
                public int middle = 600, side = 600;
            }
            public Button button = new Button();
            public class Button
            {
                public int bg = 602, icon = 603;
            }
            public int button_Close = 604;
            public int check_Box = 603;
            public Unlock unlock = new Unlock();
            public class Unlock
            {
                public Item item = new Item();
                public class Item
                {
                    public int bg = 602;
                    /// <summary>
                    /// border and item start a dressing figure, icon a tile: their parts follow.
                    /// </summary>
                    public Slot slot = new Slot();
                    public class Slot
                    {
                        public int bg = 603, border = 604, icon = 605, item = 604;
                    }
                }
                public Panel panel = new Panel();
                public class Panel
                {
                    public Button button = new Button();
                }
            }
            public Text text = new Text();
        }

        public Note note = new Note();
        public class Note
        {
            public int bg = 1000;
            public Text text = new Text(1001);
        }

        public Tutorial tutorial = new Tutorial();
        public class Tutorial
        {
            public Text_ text = new Text_();
            public class Text_
            {
                public int bg = 1100;
                public int[] texts = { 1101, 1102 };
            }
        }

        /// <summary>
        /// A label pair: the bitmap-font label and the dynamic-font label.
        /// </summary>
        public class Text
        {
            public int bitmap, dynamic;
            public Text() : this(900) { }
            public Text(int Depth)
            {
                bitmap = Depth;
                dynamic = Depth;
            }
        }
    }

    const int sprite_Per_Layer = 8;
    const int objects_Number = 20;
    const int part_Number = 8;
    const int player_Images_Block = 200;
    /// <summary>
    /// The player and up to 14 guests (depth_Id = guest id + 2).
    /// </summary>
    const int player_Images_Number = 16;

    /// <summary>
    /// The depths of one character figure, back to front, numbered from Start.
    /// </summary>
    public class Player_Images
    {
        public int[] objects_Backs, objects_Middles, objects_Fronts;
        public int[] hair_Backs, hair_Middles;
        public int[] arm_Backs, arm_Fronts;
        public int[] leg_Backs, leg_Middles;
        public int[] foot_Back_Fronts, foot_Middle_Fronts;
        public int body_Back_Back;
        public int[] body_Lower_Backs;
        public int[][] body_Upper_Backs, body_Upper_Fronts;
        public int[] handheld_Backs, handheld_Fronts;
        public int[] head_Fronts;
        public Face face_Back_2 = new Face(), face_Back_1 = new Face(), face_Front = new Face();
        public class Face
        {
            public int beard, mouth, nose, eyes_Plus, eye_Socket, eyeball;
        }
        public int[] eyes_Parts;
        public int face_Plus, brow;
        public int[] hat_Lower_Fronts, hat_Upper_Fronts;

        public Player_Images(int Start)
        {
            int n = Start - 1;

            objects_Backs = Next(ref n, objects_Number);
            hair_Backs = Next(ref n, 6);
            arm_Backs = Next(ref n, 7);
            leg_Backs = Next(ref n, 2);
            foot_Back_Fronts = Next(ref n, 2);
            handheld_Backs = Next(ref n, part_Number);
            body_Back_Back = Next(ref n, 1)[0];
            body_Lower_Backs = Next(ref n, part_Number);
            body_Upper_Backs = new int[][] { Next(ref n, part_Number), Next(ref n, part_Number) };
            leg_Middles = Next(ref n, 2);
            foot_Middle_Fronts = Next(ref n, 2);
            objects_Middles = Next(ref n, objects_Number);
            head_Fronts = Next(ref n, 3);
            Face_Set(ref n, face_Back_2);
            Face_Set(ref n, face_Back_1);
            eyes_Parts = Next(ref n, part_Number);
            face_Plus = Next(ref n, 1)[0];
            brow = Next(ref n, 1)[0];
            Face_Set(ref n, face_Front);
            hair_Middles = Next(ref n, 6);
            hat_Lower_Fronts = Next(ref n, part_Number);
            hat_Upper_Fronts = Next(ref n, part_Number);
            body_Upper_Fronts = new int[][] { Next(ref n, part_Number), Next(ref n, part_Number) };
            handheld_Fronts = Next(ref n, part_Number);
            arm_Fronts = Next(ref n, 7);
            objects_Fronts = Next(ref n, objects_Number);
        }

        static void Face_Set(ref int N, Face Face)
        {
            MyBehaviour.Order(ref N, ref Face.beard);
            MyBehaviour.Order(ref N, ref Face.mouth);
            MyBehaviour.Order(ref N, ref Face.nose);
            MyBehaviour.Order(ref N, ref Face.eyes_Plus);
            MyBehaviour.Order(ref N, ref Face.eye_Socket);
            MyBehaviour.Order(ref N, ref Face.eyeball);
        }

        static int[] Next(ref int N, int Length)
        {
            int[] values = new int[Length];
            MyBehaviour.Orders(ref N, ref values);
            return values;
        }
    }

    static Player_Images[] Player_Images_New(int Start, int Block, int Number)
    {
        Player_Images[] images = new Player_Images[Number];
        for (int i = 0; i < Number; i++)
        {
            images[i] = new Player_Images(Start + Block * i);
        }
        return images;
    }

    static int[] Range(int Start, int Length)
    {
        int[] values = new int[Length];
        for (int i = 0; i < Length; i++)
        {
            values[i] = Start + i;
        }
        return values;
    }
}
