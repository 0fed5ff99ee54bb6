/*
 * Holds integer tile ids for village and home decorations as a tree of nested classes: walk the
 * tree by category, then shape or color, down to an int leaf such as `home.frame.red._2.vertical`.
 * Nothing here computes or assigns an id, so each int stays 0 until other code writes it. Each
 * object-typed field is built by its own `new` initializer, so a full tree exists as soon as the
 * root is created. Branches never share instances. Writing one leaf, such as
 * `wallpaper.horizontal.a.red._2`, leaves every other `_2` unchanged.
 */
using UnityEngine;

public partial class _Tile : MonoBehaviour
{
	public partial class Id
	{
		public partial class Village
		{
			/// <summary>
			/// Groups one `_Torch` per color. Each field is its own instance, so `wood.front` and
			/// `red.front` are separate ids.
			/// </summary>
			public class Torch
			{
				public _Torch wood = new _Torch();

				public _Torch yellow = new _Torch();

				public _Torch red = new _Torch();

				public _Torch green = new _Torch();

				public _Torch blue = new _Torch();

				public _Torch purple = new _Torch();
			}

			/// <summary>
			/// Each torch color holds two ids, `front` and `right`. The hidden variant below holds
			/// only `left`.
			/// </summary>
			public class _Torch
			{
				public int front;

				public int right;
			}

			/// <summary>
			/// Holds a single `right` id. The `left` counterpart is in `Hide.Scarecrow`.
			/// </summary>
			public class Scarecrow
			{
				public int right;
			}

			/// <summary>
			/// Repeats the torch and scarecrow layout with `left` ids. Its inner class names match
			/// the outer ones and shadow them inside `Hide`.
			/// </summary>
			public class Hide
			{
				/// <summary>
				/// Inside `Hide`, the name `_Torch` resolves to `Hide._Torch`, not
				/// `Village._Torch`. The fields below therefore expose only `left`, not `front` or
				/// `right`.
				/// </summary>
				public class Torch
				{
					public _Torch wood = new _Torch();

					public _Torch yellow = new _Torch();

					public _Torch red = new _Torch();

					public _Torch green = new _Torch();

					public _Torch blue = new _Torch();

					public _Torch purple = new _Torch();
				}

				public class _Torch
				{
					public int left;
				}

				public class Scarecrow
				{
					public int left;
				}

				/// <summary>
				/// Unlike `Village.Torch` and `Village.Scarecrow`, which are only type declarations
				/// here, `Hide` creates its instances eagerly. `torch.red.left` can be read
				/// straight away as 0.
				/// </summary>
				public Torch torch = new Torch();

				public Scarecrow scarecrow = new Scarecrow();
			}
		}

		public partial class Home
		{
			/// <summary>
			/// Frame colors use three nesting depths. `brown_B`, `brown_A`, `yellow`, `white` and
			/// `black` are a single `_Frame`. The `_Frame_Color` colors add a `_2`/`_3` level.
			/// `grey` adds `_2`/`_3`/`_4`.
			/// </summary>
			public class Frame
			{
				/// <summary>
				/// Only `grey` gets a `_4` variant. The other color sets stop at `_3`.
				/// </summary>
				public class Grey
				{
					public _Frame _2 = new _Frame();

					public _Frame _3 = new _Frame();

					public _Frame _4 = new _Frame();
				}

				/// <summary>
				/// Pairs the `_2` and `_3` variants of one frame color, each a full `_Frame` with
				/// its own sub-objects.
				/// </summary>
				public class _Frame_Color
				{
					public _Frame _2 = new _Frame();

					public _Frame _3 = new _Frame();
				}

				/// <summary>
				/// The full set of frame pieces for one color and variant: flat ints plus the
				/// `floor`, `horizontal` and `two` groups. For example,
				/// `frame.blue_A._3.horizontal.stair.left` reaches one int.
				/// </summary>
				public class _Frame
				{
					/// <summary>
					/// Holds four separate ids for floor pieces: top, bottom and the two slope
					/// sides.
					/// </summary>
					public class Floor
					{
						public int top;

						public int bottom;

						public int slope_Left;

						public int slope_Right;
					}

					/// <summary>
					/// Splits horizontal pieces into a flat `plane` id plus left/right pairs for
					/// stairs and slopes.
					/// </summary>
					public class Horizontal
					{
						public class Stair
						{
							public int left;

							public int right;
						}

						public class Slope
						{
							public int left;

							public int right;
						}

						public int plane;

						public Stair stair = new Stair();

						public Slope slope = new Slope();
					}

					/// <summary>
					/// Holds one horizontal and one vertical id under the `two` branch.
					/// </summary>
					public class Two
					{
						public int horizontal;

						public int vertical;
					}

					public int vertical;

					public int four;

					public int square;

					public Floor floor = new Floor();

					public Horizontal horizontal = new Horizontal();

					public Two two = new Two();
				}

				/// <summary>
				/// `brown_B` is listed before `brown_A`. Field order has no effect on lookups,
				/// which go by name.
				/// </summary>
				public _Frame brown_B = new _Frame();

				public _Frame brown_A = new _Frame();

				public _Frame_Color red = new _Frame_Color();

				public _Frame_Color orange_A = new _Frame_Color();

				public _Frame_Color orange_B = new _Frame_Color();

				public _Frame yellow = new _Frame();

				public _Frame_Color green_A = new _Frame_Color();

				public _Frame_Color green_B = new _Frame_Color();

				public _Frame_Color greenblue = new _Frame_Color();

				public _Frame_Color blue_A = new _Frame_Color();

				public _Frame_Color blue_B = new _Frame_Color();

				public _Frame_Color purple_B = new _Frame_Color();

				public _Frame_Color pink_A = new _Frame_Color();

				public _Frame white = new _Frame();

				/// <summary>
				/// The only color typed `Grey`, which makes `frame.grey._4` valid while
				/// `frame.red._4` does not compile.
				/// </summary>
				public Grey grey = new Grey();

				public _Frame black = new _Frame();
			}

			/// <summary>
			/// Wallpaper patterns (`rhombus`, `square_Four`, the a/b and a–d sets) each hold one
			/// `_Wallpaper` color table. `batten` uses its own `_Batten` table with an extra `_1`
			/// level.
			/// </summary>
			public class Wallpaper
			{
				public class Horizontal
				{
					public _Wallpaper a = new _Wallpaper();

					public _Wallpaper b = new _Wallpaper();
				}

				public class Vertical
				{
					public _Wallpaper a = new _Wallpaper();

					public _Wallpaper b = new _Wallpaper();
				}

				public class Triangle
				{
					public _Wallpaper a = new _Wallpaper();

					public _Wallpaper b = new _Wallpaper();

					public _Wallpaper c = new _Wallpaper();

					public _Wallpaper d = new _Wallpaper();
				}

				/// <summary>
				/// `white` and `black` are direct ids. Every other color goes one level deeper into
				/// `_2`/`_3`/`_4`, e.g. `wallpaper.triangle.c.pink_B._4`.
				/// </summary>
				public class _Wallpaper
				{
					public int white;

					public int black;

					public _Wallpaper_Color red = new _Wallpaper_Color();

					public _Wallpaper_Color orange_A = new _Wallpaper_Color();

					public _Wallpaper_Color orange_B = new _Wallpaper_Color();

					public _Wallpaper_Color yellow = new _Wallpaper_Color();

					public _Wallpaper_Color green_A = new _Wallpaper_Color();

					public _Wallpaper_Color green_B = new _Wallpaper_Color();

					public _Wallpaper_Color greenblue = new _Wallpaper_Color();

					public _Wallpaper_Color blue_A = new _Wallpaper_Color();

					public _Wallpaper_Color blue_B = new _Wallpaper_Color();

					public _Wallpaper_Color purple_A = new _Wallpaper_Color();

					public _Wallpaper_Color purple_B = new _Wallpaper_Color();

					public _Wallpaper_Color pink_A = new _Wallpaper_Color();

					public _Wallpaper_Color pink_B = new _Wallpaper_Color();

					public _Wallpaper_Color brown_A = new _Wallpaper_Color();

					public _Wallpaper_Color brown_B = new _Wallpaper_Color();

					public _Wallpaper_Color grey = new _Wallpaper_Color();
				}

				/// <summary>
				/// Holds three variant ids for one wallpaper color. There is no `_1` here, unlike
				/// `_Batten_Color`.
				/// </summary>
				public class _Wallpaper_Color
				{
					public int _2;

					public int _3;

					public int _4;
				}

				/// <summary>
				/// Horizontal and vertical battens each get a full, separate color table.
				/// </summary>
				public class Batten
				{
					public _Batten horizontal = new _Batten();

					public _Batten vertical = new _Batten();
				}

				/// <summary>
				/// Uses the same color list as `_Wallpaper`, with `white` and `black` as flat ints.
				/// </summary>
				public class _Batten
				{
					public int white;

					public int black;

					public _Batten_Color red = new _Batten_Color();

					public _Batten_Color orange_A = new _Batten_Color();

					public _Batten_Color orange_B = new _Batten_Color();

					public _Batten_Color yellow = new _Batten_Color();

					public _Batten_Color green_A = new _Batten_Color();

					public _Batten_Color green_B = new _Batten_Color();

					public _Batten_Color greenblue = new _Batten_Color();

					public _Batten_Color blue_A = new _Batten_Color();

					public _Batten_Color blue_B = new _Batten_Color();

					public _Batten_Color purple_A = new _Batten_Color();

					public _Batten_Color purple_B = new _Batten_Color();

					public _Batten_Color pink_A = new _Batten_Color();

					public _Batten_Color pink_B = new _Batten_Color();

					public _Batten_Color brown_A = new _Batten_Color();

					public _Batten_Color brown_B = new _Batten_Color();

					public _Batten_Color grey = new _Batten_Color();
				}

				/// <summary>
				/// Holds four variant ids, `_1` through `_4`, one more than the wallpaper colors.
				/// </summary>
				public class _Batten_Color
				{
					public int _1;

					public int _2;

					public int _3;

					public int _4;
				}

				/// <summary>
				/// `rhombus` and `square_Four` hold one table each. `horizontal`, `vertical` and
				/// `triangle` hold two or four tables under letter names.
				/// </summary>
				public _Wallpaper rhombus = new _Wallpaper();

				public _Wallpaper square_Four = new _Wallpaper();

				public Horizontal horizontal = new Horizontal();

				public Vertical vertical = new Vertical();

				public Triangle triangle = new Triangle();

				public Batten batten = new Batten();
			}

			/// <summary>
			/// Door ids mix grouped kinds, each with its own set of shade fields, with four flat
			/// ints at the end. `gate` here is separate from `small.gate`.
			/// </summary>
			public class Door
			{
				/// <summary>
				/// Parts `A` to `F` each have their own field set. `A` has three shades, `D` has
				/// four, and `B`, `E` and `F` have one each, so shade names cannot be assumed
				/// across parts.
				/// </summary>
				public class Standard
				{
					public class A
					{
						public int brown_B_Light;

						public int brown_A_Light;

						public int grey;
					}

					public class B
					{
						public int brown_B_Light;
					}

					public class C
					{
						public int brown_B_Middle;

						public int black;
					}

					public class D
					{
						public int brown_B_Middle;

						public int brown_B_Dark;

						public int black;

						public int white;
					}

					public class E
					{
						public int brown_B_Middle;
					}

					public class F
					{
						public int brown_B_Middle;
					}

					/// <summary>
					/// Each lettered part is created once. The letter classes are distinct types
					/// even where their fields match, as with `E` and `F`.
					/// </summary>
					public A a = new A();

					public B b = new B();

					public C c = new C();

					public D d = new D();

					public E e = new E();

					public F f = new F();
				}

				/// <summary>
				/// Every glass-window part pairs one brown shade with `black`. `A`/`C` use
				/// `brown_B_Middle` and `B`/`D`/`E` use `brown_B_Dark`.
				/// </summary>
				public class Glass_Window
				{
					public class A
					{
						public int brown_B_Middle;

						public int black;
					}

					public class B
					{
						public int brown_B_Dark;

						public int black;
					}

					public class C
					{
						public int brown_B_Middle;

						public int black;
					}

					public class D
					{
						public int brown_B_Dark;

						public int black;
					}

					public class E
					{
						public int brown_B_Dark;

						public int black;
					}

					public A a = new A();

					public B b = new B();

					public C c = new C();

					public D d = new D();

					public E e = new E();
				}

				/// <summary>
				/// Holds the two middle-brown ids for the wooden door.
				/// </summary>
				public class Wood
				{
					public int brown_B_Middle;

					public int brown_A_Middle;
				}

				/// <summary>
				/// One flat id per door color, with no `_2`/`_3` variants.
				/// </summary>
				public class _Color
				{
					public int white;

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

					public int pink_A;

					public int brown_B;

					public int black;

					public int grey;
				}

				/// <summary>
				/// A glass-window door comes in four colors only, each one id.
				/// </summary>
				public class Color_Glass_Window
				{
					public int white;

					public int red;

					public int green_B;

					public int blue_B;
				}

				public class Office
				{
					public int grey_Light;

					public int white;
				}

				public class Glass
				{
					public int white;

					public int black;
				}

				/// <summary>
				/// Inside `Small`, the name `Standard` resolves to `Small.Standard`, with three
				/// shade ids. It does not resolve to `Door.Standard` with its `A`–`F` parts.
				/// </summary>
				public class Small
				{
					public class Standard
					{
						public int brown_B_Light;

						public int brown_A_Light;

						public int grey;
					}

					public int gate;

					/// <summary>
					/// `door.small.standard.grey` and `door.standard.a.grey` are different fields
					/// on different types.
					/// </summary>
					public Standard standard = new Standard();
				}

				public Standard standard = new Standard();

				public Glass_Window glass_Window = new Glass_Window();

				public Wood wood = new Wood();

				public _Color _color = new _Color();

				public Color_Glass_Window color_Glass_Window = new Color_Glass_Window();

				public Office office = new Office();

				public Glass glass = new Glass();

				public Small small = new Small();

				/// <summary>
				/// Four single-id door kinds stored directly on `Door`.
				/// </summary>
				public int door_Bell;

				public int chinese_Bless;

				public int fire;

				public int gate;
			}

			/// <summary>
			/// Window ids split into plain shapes (`_window`), colored glass (`glass`), one
			/// uncolored `_glass`, and a `hide` mirror that uses right-side slopes.
			/// </summary>
			public class Window
			{
				/// <summary>
				/// Each field is one id for a window shape variant.
				/// </summary>
				public class _Window
				{
					public int four_Square;

					public int vertical_Handle;

					public int vertical_Side;

					public int horizontal;

					public int horizontal_Ninebox;

					public int four_Rectangle;

					public int size_1_2;

					public int pack_Size_1_2;
				}

				/// <summary>
				/// Nine colors, each with a flat `plane` id and a left-side slope pair.
				/// </summary>
				public class Glass
				{
					public _Glass white = new _Glass();

					public _Glass red = new _Glass();

					public _Glass orange_B = new _Glass();

					public _Glass yellow = new _Glass();

					public _Glass green_A = new _Glass();

					public _Glass blue_A = new _Glass();

					public _Glass purple_B = new _Glass();

					public _Glass pink_B = new _Glass();

					public _Glass grey = new _Glass();
				}

				/// <summary>
				/// `slope` holds `top_Left` and `bottom_Left`. The hidden form uses the `_Right`
				/// pair instead.
				/// </summary>
				public class _Glass
				{
					public class Slope
					{
						public int top_Left;

						public int bottom_Left;
					}

					public int plane;

					public Slope slope = new Slope();
				}

				/// <summary>
				/// Inside `Hide`, both `Glass` and `_Glass` shadow the outer types.
				/// `hide.glass.red` is a `Hide._Glass` with only `slope.top_Right` and
				/// `slope.bottom_Right`, and has no `plane`.
				/// </summary>
				public class Hide
				{
					public class Glass
					{
						public _Glass white = new _Glass();

						public _Glass red = new _Glass();

						public _Glass orange_B = new _Glass();

						public _Glass yellow = new _Glass();

						public _Glass green_A = new _Glass();

						public _Glass blue_A = new _Glass();

						public _Glass purple_B = new _Glass();

						public _Glass pink_B = new _Glass();

						public _Glass grey = new _Glass();
					}

					public class _Glass
					{
						public class Slope
						{
							public int top_Right;

							public int bottom_Right;
						}

						public Slope slope = new Slope();
					}

					public Glass glass = new Glass();

					/// <summary>
					/// Stands beside the per-color set as one uncolored entry, like
					/// `Window._glass`.
					/// </summary>
					public _Glass _glass = new _Glass();
				}

				public _Window _window = new _Window();

				public Glass glass = new Glass();

				/// <summary>
				/// One uncolored `_Glass`, separate from the nine color entries in `glass`.
				/// </summary>
				public _Glass _glass = new _Glass();

				public Hide hide = new Hide();
			}

			/// <summary>
			/// Most curtain colors go through `_Curtain_Color` into `_2`/`_3`/`_4` variants, each
			/// with three states. `white` and `black` skip the variant level and are a single
			/// `_Curtain`.
			/// </summary>
			public class Curtain
			{
				public class _Curtain_Color
				{
					public _Curtain _2 = new _Curtain();

					public _Curtain _3 = new _Curtain();

					public _Curtain _4 = new _Curtain();
				}

				/// <summary>
				/// Three state ids for one curtain variant: `open`, `close_Full` and `close_Left`.
				/// </summary>
				public class _Curtain
				{
					public int open;

					public int close_Full;

					public int close_Left;
				}

				public class _Hide_Color
				{
					public _Hide _2 = new _Hide();

					public _Hide _3 = new _Hide();

					public _Hide _4 = new _Hide();
				}

				/// <summary>
				/// The hidden curtain keeps only the `close_Right` state.
				/// </summary>
				public class _Hide
				{
					public int close_Right;
				}

				/// <summary>
				/// Mirrors the outer color list but with `_Hide` leaves. For example,
				/// `curtain.hide.red._3.close_Right` reaches one id.
				/// </summary>
				public class Hide
				{
					public _Hide_Color red = new _Hide_Color();

					public _Hide_Color orange_A = new _Hide_Color();

					public _Hide_Color orange_B = new _Hide_Color();

					public _Hide_Color yellow = new _Hide_Color();

					public _Hide_Color green_A = new _Hide_Color();

					public _Hide_Color green_B = new _Hide_Color();

					public _Hide_Color greenblue = new _Hide_Color();

					public _Hide_Color blue_A = new _Hide_Color();

					public _Hide_Color blue_B = new _Hide_Color();

					public _Hide_Color purple_A = new _Hide_Color();

					public _Hide_Color purple_B = new _Hide_Color();

					public _Hide_Color pink_A = new _Hide_Color();

					public _Hide_Color pink_B = new _Hide_Color();

					public _Hide_Color brown_A = new _Hide_Color();

					public _Hide_Color brown_B = new _Hide_Color();

					/// <summary>
					/// As in the visible set, `white` and `black` have no `_2`/`_3`/`_4` level.
					/// </summary>
					public _Hide white = new _Hide();

					public _Hide_Color grey = new _Hide_Color();

					public _Hide black = new _Hide();
				}

				public _Curtain_Color red = new _Curtain_Color();

				public _Curtain_Color orange_A = new _Curtain_Color();

				public _Curtain_Color orange_B = new _Curtain_Color();

				public _Curtain_Color yellow = new _Curtain_Color();

				public _Curtain_Color green_A = new _Curtain_Color();

				public _Curtain_Color green_B = new _Curtain_Color();

				public _Curtain_Color greenblue = new _Curtain_Color();

				public _Curtain_Color blue_A = new _Curtain_Color();

				public _Curtain_Color blue_B = new _Curtain_Color();

				public _Curtain_Color purple_A = new _Curtain_Color();

				public _Curtain_Color purple_B = new _Curtain_Color();

				public _Curtain_Color pink_A = new _Curtain_Color();

				public _Curtain_Color pink_B = new _Curtain_Color();

				public _Curtain_Color brown_A = new _Curtain_Color();

				public _Curtain_Color brown_B = new _Curtain_Color();

				public _Curtain white = new _Curtain();

				public _Curtain_Color grey = new _Curtain_Color();

				public _Curtain black = new _Curtain();

				public Hide hide = new Hide();
			}

			public partial class Furniture
			{
				public partial class Table
				{
					public partial class Standard
					{
						public partial class One
						{
							/// <summary>
							/// `A` and `B` declare the same four field names but are distinct
							/// types, so a `B` cannot be assigned to `a`.
							/// </summary>
							public class A
							{
								public int brown_B;

								public int brown_A;

								public int brown_B_Dark;

								public int black;
							}

							public partial class B
							{
								public int brown_B;

								public int brown_A;

								public int brown_B_Dark;

								public int black;
							}

							public A a = new A();

							public B b = new B();
						}

						public One one = new One();

						public Two two = new Two();
					}

					public Standard standard = new Standard();

					public Circle circle = new Circle();
				}

				/// <summary>
				/// `chair_Red` is a flat id placed beside the `Chair` group, not inside it.
				/// </summary>
				public Table table = new Table();

				public int chair_Red;

				public Chair chair = new Chair();

				public Sofa sofa = new Sofa();

				public Chair_Circle chair_Circle = new Chair_Circle();

				public Bed bed = new Bed();

				public Cabinet cabinet = new Cabinet();

				public Bookcase bookcase = new Bookcase();

				public Armoire armoire = new Armoire();

				public Mirror mirror = new Mirror();

				public Hide hide = new Hide();
			}

			/// <summary>
			/// Each category of the home tree is created once per `Home` instance, so separate
			/// `Home` objects never share sub-objects.
			/// </summary>
			public Frame frame = new Frame();

			public Wallpaper wallpaper = new Wallpaper();

			public Door door = new Door();

			public Window window = new Window();

			public Curtain curtain = new Curtain();

			public Furniture furniture = new Furniture();

			public Object _object = new Object();

			public Kitchen kitchen = new Kitchen();

			public Toilet toilet = new Toilet();

			public Entrance entrance = new Entrance();

			public Garden garden = new Garden();

			public Other other = new Other();
		}
	}
}
