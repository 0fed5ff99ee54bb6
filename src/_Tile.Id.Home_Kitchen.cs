/*
 * Declares a tree of nested classes under _Tile.Id whose leaves are public int fields, grouped by
 * area (kitchen, toilet, entrance, garden), then by item, colour and facing side. Each class that
 * owns subgroups creates every child instance in a field initializer, so once a parent is
 * constructed the children it names are non-null and reachable by chains such as
 * toilet.cupboard.red._double. No method reads or writes these values, and each int starts at 0
 * until a caller assigns it, so an unset entry reads the same as one set to 0. The groups under a
 * Hide branch largely mirror the visible ones, with Left in place of Right.
 */
using System;
using UnityEngine;

public partial class _Tile : MonoBehaviour
{
	public partial class Id
	{
		public partial class Home
		{
			public partial class Kitchen
			{
				public partial class Broom
				{
					public partial class Right
					{
						/// <summary>
						/// Holds two colour variants, each as its own object, so writing
						/// brown_B.red never changes yellow.brown_B even though both classes have a
						/// field named brown_B.
						/// </summary>
						public class Soft
						{
							/// <summary>
							/// Brown_B and Yellow share the field name brown_B but differ in their
							/// second field (red here, black in Yellow), so callers must choose the
							/// variant object before the field.
							/// </summary>
							public class Brown_B
							{
								public int brown_B;

								public int red;
							}

							public class Yellow
							{
								public int brown_B;

								public int black;
							}

							/// <summary>
							/// Created eagerly so soft.brown_B.red can be read or set without a
							/// null check. The field is not readonly, so assigning null to it later
							/// would make that chain throw NullReferenceException.
							/// </summary>
							public _Tile.Id.Home.Kitchen.Broom.Right.Soft.Brown_B brown_B = new _Tile.Id.Home.Kitchen.Broom.Right.Soft.Brown_B();

							public _Tile.Id.Home.Kitchen.Broom.Right.Soft.Yellow yellow = new _Tile.Id.Home.Kitchen.Broom.Right.Soft.Yellow();
						}

						/// <summary>
						/// Nine ints, one per colour name. The leading underscore keeps the class
						/// name distinct from UnityEngine.Color, which the using directive brings
						/// into scope.
						/// </summary>
						public class _Color
						{
							public int red;

							public int orange;

							public int yellow;

							public int green;

							public int blue;

							public int purple;

							public int pink;

							public int black;

							public int white;
						}
					}
				}

				/// <summary>
				/// A flat group with no nested objects. Suffixed names are separate fields, so
				/// orange_A and orange_B, or green_A and green_B, hold independent values.
				/// </summary>
				public class Bin
				{
					public int grey;

					public int red;

					public int orange_A;

					public int orange_B;

					public int green_A;

					public int green_B;

					public int blue_B;

					public int pink_B;

					public int brown_B;
				}

				/// <summary>
				/// Each of the nine colour classes repeats the same pair, single and _double. They
				/// are distinct types rather than one shared type, so no single parameter type
				/// accepts all of them without a common base or interface.
				/// </summary>
				public class Cupboard_Top
				{
					public class White
					{
						public int single;

						/// <summary>
						/// The underscore is needed because double is a reserved C# keyword and can
						/// only be used as a plain identifier with an @ prefix.
						/// </summary>
						public int _double;
					}

					public class Red
					{
						public int single;

						public int _double;
					}

					public class Green_A
					{
						public int single;

						public int _double;
					}

					public class Greenblue
					{
						public int single;

						public int _double;
					}

					public class Blue_A
					{
						public int single;

						public int _double;
					}

					public class Purple_B
					{
						public int single;

						public int _double;
					}

					public class Pink_A
					{
						public int single;

						public int _double;
					}

					public class Brown_A
					{
						public int single;

						public int _double;
					}

					public class Brown_B
					{
						public int single;

						public int _double;
					}

					/// <summary>
					/// One instance per colour, built when Cupboard_Top is constructed. Nine
					/// colours with two ints each give 18 ints reachable through one Cupboard_Top.
					/// </summary>
					public _Tile.Id.Home.Kitchen.Cupboard_Top.White white = new _Tile.Id.Home.Kitchen.Cupboard_Top.White();

					public _Tile.Id.Home.Kitchen.Cupboard_Top.Red red = new _Tile.Id.Home.Kitchen.Cupboard_Top.Red();

					public _Tile.Id.Home.Kitchen.Cupboard_Top.Green_A green_A = new _Tile.Id.Home.Kitchen.Cupboard_Top.Green_A();

					public _Tile.Id.Home.Kitchen.Cupboard_Top.Greenblue greenblue = new _Tile.Id.Home.Kitchen.Cupboard_Top.Greenblue();

					public _Tile.Id.Home.Kitchen.Cupboard_Top.Blue_A blue_A = new _Tile.Id.Home.Kitchen.Cupboard_Top.Blue_A();

					public _Tile.Id.Home.Kitchen.Cupboard_Top.Purple_B purple_B = new _Tile.Id.Home.Kitchen.Cupboard_Top.Purple_B();

					public _Tile.Id.Home.Kitchen.Cupboard_Top.Pink_A pink_A = new _Tile.Id.Home.Kitchen.Cupboard_Top.Pink_A();

					public _Tile.Id.Home.Kitchen.Cupboard_Top.Brown_A brown_A = new _Tile.Id.Home.Kitchen.Cupboard_Top.Brown_A();

					public _Tile.Id.Home.Kitchen.Cupboard_Top.Brown_B brown_B = new _Tile.Id.Home.Kitchen.Cupboard_Top.Brown_B();
				}

				/// <summary>
				/// Reached through hide.broom.left, a path three objects deep. Each level builds
				/// the next in its initializer, so constructing Hide is enough to make the whole
				/// chain usable.
				/// </summary>
				public class Hide
				{
					public class Broom
					{
						/// <summary>
						/// Owns one Hard, one Soft and one _Color instance, created together with
						/// Left.
						/// </summary>
						public class Left
						{
							public class Hard
							{
								/// <summary>
								/// Hard has a single field, so left.hard.brown_B is the only value
								/// on that path.
								/// </summary>
								public int brown_B;
							}

							public class Soft
							{
								public class Brown_B
								{
									public int brown_B;

									public int red;
								}

								public class Yellow
								{
									public int brown_B;

									public int black;
								}

								/// <summary>
								/// Same shape as the right-side Soft, but the types are separate,
								/// so an object of one cannot be assigned to a field of the other.
								/// </summary>
								public _Tile.Id.Home.Kitchen.Hide.Broom.Left.Soft.Brown_B brown_B = new _Tile.Id.Home.Kitchen.Hide.Broom.Left.Soft.Brown_B();

								public _Tile.Id.Home.Kitchen.Hide.Broom.Left.Soft.Yellow yellow = new _Tile.Id.Home.Kitchen.Hide.Broom.Left.Soft.Yellow();
							}

							public class _Color
							{
								public int red;

								public int orange;

								public int yellow;

								public int green;

								public int blue;

								public int purple;

								public int pink;

								public int black;

								public int white;
							}

							/// <summary>
							/// These three initializers run in declaration order when Left is
							/// constructed, before any constructor body.
							/// hide.broom.left.soft.yellow.black is therefore ready as soon as Hide
							/// exists.
							/// </summary>
							public _Tile.Id.Home.Kitchen.Hide.Broom.Left.Hard hard = new _Tile.Id.Home.Kitchen.Hide.Broom.Left.Hard();

							public _Tile.Id.Home.Kitchen.Hide.Broom.Left.Soft soft = new _Tile.Id.Home.Kitchen.Hide.Broom.Left.Soft();

							public _Tile.Id.Home.Kitchen.Hide.Broom.Left._Color _color = new _Tile.Id.Home.Kitchen.Hide.Broom.Left._Color();
						}

						public _Tile.Id.Home.Kitchen.Hide.Broom.Left left = new _Tile.Id.Home.Kitchen.Hide.Broom.Left();
					}

					public _Tile.Id.Home.Kitchen.Hide.Broom broom = new _Tile.Id.Home.Kitchen.Hide.Broom();
				}
			}

			/// <summary>
			/// Builds one instance of each of its eight item classes at construction, so creating a
			/// Toilet allocates the whole subtree below it, including the nine Cupboard colour
			/// objects.
			/// </summary>
			public class Toilet
			{
				/// <summary>
				/// The visible variants carry front and right. The counterpart under Toilet.Hide
				/// carries only left, so switching facing means changing both the path and the
				/// field name.
				/// </summary>
				public class Closestool
				{
					public class White
					{
						public int front;

						public int right;
					}

					public class Yellow
					{
						public int front;

						public int right;
					}

					public _Tile.Id.Home.Toilet.Closestool.White white = new _Tile.Id.Home.Toilet.Closestool.White();

					public _Tile.Id.Home.Toilet.Closestool.Yellow yellow = new _Tile.Id.Home.Toilet.Closestool.Yellow();
				}

				public class Roll_Paper
				{
					/// <summary>
					/// Roll paper has one facing field here, and its Hide counterpart has only
					/// left.
					/// </summary>
					public int right;
				}

				public class Fan_Exhaust
				{
					public int white;
				}

				/// <summary>
				/// Same shape as Kitchen.Cupboard_Top but a separate set of types, so a
				/// Toilet.Cupboard.White cannot be passed where a Cupboard_Top.White is expected.
				/// </summary>
				public class Cupboard
				{
					public class White
					{
						public int single;

						public int _double;
					}

					public class Red
					{
						public int single;

						public int _double;
					}

					public class Green_A
					{
						public int single;

						public int _double;
					}

					public class Greenblue
					{
						public int single;

						public int _double;
					}

					public class Blue_A
					{
						public int single;

						public int _double;
					}

					public class Purple_B
					{
						public int single;

						public int _double;
					}

					public class Pink_A
					{
						public int single;

						public int _double;
					}

					public class Brown_A
					{
						public int single;

						public int _double;
					}

					public class Brown_B
					{
						public int single;

						public int _double;
					}

					public _Tile.Id.Home.Toilet.Cupboard.White white = new _Tile.Id.Home.Toilet.Cupboard.White();

					public _Tile.Id.Home.Toilet.Cupboard.Red red = new _Tile.Id.Home.Toilet.Cupboard.Red();

					public _Tile.Id.Home.Toilet.Cupboard.Green_A green_A = new _Tile.Id.Home.Toilet.Cupboard.Green_A();

					public _Tile.Id.Home.Toilet.Cupboard.Greenblue greenblue = new _Tile.Id.Home.Toilet.Cupboard.Greenblue();

					public _Tile.Id.Home.Toilet.Cupboard.Blue_A blue_A = new _Tile.Id.Home.Toilet.Cupboard.Blue_A();

					public _Tile.Id.Home.Toilet.Cupboard.Purple_B purple_B = new _Tile.Id.Home.Toilet.Cupboard.Purple_B();

					public _Tile.Id.Home.Toilet.Cupboard.Pink_A pink_A = new _Tile.Id.Home.Toilet.Cupboard.Pink_A();

					public _Tile.Id.Home.Toilet.Cupboard.Brown_A brown_A = new _Tile.Id.Home.Toilet.Cupboard.Brown_A();

					public _Tile.Id.Home.Toilet.Cupboard.Brown_B brown_B = new _Tile.Id.Home.Toilet.Cupboard.Brown_B();
				}

				/// <summary>
				/// Two plain ints keyed by shape, not colour, unlike most groups in this tree.
				/// </summary>
				public class Mirror
				{
					public int circle;

					public int ellipse;
				}

				/// <summary>
				/// grey_Light and grey_Dark are independent fields, not one grey value with a shade
				/// flag.
				/// </summary>
				public class Washer
				{
					public int white;

					public int grey_Light;

					public int grey_Dark;
				}

				/// <summary>
				/// Mixes a direct int with a nested object, so potty.chinese and potty.standard.red
				/// sit at different depths.
				/// </summary>
				public class Potty
				{
					public int chinese;

					/// <summary>
					/// Six colour fields. The colour set differs from Cupboard's (orange_B and
					/// pink_B appear, white does not), so colour names cannot be copied between
					/// these groups blindly.
					/// </summary>
					public class Standard
					{
						public int pink_B;

						public int red;

						public int orange_B;

						public int green_A;

						public int blue_A;

						public int purple_B;
					}

					public _Tile.Id.Home.Toilet.Potty.Standard standard = new _Tile.Id.Home.Toilet.Potty.Standard();
				}

				/// <summary>
				/// Holds only the left-facing closestool and roll paper. Its Closestool defines its
				/// own White and Yellow types, distinct from the visible ones.
				/// </summary>
				public class Hide
				{
					public class Closestool
					{
						public class White
						{
							public int left;
						}

						public class Yellow
						{
							public int left;
						}

						public _Tile.Id.Home.Toilet.Hide.Closestool.White white = new _Tile.Id.Home.Toilet.Hide.Closestool.White();

						public _Tile.Id.Home.Toilet.Hide.Closestool.Yellow yellow = new _Tile.Id.Home.Toilet.Hide.Closestool.Yellow();
					}

					public class Roll_Paper
					{
						public int left;
					}

					/// <summary>
					/// Both hidden objects are created with Hide, so hide.closestool.white.left
					/// needs no null check.
					/// </summary>
					public _Tile.Id.Home.Toilet.Hide.Closestool closestool = new _Tile.Id.Home.Toilet.Hide.Closestool();

					public _Tile.Id.Home.Toilet.Hide.Roll_Paper roll_Paper = new _Tile.Id.Home.Toilet.Hide.Roll_Paper();
				}

				/// <summary>
				/// Eight eager fields. Each new Toilet gets its own copies, and no object is shared
				/// between two toilets.
				/// </summary>
				public _Tile.Id.Home.Toilet.Closestool closestool = new _Tile.Id.Home.Toilet.Closestool();

				public _Tile.Id.Home.Toilet.Roll_Paper roll_Paper = new _Tile.Id.Home.Toilet.Roll_Paper();

				public _Tile.Id.Home.Toilet.Fan_Exhaust fan_Exhaust = new _Tile.Id.Home.Toilet.Fan_Exhaust();

				public _Tile.Id.Home.Toilet.Cupboard cupboard = new _Tile.Id.Home.Toilet.Cupboard();

				public _Tile.Id.Home.Toilet.Mirror mirror = new _Tile.Id.Home.Toilet.Mirror();

				public _Tile.Id.Home.Toilet.Washer washer = new _Tile.Id.Home.Toilet.Washer();

				public _Tile.Id.Home.Toilet.Potty potty = new _Tile.Id.Home.Toilet.Potty();

				public _Tile.Id.Home.Toilet.Hide hide = new _Tile.Id.Home.Toilet.Hide();
			}

			/// <summary>
			/// Construction cascades through every level: shoe rack, both umbrella groups and every
			/// nested umbrella colour object are allocated when an Entrance is created.
			/// </summary>
			public class Entrance
			{
				/// <summary>
				/// brown_B is split into four numbered fields rather than an array, so code has to
				/// name each of brown_B_1 to brown_B_4 to visit them all.
				/// </summary>
				public class Shoe_Rack
				{
					public int brown_B_1;

					public int brown_B_2;

					public int brown_B_3;

					public int brown_B_4;

					public int black;

					public int white;

					public int pink;
				}

				/// <summary>
				/// Close and Open each wrap a Right class with the same fifteen colour fields. They
				/// are separate types, so a value set under close.right is not seen under
				/// open.right.
				/// </summary>
				public class Umberlla
				{
					public class Close
					{
						public class Right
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

							public int pink_A;

							public int brown_A;

							public int brown_B;

							public int black;

							public int white;
						}

						public _Tile.Id.Home.Entrance.Umberlla.Close.Right right = new _Tile.Id.Home.Entrance.Umberlla.Close.Right();
					}

					public class Open
					{
						public class Right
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

							public int pink_A;

							public int brown_A;

							public int brown_B;

							public int black;

							public int white;
						}

						public _Tile.Id.Home.Entrance.Umberlla.Open.Right right = new _Tile.Id.Home.Entrance.Umberlla.Open.Right();
					}

					/// <summary>
					/// Frame holds four ints for its own colours plus a nested _black object. The
					/// field _black needs its underscore because an int named black already exists
					/// in Frame.
					/// </summary>
					public class Rack
					{
						public class Frame
						{
							public class _Black
							{
								/// <summary>
								/// Only red is held for an umbrella on the black frame, so
								/// rack.frame._black.umberlla.red is the single value on that path.
								/// </summary>
								public class Umberlla
								{
									public int red;
								}

								public _Tile.Id.Home.Entrance.Umberlla.Rack.Frame._Black.Umberlla umberlla = new _Tile.Id.Home.Entrance.Umberlla.Rack.Frame._Black.Umberlla();
							}

							public int black;

							public int grey;

							public int brown_B_Light;

							public int brown_B_Dark;

							public _Tile.Id.Home.Entrance.Umberlla.Rack.Frame._Black _black = new _Tile.Id.Home.Entrance.Umberlla.Rack.Frame._Black();
						}

						/// <summary>
						/// Two ints named for two-tone buckets. Unlike the hidden rack's Bucket,
						/// there is no nested umbrella object here.
						/// </summary>
						public class Bucket
						{
							public int grey_Black;

							public int black_Yellow;
						}

						public _Tile.Id.Home.Entrance.Umberlla.Rack.Frame frame = new _Tile.Id.Home.Entrance.Umberlla.Rack.Frame();

						public _Tile.Id.Home.Entrance.Umberlla.Rack.Bucket bucket = new _Tile.Id.Home.Entrance.Umberlla.Rack.Bucket();
					}

					/// <summary>
					/// The three members are built with Umberlla. The visible rack totals 7 ints: 4
					/// on the frame, 1 on its umbrella and 2 on the bucket.
					/// </summary>
					public _Tile.Id.Home.Entrance.Umberlla.Close close = new _Tile.Id.Home.Entrance.Umberlla.Close();

					public _Tile.Id.Home.Entrance.Umberlla.Open open = new _Tile.Id.Home.Entrance.Umberlla.Open();

					public _Tile.Id.Home.Entrance.Umberlla.Rack rack = new _Tile.Id.Home.Entrance.Umberlla.Rack();
				}

				/// <summary>
				/// The left-facing mirror is much larger: close.left and open.left hold 15 ints
				/// each, and the rack holds 89, for 119 in all.
				/// </summary>
				public class Hide
				{
					public class Umberlla
					{
						public class Close
						{
							public class Left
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

								public int pink_A;

								public int brown_A;

								public int brown_B;

								public int black;

								public int white;
							}

							/// <summary>
							/// Close.Left has the same fifteen fields as the visible Close.Right,
							/// but it is a different type.
							/// </summary>
							public _Tile.Id.Home.Entrance.Hide.Umberlla.Close.Left left = new _Tile.Id.Home.Entrance.Hide.Umberlla.Close.Left();
						}

						public class Open
						{
							public class Left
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

								public int pink_A;

								public int brown_A;

								public int brown_B;

								public int black;

								public int white;
							}

							public _Tile.Id.Home.Entrance.Hide.Umberlla.Open.Left left = new _Tile.Id.Home.Entrance.Hide.Umberlla.Open.Left();
						}

						public class Rack
						{
							/// <summary>
							/// Each of the four frame colours gets its own Umberlla class instead
							/// of one int per colour, so a frame colour and an umbrella colour are
							/// chosen together by path, as in frame._grey.umberlla.blue_A.
							/// </summary>
							public class Frame
							{
								public class _Black
								{
									/// <summary>
									/// Fourteen fields, starting at orange_A with no red. Code that
									/// sets red on each frame colour's umbrella cannot treat this
									/// class like _Grey.Umberlla.
									/// </summary>
									public class Umberlla
									{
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

										public int brown_A;

										public int brown_B;

										public int black;

										public int white;
									}

									public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Black.Umberlla umberlla = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Black.Umberlla();
								}

								public class _Grey
								{
									/// <summary>
									/// The full fifteen-colour list. _Brown_B_Light, _Brown_B_Dark
									/// and both Bucket variants repeat it as separate types.
									/// </summary>
									public class Umberlla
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

										public int pink_A;

										public int brown_A;

										public int brown_B;

										public int black;

										public int white;
									}

									public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Grey.Umberlla umberlla = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Grey.Umberlla();
								}

								public class _Brown_B_Light
								{
									public class Umberlla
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

										public int pink_A;

										public int brown_A;

										public int brown_B;

										public int black;

										public int white;
									}

									public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Brown_B_Light.Umberlla umberlla = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Brown_B_Light.Umberlla();
								}

								public class _Brown_B_Dark
								{
									public class Umberlla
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

										public int pink_A;

										public int brown_A;

										public int brown_B;

										public int black;

										public int white;
									}

									public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Brown_B_Dark.Umberlla umberlla = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Brown_B_Dark.Umberlla();
								}

								/// <summary>
								/// All four frame colour objects are created with Frame, and each
								/// builds its own Umberlla, so one Frame brings 14 + 3 × 15 = 59
								/// ints.
								/// </summary>
								public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Black _black = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Black();

								public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Grey _grey = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Grey();

								public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Brown_B_Light _brown_B_Light = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Brown_B_Light();

								public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Brown_B_Dark _brown_B_Dark = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame._Brown_B_Dark();
							}

							/// <summary>
							/// Two bucket colourings, each with a fifteen-field Umberlla, give 30
							/// ints. Together with the frame's 59, that makes the 89 counted for
							/// the rack.
							/// </summary>
							public class Bucket
							{
								public class _Grey_Black
								{
									public class Umberlla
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

										public int pink_A;

										public int brown_A;

										public int brown_B;

										public int black;

										public int white;
									}

									public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Bucket._Grey_Black.Umberlla umberlla = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Bucket._Grey_Black.Umberlla();
								}

								public class _Black_Yellow
								{
									public class Umberlla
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

										public int pink_A;

										public int brown_A;

										public int brown_B;

										public int black;

										public int white;
									}

									public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Bucket._Black_Yellow.Umberlla umberlla = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Bucket._Black_Yellow.Umberlla();
								}

								public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Bucket._Grey_Black _grey_Black = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Bucket._Grey_Black();

								public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Bucket._Black_Yellow _black_Yellow = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Bucket._Black_Yellow();
							}

							public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame frame = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Frame();

							public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Bucket bucket = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack.Bucket();
						}

						/// <summary>
						/// These three objects make up the entire hidden umbrella group, all
						/// created when Umberlla is constructed.
						/// </summary>
						public _Tile.Id.Home.Entrance.Hide.Umberlla.Close close = new _Tile.Id.Home.Entrance.Hide.Umberlla.Close();

						public _Tile.Id.Home.Entrance.Hide.Umberlla.Open open = new _Tile.Id.Home.Entrance.Hide.Umberlla.Open();

						public _Tile.Id.Home.Entrance.Hide.Umberlla.Rack rack = new _Tile.Id.Home.Entrance.Hide.Umberlla.Rack();
					}

					/// <summary>
					/// The Hide branch holds only umbrella data, with no hidden shoe rack.
					/// </summary>
					public _Tile.Id.Home.Entrance.Hide.Umberlla umberlla = new _Tile.Id.Home.Entrance.Hide.Umberlla();
				}

				/// <summary>
				/// Three eager fields. Each Entrance owns separate copies, so two entrances never
				/// share umbrella state.
				/// </summary>
				public _Tile.Id.Home.Entrance.Shoe_Rack shoe_Rack = new _Tile.Id.Home.Entrance.Shoe_Rack();

				public _Tile.Id.Home.Entrance.Umberlla umberlla = new _Tile.Id.Home.Entrance.Umberlla();

				public _Tile.Id.Home.Entrance.Hide hide = new _Tile.Id.Home.Entrance.Hide();
			}

			public partial class Garden
			{
				/// <summary>
				/// Mailbox reaches its values through right and then a colour field, and each
				/// colour is a _Mailbox object rather than an int.
				/// </summary>
				public class Mailbox
				{
					public class Right
					{
						/// <summary>
						/// All three colour fields share the type _Mailbox, but each gets its own
						/// new instance, so they do not alias even though they share a class.
						/// </summary>
						public _Tile.Id.Home.Garden._Mailbox brown_B = new _Tile.Id.Home.Garden._Mailbox();

						public _Tile.Id.Home.Garden._Mailbox white = new _Tile.Id.Home.Garden._Mailbox();

						public _Tile.Id.Home.Garden._Mailbox black = new _Tile.Id.Home.Garden._Mailbox();
					}

					public _Tile.Id.Home.Garden.Mailbox.Right right = new _Tile.Id.Home.Garden.Mailbox.Right();
				}

				/// <summary>
				/// Eight direct colour ints plus a nested _Orange_A object leading to
				/// flower.single.yellow. The int orange_A and the object _orange_A are different
				/// members that only look alike.
				/// </summary>
				public class Potting
				{
					public int orange_A;

					public int red;

					public int orange_B;

					public int green_A;

					public int blue_A;

					public int purple_B;

					public int pink_A;

					public int white;

					public class _Orange_A
					{
						public class Flower
						{
							public class Single
							{
								public int yellow;
							}

							public _Tile.Id.Home.Garden.Potting._Orange_A.Flower.Single single = new _Tile.Id.Home.Garden.Potting._Orange_A.Flower.Single();
						}

						public _Tile.Id.Home.Garden.Potting._Orange_A.Flower flower = new _Tile.Id.Home.Garden.Potting._Orange_A.Flower();
					}

					/// <summary>
					/// Built with Potting, so potting._orange_A.flower.single.yellow is reachable
					/// right away.
					/// </summary>
					public _Tile.Id.Home.Garden.Potting._Orange_A _orange_A = new _Tile.Id.Home.Garden.Potting._Orange_A();
				}

				/// <summary>
				/// Seven colour classes, each with only right, so facing is the last step of the
				/// path, as in watering_Can.red.right.
				/// </summary>
				public class Watering_Can
				{
					public class Red
					{
						public int right;
					}

					public class Orange_A
					{
						public int right;
					}

					public class Yellow
					{
						public int right;
					}

					public class Green_A
					{
						public int right;
					}

					public class Blue_A
					{
						public int right;
					}

					public class Purple_B
					{
						public int right;
					}

					public class Pink_A
					{
						public int right;
					}

					public _Tile.Id.Home.Garden.Watering_Can.Red red = new _Tile.Id.Home.Garden.Watering_Can.Red();

					public _Tile.Id.Home.Garden.Watering_Can.Orange_A orange_A = new _Tile.Id.Home.Garden.Watering_Can.Orange_A();

					public _Tile.Id.Home.Garden.Watering_Can.Yellow yellow = new _Tile.Id.Home.Garden.Watering_Can.Yellow();

					public _Tile.Id.Home.Garden.Watering_Can.Green_A green_A = new _Tile.Id.Home.Garden.Watering_Can.Green_A();

					public _Tile.Id.Home.Garden.Watering_Can.Blue_A blue_A = new _Tile.Id.Home.Garden.Watering_Can.Blue_A();

					public _Tile.Id.Home.Garden.Watering_Can.Purple_B purple_B = new _Tile.Id.Home.Garden.Watering_Can.Purple_B();

					public _Tile.Id.Home.Garden.Watering_Can.Pink_A pink_A = new _Tile.Id.Home.Garden.Watering_Can.Pink_A();
				}

				public partial class Coat_Hanger
				{
					/// <summary>
					/// Rope and Furcal each hold brown_B and grey, the same pair as Line, but all
					/// three are separate types.
					/// </summary>
					public class Pole
					{
						public class Rope
						{
							public int brown_B;

							public int grey;
						}

						public class Furcal
						{
							public int brown_B;

							public int grey;
						}

						public _Tile.Id.Home.Garden.Coat_Hanger.Pole.Rope rope = new _Tile.Id.Home.Garden.Coat_Hanger.Pole.Rope();

						public _Tile.Id.Home.Garden.Coat_Hanger.Pole.Furcal furcal = new _Tile.Id.Home.Garden.Coat_Hanger.Pole.Furcal();
					}

					public class Line
					{
						public int brown_B;

						public int grey;
					}

					public partial class Hanger
					{
						public partial class Brown_B
						{
							/// <summary>
							/// A direct int beside ten garment objects, so hanger.brown_B.empty is
							/// one level shallower than garment paths such as
							/// hanger.brown_B.shirt.red.
							/// </summary>
							public int empty;

							public partial class Shirt
							{
								/// <summary>
								/// Sixteen colour fields. The list uses pink_B rather than pink_A
								/// and includes grey, so it is not interchangeable with the
								/// umbrella colour set.
								/// </summary>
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

								public int pink_B;

								public int brown_A;

								public int brown_B;

								public int black;

								public int grey;
							}

							/// <summary>
							/// Ten garment objects, each created with Brown_B as its own instance,
							/// so the garments never share state.
							/// </summary>
							public _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Shirt shirt = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Shirt();

							public _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Trousers trousers = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Trousers();

							public _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Shorts shorts = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Shorts();

							public _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Dress dress = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Dress();

							public _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Overalls overalls = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Overalls();

							public _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Waistcoat waistcoat = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Waistcoat();

							public _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Panties panties = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Panties();

							public _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Bra bra = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Bra();

							public _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Socks socks = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Socks();

							public _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Towel towel = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B.Towel();
						}

						/// <summary>
						/// Brown_B is the only hanger colour held here, and quilt sits beside it at
						/// the same level rather than inside it.
						/// </summary>
						public _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B brown_B = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Brown_B();

						public _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Quilt quilt = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger.Quilt();
					}

					/// <summary>
					/// The pole, line and hanger objects are all built with Coat_Hanger, so
					/// hanger.brown_B.shirt.white is usable immediately.
					/// </summary>
					public _Tile.Id.Home.Garden.Coat_Hanger.Pole pole = new _Tile.Id.Home.Garden.Coat_Hanger.Pole();

					public _Tile.Id.Home.Garden.Coat_Hanger.Line line = new _Tile.Id.Home.Garden.Coat_Hanger.Line();

					public _Tile.Id.Home.Garden.Coat_Hanger.Hanger hanger = new _Tile.Id.Home.Garden.Coat_Hanger.Hanger();
				}

				/// <summary>
				/// Five eager fields, hide included. A new Garden allocates every subgroup below
				/// it, including the three mailbox objects and the ten garment objects.
				/// </summary>
				public _Tile.Id.Home.Garden.Mailbox mailbox = new _Tile.Id.Home.Garden.Mailbox();

				public _Tile.Id.Home.Garden.Potting potting = new _Tile.Id.Home.Garden.Potting();

				public _Tile.Id.Home.Garden.Watering_Can watering_Can = new _Tile.Id.Home.Garden.Watering_Can();

				public _Tile.Id.Home.Garden.Coat_Hanger coat_Hanger = new _Tile.Id.Home.Garden.Coat_Hanger();

				public _Tile.Id.Home.Garden.Hide hide = new _Tile.Id.Home.Garden.Hide();
			}
		}
	}
}
