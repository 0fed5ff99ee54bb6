/*
 * Declares a tree of nested classes under _Tile.Id whose leaves are public int fields, grouped by
 * item, then by variant, size or colour. No method reads or writes these ints: every constructor
 * is empty, so each int is 0 until a caller assigns it. Most levels hold a field initialised with
 * new on the next level down, so constructing a node builds its whole subtree and a path such as
 * new Object().clock.standard.size_1.circle.white.red can be followed without null checks. Several
 * groups, such as Table, Chair, Sofa and Object, have no field on their parent and must be
 * constructed directly.
 */
using System;
using UnityEngine;

public partial class _Tile : MonoBehaviour {
public partial class Id {
public partial class Home {
public partial class Furniture {
public partial class Table {
public partial class Standard {
public partial class One {
public partial class B {
/// <summary>
/// One.B has no fields, and neither Standard nor One keeps an instance of it, so this constructor
/// runs only when code writes new Table.Standard.One.B() itself.
/// </summary>
public B(){}}

}
/// <summary>
/// Standard keeps no Two field, so Table.Standard.Two must be created with its own new, and that
/// call then creates a, b and c.
/// </summary>
public class Two {
public class A {
public int brown_B_Light__Brown_B;
public A(){}}

/// <summary>
/// Field initialisers run before the constructor body and in textual order, so a, b and c all
/// exist, in that order, when new Two() returns.
/// </summary>
public A a = new A();
/// <summary>
/// Within Two the name B means this nested class, so the field b below has type Two.B, which holds
/// the same single int as Two.C.
/// </summary>
public class B {
public int white__Black;
public B(){}}

public B b = new B();
public class C {
public int white__Black;
public C(){}}

public C c = new C();
public Two(){}}

}
/// <summary>
/// Table keeps no Circle field; new Table.Circle() builds wood, which in turn builds size_1 and
/// size_2.
/// </summary>
public class Circle {
public class Wood {
/// <summary>
/// Size_1 and Size_2 are separate types with identical fields, not two instances of one type, so
/// code picks a size by field name rather than by index.
/// </summary>
public class Size_1 {
public int brown_B;
public int brown_A;
public int brown_B_Dark;
public Size_1(){}}

public Size_1 size_1 = new Size_1();
public class Size_2 {
public int brown_B;
public int brown_A;
public int brown_B_Dark;
public Size_2(){}}

public Size_2 size_2 = new Size_2();
public Wood(){}}

public Wood wood = new Wood();
public Circle(){}}

}
/// <summary>
/// Chair sits directly in Furniture with no instance field there; each colour leaf under one.a and
/// two.b holds a right and a front int, and Hide.Chair further down repeats this shape with left
/// only.
/// </summary>
public class Chair {
public class One {
public class A {
public class Brown_B {
public int right;
public int front;
public Brown_B(){}}

public Brown_B brown_B = new Brown_B();
public class Brown_A {
public int right;
public int front;
public Brown_A(){}}

public Brown_A brown_A = new Brown_A();
public class Brown_B_Dark {
public int right;
public int front;
public Brown_B_Dark(){}}

public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();
public class Black {
public int right;
public int front;
public Black(){}}

public Black black = new Black();
public A(){}}

public A a = new A();
public One(){}}

public One one = new One();
public class Two {
public class B {
public class White_Black {
public int right;
public int front;
public White_Black(){}}

public White_Black white_Black = new White_Black();
public B(){}}

public B b = new B();
public Two(){}}

public Two two = new Two();
public Chair(){}}

/// <summary>
/// Leather carries fourteen colour ints while Fabric carries three; new Sofa() creates both, for
/// three objects in all.
/// </summary>
public class Sofa {
public class Leather {
public int brown_A;
public int brown_B_1;
public int brown_B_2;
public int grey;
public int black;
public int red;
public int green_A;
public int green_B;
public int greenblue;
public int blue_A;
public int blue_B;
public int pink_B_1;
public int pink_B_2;
public int white;
public Leather(){}}

public Leather leather = new Leather();
public class Fabric {
public int white__Brown_B_Light;
public int brown_A__Brown_B_Light;
public int black__Brown_B_Dark;
public Fabric(){}}

public Fabric fabric = new Fabric();
public Sofa(){}}

/// <summary>
/// Chair_Circle is flat, so new Chair_Circle() allocates one object with three ints.
/// </summary>
public class Chair_Circle {
public int brown_B;
public int red;
public int pink_B;
public Chair_Circle(){}}

/// <summary>
/// new Bed() allocates 8 objects: Bed, its brown_B, and the six colour nodes under it, each holding
/// right and front.
/// </summary>
public class Bed {
public class Brown_B {
public class Pink_B {
public int right;
public int front;
public Pink_B(){}}

public Pink_B pink_B = new Pink_B();
public class Orange_B {
public int right;
public int front;
public Orange_B(){}}

public Orange_B orange_B = new Orange_B();
public class Green_B {
public int right;
public int front;
public Green_B(){}}

public Green_B green_B = new Green_B();
public class Blue_B {
public int right;
public int front;
public Blue_B(){}}

public Blue_B blue_B = new Blue_B();
public class Purple_B {
public int right;
public int front;
public Purple_B(){}}

public Purple_B purple_B = new Purple_B();
public class White {
public int right;
public int front;
public White(){}}

public White white = new White();
public Brown_B(){}}

public Brown_B brown_B = new Brown_B();
public Bed(){}}

/// <summary>
/// Each colour class holds only small_Two_Tier, so the colour is chosen by which field is followed;
/// new Cabinet() allocates 1 + 8 = 9 objects.
/// </summary>
public class Cabinet {
public class Brown_B {
public int small_Two_Tier;
public Brown_B(){}}

public Brown_B brown_B = new Brown_B();
public class Brown_A {
public int small_Two_Tier;
public Brown_A(){}}

public Brown_A brown_A = new Brown_A();
public class Brown_B_Dark {
public int small_Two_Tier;
public Brown_B_Dark(){}}

public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();
public class Orange_B {
public int small_Two_Tier;
public Orange_B(){}}

public Orange_B orange_B = new Orange_B();
public class Green_B {
public int small_Two_Tier;
public Green_B(){}}

public Green_B green_B = new Green_B();
public class Blue_B {
public int small_Two_Tier;
public Blue_B(){}}

public Blue_B blue_B = new Blue_B();
public class Purple_B {
public int small_Two_Tier;
public Purple_B(){}}

public Purple_B purple_B = new Purple_B();
public class Pink_B {
public int small_Two_Tier;
public Pink_B(){}}

public Pink_B pink_B = new Pink_B();
public Cabinet(){}}

/// <summary>
/// Size_1_1 and Size_1_2 share the same eight colour ints.
/// </summary>
public class Bookcase {
public class Size_1_1 {
public int brown_B;
public int brown_A;
public int brown_B_Dark;
public int orange_B;
public int green_B;
public int blue_B;
public int purple_B;
public int pink_B;
public Size_1_1(){}}

public Size_1_1 size_1_1 = new Size_1_1();
public class Size_1_2 {
public int brown_B;
public int brown_A;
public int brown_B_Dark;
public int orange_B;
public int green_B;
public int blue_B;
public int purple_B;
public int pink_B;
public Size_1_2(){}}

public Size_1_2 size_1_2 = new Size_1_2();
public Bookcase(){}}

/// <summary>
/// Hide and Dressing share the same seven colour ints; both are created with each Armoire.
/// </summary>
public class Armoire {
public class Hide {
public int brown_B;
public int brown_A;
public int orange_B;
public int green_B;
public int blue_B;
public int purple_B;
public int pink_B;
public Hide(){}}

public Hide hide = new Hide();
public class Dressing {
public int brown_B;
public int brown_A;
public int orange_B;
public int green_B;
public int blue_B;
public int purple_B;
public int pink_B;
public Dressing(){}}

public Dressing dressing = new Dressing();
public Armoire(){}}

public class Mirror {
public int white;
public int brown_B_Light;
public int brown_B_Middle;
public int brown_B_Dark;
public int green_A;
public int blue_A;
public int pink_A;
public int black;
public Mirror(){}}

/// <summary>
/// Hide repeats the Chair and Bed shapes, but each leaf has a single left int instead of right and
/// front.
/// </summary>
public class Hide {
public class Chair {
public class One {
public class A {
public class Brown_B {
public int left;
public Brown_B(){}}

public Brown_B brown_B = new Brown_B();
public class Brown_A {
public int left;
public Brown_A(){}}

public Brown_A brown_A = new Brown_A();
public class Brown_B_Dark {
public int left;
public Brown_B_Dark(){}}

public Brown_B_Dark brown_B_Dark = new Brown_B_Dark();
public class Black {
public int left;
public Black(){}}

public Black black = new Black();
public A(){}}

public A a = new A();
public One(){}}

public One one = new One();
public class Two {
public class B {
public class White_Black {
public int left;
public White_Black(){}}

public White_Black white_Black = new White_Black();
public B(){}}

public B b = new B();
public Two(){}}

public Two two = new Two();
public Chair(){}}

/// <summary>
/// Inside Hide the name Chair resolves to Hide.Chair, not Furniture.Chair, so this field holds the
/// left-only tree; Bed below resolves the same way to Hide.Bed.
/// </summary>
public Chair chair = new Chair();
public class Bed {
public class Brown_B {
public class Pink_B {
public int left;
public Pink_B(){}}

public Pink_B pink_B = new Pink_B();
public class Orange_B {
public int left;
public Orange_B(){}}

public Orange_B orange_B = new Orange_B();
public class Green_B {
public int left;
public Green_B(){}}

public Green_B green_B = new Green_B();
public class Blue_B {
public int left;
public Blue_B(){}}

public Blue_B blue_B = new Blue_B();
public class Purple_B {
public int left;
public Purple_B(){}}

public Purple_B purple_B = new Purple_B();
public class White {
public int left;
public White(){}}

public White white = new White();
public Brown_B(){}}

public Brown_B brown_B = new Brown_B();
public Bed(){}}

public Bed bed = new Bed();
public Hide(){}}

}
/// <summary>
/// The brace before this line closes Furniture, so Object sits in Home beside Furniture. Inside
/// Home the name Object means this class, so System.Object or UnityEngine.Object must be qualified
/// there. button_Switch is the only int held directly on Object.
/// </summary>
public class Object {
public int button_Switch;
public class Clock {
public class Standard {
public class Size_1 {
/// <summary>
/// Inside Size_1 the names Circle and White mean these nested classes, not Table.Circle;
/// Circle.White has twelve colour ints while Circle.Yellow has only red.
/// </summary>
public class Circle {
public class White {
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
public int grey;
public int black;
public White(){}}

public White white = new White();
public class Yellow {
public int red;
public Yellow(){}}

public Yellow yellow = new Yellow();
public Circle(){}}

public Circle circle = new Circle();
/// <summary>
/// Square exists only under Size_1; Size_2 has Circle and Transparent but no Square.
/// </summary>
public class Square {
public class White {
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
public int grey;
public int black;
public White(){}}

public White white = new White();
public Square(){}}

public Square square = new Square();
public class Transparent {
public int black;
public int white;
public Transparent(){}}

public Transparent transparent = new Transparent();
public Size_1(){}}

public Size_1 size_1 = new Size_1();
public class Size_2 {
public class Circle {
public class White {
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
public int grey;
public int black;
public White(){}}

public White white = new White();
public Circle(){}}

public Circle circle = new Circle();
public class Transparent {
public int black;
public int white;
public Transparent(){}}

public Transparent transparent = new Transparent();
public Size_2(){}}

public Size_2 size_2 = new Size_2();
public Standard(){}}

public Standard standard = new Standard();
public class Old {
public class Hang {
public int brown_B_Light;
public int brown_B_Dark;
public int brown_A_Dark;
public Hang(){}}

public Hang hang = new Hang();
public class Upright {
public int brown_B_Light;
public int brown_B_Dark;
public int brown_A_Dark;
public Upright(){}}

public Upright upright = new Upright();
public Old(){}}

public Old old = new Old();
public Clock(){}}

/// <summary>
/// new Clock() allocates 16 objects: Clock, Standard, Size_1 with Circle, White, Yellow, Square,
/// White and Transparent (7), Size_2 with Circle, White and Transparent (4), and Old with Hang and
/// Upright (3).
/// </summary>
public Clock clock = new Clock();
public class Calendar {
public class Day {
public int chinese_Red;
public int chinese_Blue;
public int black_Red;
public Day(){}}

public Day day = new Day();
public class Month {
public int blue_B;
public int red;
public int green_B;
public int pink;
public Month(){}}

public Month month = new Month();
public Calendar(){}}

public Calendar calendar = new Calendar();
public class Roll_Paper {
public int right;
public Roll_Paper(){}}

public Roll_Paper roll_Paper = new Roll_Paper();
public class Tissue_Box {
public int red;
public int orange_B;
public int green_A;
public int blue_A;
public int purple_B;
public int pink_A;
public int brown_B;
public int black;
public int white;
public Tissue_Box(){}}

public Tissue_Box tissue_Box = new Tissue_Box();
public class Bed_Lamp {
public class White {
public int brown_B;
public int black;
public int white;
public White(){}}

public White white = new White();
public class Yellow {
public int brown_B;
public int black;
public int white;
public Yellow(){}}

public Yellow yellow = new Yellow();
public Bed_Lamp(){}}

public Bed_Lamp bed_Lamp = new Bed_Lamp();
public class Fan {
public class Stand_Dynamic_Small {
public int grey;
public int black;
public int orange_B;
public int green_A;
public int blue_A;
public int purple_B;
public int pink_B;
public int flower;
public Stand_Dynamic_Small(){}}

public Stand_Dynamic_Small stand_Dynamic_Small = new Stand_Dynamic_Small();
public Fan(){}}

public Fan fan = new Fan();
public class Air_Condition {
public int single;
public int split;
public int outside;
public Air_Condition(){}}

public Air_Condition air_Condition = new Air_Condition();
/// <summary>
/// panda is a direct int on Doll, while the teddy bear is a nested object with its own two ints.
/// </summary>
public class Doll {
public int panda;
public class Teddy_Bear {
public int brown_B;
public int pink;
public Teddy_Bear(){}}

public Teddy_Bear teddy_Bear = new Teddy_Bear();
public Doll(){}}

public Doll doll = new Doll();
public class Painting {
public int flower;
public int uncle_Big;
public int uncle_Hero;
public int mona_Lisa;
public int girl_Pearl;
public int van_Gogh;
public int the_Scream;
public int starry_Night;
public Painting(){}}

public Painting painting = new Painting();
/// <summary>
/// Within Object, Hide and Roll_Paper resolve to Object.Hide and its nested Roll_Paper, which are
/// distinct from Furniture.Hide and from Object.Roll_Paper above; this Roll_Paper has left where
/// the other has right.
/// </summary>
public class Hide {
public class Roll_Paper {
public int left;
public Roll_Paper(){}}

public Roll_Paper roll_Paper = new Roll_Paper();
public Hide(){}}

public Hide hide = new Hide();
/// <summary>
/// Building an Object creates button_Switch's owner plus every subtree from clock through hide, in
/// textual order.
/// </summary>
public Object(){}}

public partial class Kitchen {
/// <summary>
/// Cooker is flat, with four ints; Kitchen creates it first among its fields.
/// </summary>
public class Cooker {
public int kettle;
public int pot;
public int wok;
public int pan;
public Cooker(){}}

public Cooker cooker = new Cooker();
/// <summary>
/// Nine colour nodes each wrap a Black node holding single and _double, so new Cupboard_Bottom()
/// allocates 1 + 9 × 2 = 19 objects. The leading underscore is needed because double is a C#
/// keyword.
/// </summary>
public class Cupboard_Bottom {
public class White {
public class Black {
public int single;
public int _double;
public Black(){}}

public Black black = new Black();
public White(){}}

public White white = new White();
public class Red {
public class Black {
public int single;
public int _double;
public Black(){}}

public Black black = new Black();
public Red(){}}

public Red red = new Red();
public class Green_A {
public class Black {
public int single;
public int _double;
public Black(){}}

public Black black = new Black();
public Green_A(){}}

public Green_A green_A = new Green_A();
public class Greenblue {
public class Black {
public int single;
public int _double;
public Black(){}}

public Black black = new Black();
public Greenblue(){}}

public Greenblue greenblue = new Greenblue();
public class Blue_A {
public class Black {
public int single;
public int _double;
public Black(){}}

public Black black = new Black();
public Blue_A(){}}

public Blue_A blue_A = new Blue_A();
public class Purple_B {
public class Black {
public int single;
public int _double;
public Black(){}}

public Black black = new Black();
public Purple_B(){}}

public Purple_B purple_B = new Purple_B();
public class Pink_A {
public class Black {
public int single;
public int _double;
public Black(){}}

public Black black = new Black();
public Pink_A(){}}

public Pink_A pink_A = new Pink_A();
public class Brown_A {
public class Black {
public int single;
public int _double;
public Black(){}}

public Black black = new Black();
public Brown_A(){}}

public Brown_A brown_A = new Brown_A();
public class Brown_B {
public class Black {
public int single;
public int _double;
public Black(){}}

public Black black = new Black();
public Brown_B(){}}

public Brown_B brown_B = new Brown_B();
public Cupboard_Bottom(){}}

public Cupboard_Bottom cupboard_Bottom = new Cupboard_Bottom();
/// <summary>
/// Refrigerator and Microwave_Oven are flat colour sets of six and two ints.
/// </summary>
public class Refrigerator {
public int white;
public int grey;
public int black;
public int red;
public int greenblue;
public int blue_B;
public Refrigerator(){}}

public Refrigerator refrigerator = new Refrigerator();
public class Microwave_Oven {
public int white;
public int red;
public Microwave_Oven(){}}

public Microwave_Oven microwave_Oven = new Microwave_Oven();
public partial class Broom {
public partial class Right {
/// <summary>
/// Building a Broom creates right, and Right then creates hard, soft and _color in textual order.
/// </summary>
public class Hard {
public int brown_B;
public Hard(){}}

public Hard hard = new Hard();
public Soft soft = new Soft();
public _Color _color = new _Color();
public Right(){}}

public Right right = new Right();
public Broom(){}}

public Broom broom = new Broom();
/// <summary>
/// These initialisers run after broom, in textual order, so each is present once new Kitchen()
/// returns.
/// </summary>
public Bin bin = new Bin();
public Cupboard_Top cupboard_Top = new Cupboard_Top();
public Hide hide = new Hide();
public Kitchen(){}}

}
}
}
