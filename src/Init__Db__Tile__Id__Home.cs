/*
 * Runs one shared counter through a fixed series of Order calls, one per home tile id target, and
 * records marker values for each home slot type into _Tile.slot_Types. _Order goes through the
 * home categories in a set sequence: frame, wallpaper, door, window, curtain, furniture, _object,
 * kitchen, toilet, entrance, garden and other. The private helpers expand nested colour and shade
 * groups into the same stream of Order calls. The counter passes by reference from call to call,
 * so where an entry sits in the sequence fixes the counter value seen by everything after it. Set
 * calls between the Order calls capture the counter at four points per slot type: start, slot, end
 * and all.
 */
using UnityEngine;

using Wallpaper_ = _Tile.Id.Home.Wallpaper._Wallpaper;
using Wallpaper_Color_ = _Tile.Id.Home.Wallpaper._Wallpaper_Color;
using Batten_ = _Tile.Id.Home.Wallpaper._Batten;
using Batten_Color_ = _Tile.Id.Home.Wallpaper._Batten_Color;
using Curtain_ = _Tile.Id.Home.Curtain._Curtain;
using Curtain_Color_ = _Tile.Id.Home.Curtain._Curtain_Color;
using Hide_Color_ = _Tile.Id.Home.Curtain._Hide_Color;

using Glass_ = _Tile.Id.Home.Window._Glass;
using Hide_Glass_ = _Tile.Id.Home.Window.Hide._Glass;

/// <summary>
/// The class declares no fields of its own. All of its output goes through ref parameters into
/// members reached through _Tile: the id targets under _Tile.id.home and the marker entries in
/// _Tile.slot_Types. Those must exist and be indexable before _Order runs.
/// </summary>
public class Init__Db__Tile__Id__Home : MyBehaviour {

	/// <summary>
	/// The constructor explicitly chains to the parameterless MyBehaviour constructor and does
	/// nothing else. None of the numbering happens at construction; it all happens when _Order is
	/// called.
	/// </summary>
	public Init__Db__Tile__Id__Home () : base () {
	}

	/// <summary>
	/// i arrives by reference, so after return the caller holds whatever value the last home call
	/// left it at. With every helper expanded, the method makes 2121 Order calls, split by slot
	/// type as: frame 392, wallpaper 630, door 55, window 53, curtain 200, furniture 117, _object
	/// 91, kitchen 85, toilet 39, entrance 148, garden 299, other 12. Inserting, removing or
	/// reordering a single call shifts the counter value seen by every entry and every marker after
	/// it.
	/// </summary>
	public void _Order (ref int i) {

		// The frame group opens with brown_B.floor.top. The frame start marker is read only after
		// this call, so start holds the counter as it stands after the first frame entry, not
		// before it. Each target goes by reference, so Order works on the field inside the
		// _Tile.id.home tree itself, not on a copy.
		Order (ref i, ref _Tile.id.home.frame.brown_B.floor.top);
		// Set gets i by value, so it can read the counter but cannot move it. Two adjacent Set
		// calls can therefore swap places with no effect, while moving a Set past an Order changes
		// the value it records. The slot type is chosen by casting the enum value home.frame to
		// int and indexing _Tile.slot_Types with it.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.frame].start, i);
		// Every frame colour variant is laid out as the same 14 calls in the same sequence: floor
		// top, bottom, slope_Left and slope_Right; horizontal plane, stair left and right, slope
		// left and right; vertical; two.horizontal and two.vertical; four; square. Because of
		// this, each of the 28 variants fills a run of exactly 14 calls, and 28 × 14 = 392 frame
		// calls.
		Order (ref i, ref _Tile.id.home.frame.brown_B.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.brown_B.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.brown_B.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.brown_B.horizontal.plane);
		// The frame slot marker is read after the fifth frame call (top, bottom, slope_Left,
		// slope_Right, plane), so it sits four Order calls past start. Adding or removing a floor
		// entry for brown_B changes that gap. An entry added for any other variant leaves the gap
		// alone and moves only end and all.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.frame].slot, i);
		Order (ref i, ref _Tile.id.home.frame.brown_B.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.brown_B.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.brown_B.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.brown_B.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.brown_B.vertical);
		Order (ref i, ref _Tile.id.home.frame.brown_B.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.brown_B.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.brown_B.four);
		Order (ref i, ref _Tile.id.home.frame.brown_B.square);
		// brown_A repeats brown_B's 14-call layout. In the frame list, brown_B, brown_A, yellow,
		// white and black have no shade level and take a single run each. The other colours come
		// as _2 and _3 pairs, and grey comes as _2, _3 and _4.
		Order (ref i, ref _Tile.id.home.frame.brown_A.floor.top);
		Order (ref i, ref _Tile.id.home.frame.brown_A.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.brown_A.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.brown_A.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.brown_A.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.brown_A.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.brown_A.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.brown_A.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.brown_A.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.brown_A.vertical);
		Order (ref i, ref _Tile.id.home.frame.brown_A.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.brown_A.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.brown_A.four);
		Order (ref i, ref _Tile.id.home.frame.brown_A.square);
		// red is the first frame colour with numbered shades. _2 and _3 each get the full 14-call
		// run, so a paired colour adds 28 calls, twice what a single-run colour such as brown_A
		// adds.
		Order (ref i, ref _Tile.id.home.frame.red._2.floor.top);
		Order (ref i, ref _Tile.id.home.frame.red._2.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.red._2.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.red._2.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.red._2.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.red._2.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.red._2.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.red._2.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.red._2.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.red._2.vertical);
		Order (ref i, ref _Tile.id.home.frame.red._2.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.red._2.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.red._2.four);
		Order (ref i, ref _Tile.id.home.frame.red._2.square);
		// The _3 shade follows directly after the whole _2 run of the same colour, so all entries
		// of one colour stay contiguous. The shade runs are not interleaved by piece type.
		Order (ref i, ref _Tile.id.home.frame.red._3.floor.top);
		Order (ref i, ref _Tile.id.home.frame.red._3.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.red._3.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.red._3.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.red._3.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.red._3.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.red._3.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.red._3.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.red._3.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.red._3.vertical);
		Order (ref i, ref _Tile.id.home.frame.red._3.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.red._3.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.red._3.four);
		Order (ref i, ref _Tile.id.home.frame.red._3.square);
		// orange_A contributes its _2 run and then its _3 run, 28 calls in total, placed between
		// red and orange_B.
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.floor.top);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.vertical);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.four);
		Order (ref i, ref _Tile.id.home.frame.orange_A._2.square);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.floor.top);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.vertical);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.four);
		Order (ref i, ref _Tile.id.home.frame.orange_A._3.square);
		// orange_B is a separate colour from orange_A, with its own _2 and _3 runs. Together the
		// two orange colours add 56 frame calls.
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.floor.top);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.vertical);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.four);
		Order (ref i, ref _Tile.id.home.frame.orange_B._2.square);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.floor.top);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.vertical);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.four);
		Order (ref i, ref _Tile.id.home.frame.orange_B._3.square);
		// yellow has no shade level. Like brown_A, it takes a single 14-call run, here between the
		// orange pairs and the green pairs.
		Order (ref i, ref _Tile.id.home.frame.yellow.floor.top);
		Order (ref i, ref _Tile.id.home.frame.yellow.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.yellow.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.yellow.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.yellow.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.yellow.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.yellow.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.yellow.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.yellow.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.yellow.vertical);
		Order (ref i, ref _Tile.id.home.frame.yellow.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.yellow.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.yellow.four);
		Order (ref i, ref _Tile.id.home.frame.yellow.square);
		// green_A and green_B each follow the paired pattern, _2 then _3, adding 28 calls apiece.
		Order (ref i, ref _Tile.id.home.frame.green_A._2.floor.top);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.vertical);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.four);
		Order (ref i, ref _Tile.id.home.frame.green_A._2.square);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.floor.top);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.vertical);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.four);
		Order (ref i, ref _Tile.id.home.frame.green_A._3.square);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.floor.top);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.vertical);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.four);
		Order (ref i, ref _Tile.id.home.frame.green_B._2.square);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.floor.top);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.vertical);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.four);
		Order (ref i, ref _Tile.id.home.frame.green_B._3.square);
		// greenblue also has _2 and _3 runs. It sits between the green and blue colours in every
		// palette list here that includes it.
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.floor.top);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.vertical);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.four);
		Order (ref i, ref _Tile.id.home.frame.greenblue._2.square);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.floor.top);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.vertical);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.four);
		Order (ref i, ref _Tile.id.home.frame.greenblue._3.square);
		// blue_A and blue_B come next, again as _2 and _3 pairs of 14 calls each.
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.floor.top);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.vertical);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.four);
		Order (ref i, ref _Tile.id.home.frame.blue_A._2.square);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.floor.top);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.vertical);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.four);
		Order (ref i, ref _Tile.id.home.frame.blue_A._3.square);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.floor.top);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.vertical);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.four);
		Order (ref i, ref _Tile.id.home.frame.blue_B._2.square);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.floor.top);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.vertical);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.four);
		Order (ref i, ref _Tile.id.home.frame.blue_B._3.square);
		// The frame list has only the B variant of purple and only the A variant of pink. The
		// wallpaper lists below include purple_A and pink_B as well, so the two palettes are not
		// interchangeable when entries are added.
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.floor.top);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.vertical);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.four);
		Order (ref i, ref _Tile.id.home.frame.purple_B._2.square);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.floor.top);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.vertical);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.four);
		Order (ref i, ref _Tile.id.home.frame.purple_B._3.square);
		// pink_A is the last paired colour before the neutral colours white, grey and black.
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.floor.top);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.vertical);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.four);
		Order (ref i, ref _Tile.id.home.frame.pink_A._2.square);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.floor.top);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.vertical);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.four);
		Order (ref i, ref _Tile.id.home.frame.pink_A._3.square);
		// white has no shade level and adds one 14-call run.
		Order (ref i, ref _Tile.id.home.frame.white.floor.top);
		Order (ref i, ref _Tile.id.home.frame.white.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.white.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.white.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.white.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.white.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.white.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.white.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.white.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.white.vertical);
		Order (ref i, ref _Tile.id.home.frame.white.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.white.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.white.four);
		Order (ref i, ref _Tile.id.home.frame.white.square);
		// grey is the only frame colour with three shade levels, _2 through _4. It adds 42 calls,
		// the largest block of any single frame colour.
		Order (ref i, ref _Tile.id.home.frame.grey._2.floor.top);
		Order (ref i, ref _Tile.id.home.frame.grey._2.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.grey._2.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.grey._2.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.grey._2.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.grey._2.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.grey._2.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.grey._2.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.grey._2.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.grey._2.vertical);
		Order (ref i, ref _Tile.id.home.frame.grey._2.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.grey._2.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.grey._2.four);
		Order (ref i, ref _Tile.id.home.frame.grey._2.square);
		Order (ref i, ref _Tile.id.home.frame.grey._3.floor.top);
		Order (ref i, ref _Tile.id.home.frame.grey._3.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.grey._3.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.grey._3.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.grey._3.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.grey._3.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.grey._3.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.grey._3.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.grey._3.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.grey._3.vertical);
		Order (ref i, ref _Tile.id.home.frame.grey._3.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.grey._3.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.grey._3.four);
		Order (ref i, ref _Tile.id.home.frame.grey._3.square);
		// The _4 grey shade appears only in this neutral block of the frame list. No coloured
		// frame variant goes past _3.
		Order (ref i, ref _Tile.id.home.frame.grey._4.floor.top);
		Order (ref i, ref _Tile.id.home.frame.grey._4.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.grey._4.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.grey._4.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.grey._4.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.grey._4.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.grey._4.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.grey._4.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.grey._4.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.grey._4.vertical);
		Order (ref i, ref _Tile.id.home.frame.grey._4.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.grey._4.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.grey._4.four);
		Order (ref i, ref _Tile.id.home.frame.grey._4.square);
		// black is the final frame variant. Its square is the 392nd and last frame call, after
		// which the frame markers are closed.
		Order (ref i, ref _Tile.id.home.frame.black.floor.top);
		Order (ref i, ref _Tile.id.home.frame.black.floor.bottom);
		Order (ref i, ref _Tile.id.home.frame.black.floor.slope_Left);
		Order (ref i, ref _Tile.id.home.frame.black.floor.slope_Right);
		Order (ref i, ref _Tile.id.home.frame.black.horizontal.plane);
		Order (ref i, ref _Tile.id.home.frame.black.horizontal.stair.left);
		Order (ref i, ref _Tile.id.home.frame.black.horizontal.stair.right);
		Order (ref i, ref _Tile.id.home.frame.black.horizontal.slope.left);
		Order (ref i, ref _Tile.id.home.frame.black.horizontal.slope.right);
		Order (ref i, ref _Tile.id.home.frame.black.vertical);
		Order (ref i, ref _Tile.id.home.frame.black.two.horizontal);
		Order (ref i, ref _Tile.id.home.frame.black.two.vertical);
		Order (ref i, ref _Tile.id.home.frame.black.four);
		Order (ref i, ref _Tile.id.home.frame.black.square);
		// The frame end marker is read after black.square. Frames have no hidden run, so nothing
		// comes between this Set and the next, and all receives the same counter value as end.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.frame].end, i);
		// Because no Order call sits between the two Sets, frame end and frame all are equal.
		// Groups that need a separate hidden range, such as window and curtain, place their extra
		// calls between the end and all Sets instead.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.frame].all, i);

		// Wallpaper starts directly after the frame all marker, with no gap. Both slot and start
		// are set after the first rhombus entry, so for wallpaper these two markers hold the same
		// value.
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.red._2);
		// The two Sets after the first rhombus call run in the order slot then start. Set cannot
		// change i, so that order has no effect: both get the counter value after rhombus.red._2.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.wallpaper].slot, i);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.wallpaper].start, i);
		// Each shaded rhombus colour has _2, _3 and _4. The rhombus block totals 15 shaded colours
		// × 3 + white + grey × 3 + black = 50 calls.
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.red._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.red._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.orange_A._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.orange_A._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.orange_A._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.orange_B._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.orange_B._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.orange_B._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.yellow._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.yellow._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.yellow._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.green_A._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.green_A._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.green_A._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.green_B._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.green_B._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.green_B._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.greenblue._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.greenblue._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.greenblue._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.blue_A._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.blue_A._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.blue_A._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.blue_B._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.blue_B._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.blue_B._4);
		// Unlike the frame list, the rhombus list includes purple_A and pink_B alongside purple_B
		// and pink_A, which gives 15 shaded colours before the neutrals.
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.purple_A._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.purple_A._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.purple_A._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.purple_B._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.purple_B._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.purple_B._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.pink_A._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.pink_A._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.pink_A._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.pink_B._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.pink_B._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.pink_B._4);
		// brown_A and brown_B come last among the shaded rhombus colours here, where the frame
		// list put brown_B and brown_A first. Each palette has its own sequence.
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.brown_A._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.brown_A._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.brown_A._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.brown_B._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.brown_B._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.brown_B._4);
		// white and black have no shade level in the rhombus block and take one call each. grey
		// between them has three shades.
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.white);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.grey._2);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.grey._3);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.grey._4);
		Order (ref i, ref _Tile.id.home.wallpaper.rhombus.black);
		// The remaining wallpaper patterns go through Order__Wallpaper__Wallpaper. It emits 50
		// calls per pattern, in the same colour sequence as the spelled-out rhombus block, so each
		// of these nine patterns is laid out like the rhombus. Nine patterns × 50 = 450 calls.
		Order__Wallpaper__Wallpaper (ref i, ref _Tile.id.home.wallpaper.square_Four);
		// Pattern variants a and b of horizontal and vertical are each passed as separate groups,
		// so each gets its own full 50-call colour run rather than sharing one.
		Order__Wallpaper__Wallpaper (ref i, ref _Tile.id.home.wallpaper.horizontal.a);
		Order__Wallpaper__Wallpaper (ref i, ref _Tile.id.home.wallpaper.horizontal.b);
		Order__Wallpaper__Wallpaper (ref i, ref _Tile.id.home.wallpaper.vertical.a);
		Order__Wallpaper__Wallpaper (ref i, ref _Tile.id.home.wallpaper.vertical.b);
		// The four triangle variants, a through d, follow the same one-group-per-variant scheme
		// and add 200 calls together.
		Order__Wallpaper__Wallpaper (ref i, ref _Tile.id.home.wallpaper.triangle.a);
		Order__Wallpaper__Wallpaper (ref i, ref _Tile.id.home.wallpaper.triangle.b);
		Order__Wallpaper__Wallpaper (ref i, ref _Tile.id.home.wallpaper.triangle.c);
		Order__Wallpaper__Wallpaper (ref i, ref _Tile.id.home.wallpaper.triangle.d);
		// Battens use Order__Wallpaper__Batten rather than the wallpaper helper, because a shaded
		// batten colour has four shades starting at _1. Each batten produces 65 calls, so the two
		// add 130 and bring wallpaper to 50 + 450 + 130 = 630 calls.
		Order__Wallpaper__Batten (ref i, ref _Tile.id.home.wallpaper.batten.horizontal);
		Order__Wallpaper__Batten (ref i, ref _Tile.id.home.wallpaper.batten.vertical);
		// The wallpaper end marker is read after the 630th wallpaper call. As with frames, there
		// is no hidden wallpaper run, so all on the next line gets the same value.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.wallpaper].end, i);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.wallpaper].all, i);

		// The door group's first entry is door_Bell. The door start marker is read after it, so
		// the standard doors are the first door entries counted from start.
		Order (ref i, ref _Tile.id.home.door.door_Bell);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.door].start, i);
		Order (ref i, ref _Tile.id.home.door.standard.a.brown_B_Light);
		// The door slot marker is read after the second door call, one call past start. This
		// differs from wallpaper, where slot and start coincide.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.door].slot, i);
		Order (ref i, ref _Tile.id.home.door.standard.a.brown_A_Light);
		Order (ref i, ref _Tile.id.home.door.standard.a.grey);
		Order (ref i, ref _Tile.id.home.door.standard.b.brown_B_Light);
		// Each standard door letter lists only the colours it has, so the letters take different
		// numbers of calls: a 3, b 1, c 2, d 4, e 1 and f 1, for 12 standard doors in all.
		Order (ref i, ref _Tile.id.home.door.standard.c.brown_B_Middle);
		Order (ref i, ref _Tile.id.home.door.standard.c.black);
		Order (ref i, ref _Tile.id.home.door.standard.d.brown_B_Middle);
		Order (ref i, ref _Tile.id.home.door.standard.d.brown_B_Dark);
		Order (ref i, ref _Tile.id.home.door.standard.d.black);
		Order (ref i, ref _Tile.id.home.door.standard.d.white);
		Order (ref i, ref _Tile.id.home.door.standard.e.brown_B_Middle);
		Order (ref i, ref _Tile.id.home.door.standard.f.brown_B_Middle);
		// Each glass_Window letter from a to e has exactly two colours, always a brown_B shade
		// then black, giving 10 calls.
		Order (ref i, ref _Tile.id.home.door.glass_Window.a.brown_B_Middle);
		Order (ref i, ref _Tile.id.home.door.glass_Window.a.black);
		Order (ref i, ref _Tile.id.home.door.glass_Window.b.brown_B_Dark);
		Order (ref i, ref _Tile.id.home.door.glass_Window.b.black);
		Order (ref i, ref _Tile.id.home.door.glass_Window.c.brown_B_Middle);
		Order (ref i, ref _Tile.id.home.door.glass_Window.c.black);
		Order (ref i, ref _Tile.id.home.door.glass_Window.d.brown_B_Dark);
		Order (ref i, ref _Tile.id.home.door.glass_Window.d.black);
		Order (ref i, ref _Tile.id.home.door.glass_Window.e.brown_B_Dark);
		Order (ref i, ref _Tile.id.home.door.glass_Window.e.black);
		// wood and chinese_Bless are single entries or short pairs between the glass-window doors
		// and the plain coloured doors.
		Order (ref i, ref _Tile.id.home.door.wood.brown_B_Middle);
		Order (ref i, ref _Tile.id.home.door.wood.brown_A_Middle);
		Order (ref i, ref _Tile.id.home.door.chinese_Bless);
		// The _color doors list 15 colours, white first and grey last. The list has purple_B and
		// pink_A but no purple_A or pink_B, and no brown_A.
		Order (ref i, ref _Tile.id.home.door._color.white);
		Order (ref i, ref _Tile.id.home.door._color.red);
		Order (ref i, ref _Tile.id.home.door._color.orange_A);
		Order (ref i, ref _Tile.id.home.door._color.orange_B);
		Order (ref i, ref _Tile.id.home.door._color.yellow);
		Order (ref i, ref _Tile.id.home.door._color.green_A);
		Order (ref i, ref _Tile.id.home.door._color.green_B);
		Order (ref i, ref _Tile.id.home.door._color.greenblue);
		Order (ref i, ref _Tile.id.home.door._color.blue_A);
		Order (ref i, ref _Tile.id.home.door._color.blue_B);
		Order (ref i, ref _Tile.id.home.door._color.purple_B);
		Order (ref i, ref _Tile.id.home.door._color.pink_A);
		Order (ref i, ref _Tile.id.home.door._color.brown_B);
		Order (ref i, ref _Tile.id.home.door._color.black);
		Order (ref i, ref _Tile.id.home.door._color.grey);
		// color_Glass_Window has four colours: white, red, green_B and blue_B.
		Order (ref i, ref _Tile.id.home.door.color_Glass_Window.white);
		Order (ref i, ref _Tile.id.home.door.color_Glass_Window.red);
		Order (ref i, ref _Tile.id.home.door.color_Glass_Window.green_B);
		Order (ref i, ref _Tile.id.home.door.color_Glass_Window.blue_B);
		// office, fire, glass and gate doors add six calls here. The small doors then repeat the
		// standard a colours grey, brown_A_Light and brown_B_Light plus a small gate.
		Order (ref i, ref _Tile.id.home.door.office.grey_Light);
		Order (ref i, ref _Tile.id.home.door.office.white);
		Order (ref i, ref _Tile.id.home.door.fire);
		Order (ref i, ref _Tile.id.home.door.glass.white);
		Order (ref i, ref _Tile.id.home.door.glass.black);
		Order (ref i, ref _Tile.id.home.door.gate);
		Order (ref i, ref _Tile.id.home.door.small.standard.brown_B_Light);
		Order (ref i, ref _Tile.id.home.door.small.standard.brown_A_Light);
		Order (ref i, ref _Tile.id.home.door.small.standard.grey);
		Order (ref i, ref _Tile.id.home.door.small.gate);
		// The door end marker is read after the 55th door call, small.gate. Doors have no hidden
		// run, so all equals end.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.door].end, i);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.door].all, i);

		// Window frames come first: eight _window shapes. The window start marker is read after
		// four_Square, the first of them.
		Order (ref i, ref _Tile.id.home.window._window.four_Square);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.window].start, i);
		Order (ref i, ref _Tile.id.home.window._window.vertical_Handle);
		Order (ref i, ref _Tile.id.home.window._window.vertical_Side);
		Order (ref i, ref _Tile.id.home.window._window.horizontal);
		Order (ref i, ref _Tile.id.home.window._window.horizontal_Ninebox);
		Order (ref i, ref _Tile.id.home.window._window.size_1_2);
		Order (ref i, ref _Tile.id.home.window._window.four_Rectangle);
		Order (ref i, ref _Tile.id.home.window._window.pack_Size_1_2);
		// glass.white.plane is the ninth window call, and the window slot marker is read after it,
		// eight calls past start. White glass is spelled out here instead of going through
		// Order__Glass, but it yields the same three entries in the same plane, top_Left,
		// bottom_Left sequence as that helper.
		Order (ref i, ref _Tile.id.home.window.glass.white.plane);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.window].slot, i);
		Order (ref i, ref _Tile.id.home.window.glass.white.slope.top_Left);
		Order (ref i, ref _Tile.id.home.window.glass.white.slope.bottom_Left);
		// Order__Glass adds three calls per colour. Eight colours make 24, which brings the
		// visible window count to 8 frames + 3 white glass + 24 = 35.
		Order__Glass (ref i, ref _Tile.id.home.window.glass.red);
		Order__Glass (ref i, ref _Tile.id.home.window.glass.orange_B);
		Order__Glass (ref i, ref _Tile.id.home.window.glass.yellow);
		Order__Glass (ref i, ref _Tile.id.home.window.glass.green_A);
		Order__Glass (ref i, ref _Tile.id.home.window.glass.blue_A);
		Order__Glass (ref i, ref _Tile.id.home.window.glass.purple_B);
		Order__Glass (ref i, ref _Tile.id.home.window.glass.pink_B);
		Order__Glass (ref i, ref _Tile.id.home.window.glass.grey);
		// The window end marker is read before any hidden glass. The span from start to end
		// therefore covers the frames plus the plane and left-slope glass only.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.window].end, i);
		// The hidden run lists the same nine glass colours as the visible run, in the same
		// sequence with white first. Each colour gets two right-slope calls through
		// Order__Glass__Hide, so 18 calls fall between end and all.
		Order__Glass__Hide (ref i, ref _Tile.id.home.window.hide.glass.white);
		Order__Glass__Hide (ref i, ref _Tile.id.home.window.hide.glass.red);
		Order__Glass__Hide (ref i, ref _Tile.id.home.window.hide.glass.orange_B);
		Order__Glass__Hide (ref i, ref _Tile.id.home.window.hide.glass.yellow);
		Order__Glass__Hide (ref i, ref _Tile.id.home.window.hide.glass.green_A);
		Order__Glass__Hide (ref i, ref _Tile.id.home.window.hide.glass.blue_A);
		Order__Glass__Hide (ref i, ref _Tile.id.home.window.hide.glass.purple_B);
		Order__Glass__Hide (ref i, ref _Tile.id.home.window.hide.glass.pink_B);
		Order__Glass__Hide (ref i, ref _Tile.id.home.window.hide.glass.grey);
		// The window all marker is read after the 53rd window call, 18 calls beyond end.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.window].all, i);

		// The red curtain is spelled out for shades _2 and _3 but sent through Order__Curtain_ for
		// _4. Every path yields open, close_Full and close_Left in that order, so red totals nine
		// calls either way. The curtain start marker is read after red._2.open.
		Order (ref i, ref _Tile.id.home.curtain.red._2.open);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.curtain].start, i);
		Order (ref i, ref _Tile.id.home.curtain.red._2.close_Full);
		Order (ref i, ref _Tile.id.home.curtain.red._2.close_Left);
		Order (ref i, ref _Tile.id.home.curtain.red._3.open);
		// The curtain slot marker is read after red._3.open, the fourth curtain call, which is
		// three calls past start.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.curtain].slot, i);
		Order (ref i, ref _Tile.id.home.curtain.red._3.close_Full);
		Order (ref i, ref _Tile.id.home.curtain.red._3.close_Left);
		// red._4 uses the same helper that Order__Curtain__Color_ calls for every shade, so its
		// three entries match the spelled-out shades above.
		Order__Curtain_ (ref i, ref _Tile.id.home.curtain.red._4);
		// Order__Curtain__Color_ produces nine calls per colour, three shades × three states.
		// Fifteen colours go through it, counting grey, for 135 calls.
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.orange_A);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.orange_B);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.yellow);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.green_A);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.green_B);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.greenblue);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.blue_A);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.blue_B);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.purple_A);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.purple_B);
		// pink_A and pink_B both appear in the curtain palette, which matches the wallpaper
		// palette rather than the frame palette.
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.pink_A);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.pink_B);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.brown_A);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.brown_B);
		// white and black curtains have no shade level and go straight to Order__Curtain_ for
		// three calls each. grey sits between them and gets the full nine. Visible curtains total
		// 9 + 135 + 6 = 150.
		Order__Curtain_ (ref i, ref _Tile.id.home.curtain.white);
		Order__Curtain__Color_ (ref i, ref _Tile.id.home.curtain.grey);
		Order__Curtain_ (ref i, ref _Tile.id.home.curtain.black);
		// The curtain end marker is read after the 150th curtain call, before any hidden
		// close_Right entries.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.curtain].end, i);
		// The hidden curtain run follows the visible colour sequence exactly, red first and black
		// last, but records only close_Right. That gives three calls per shaded colour and one
		// each for white and black: 16 × 3 + 2 = 50 calls.
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.red);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.orange_A);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.orange_B);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.yellow);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.green_A);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.green_B);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.greenblue);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.blue_A);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.blue_B);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.purple_A);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.purple_B);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.pink_A);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.pink_B);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.brown_A);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.brown_B);
		// white has no shade level, so its single hidden close_Right is ordered directly rather
		// than through the hide helper, mirroring how its visible states skip
		// Order__Curtain__Color_.
		Order (ref i, ref _Tile.id.home.curtain.hide.white.close_Right);
		Order__Curtain__Hide__Color_ (ref i, ref _Tile.id.home.curtain.hide.grey);
		// black is handled like white: one direct close_Right call after grey's three.
		Order (ref i, ref _Tile.id.home.curtain.hide.black.close_Right);
		// The curtain all marker is read after the 200th curtain call, 50 past end.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.curtain].all, i);

		// Furniture start and slot are both read after the first table, so they hold the same
		// value for this slot type.
		Order (ref i, ref _Tile.id.home.furniture.table.standard.one.a.brown_B);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.furniture].slot, i);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.furniture].start, i);
		Order (ref i, ref _Tile.id.home.furniture.table.standard.one.a.brown_A);
		Order (ref i, ref _Tile.id.home.furniture.table.standard.one.a.brown_B_Dark);
		Order (ref i, ref _Tile.id.home.furniture.table.standard.one.a.black);
		Order (ref i, ref _Tile.id.home.furniture.table.standard.one.b.brown_B);
		Order (ref i, ref _Tile.id.home.furniture.table.standard.one.b.brown_A);
		Order (ref i, ref _Tile.id.home.furniture.table.standard.one.b.brown_B_Dark);
		Order (ref i, ref _Tile.id.home.furniture.table.standard.one.b.black);
		// The two-part colour names such as brown_B_Light__Brown_B and white__Black are single
		// targets. Each is one call.
		Order (ref i, ref _Tile.id.home.furniture.table.standard.two.a.brown_B_Light__Brown_B);
		Order (ref i, ref _Tile.id.home.furniture.table.standard.two.b.white__Black);
		Order (ref i, ref _Tile.id.home.furniture.table.standard.two.c.white__Black);
		// Circle tables come in size_1 and size_2, each in the same three browns, for six calls.
		Order (ref i, ref _Tile.id.home.furniture.table.circle.wood.size_1.brown_B);
		Order (ref i, ref _Tile.id.home.furniture.table.circle.wood.size_1.brown_A);
		Order (ref i, ref _Tile.id.home.furniture.table.circle.wood.size_1.brown_B_Dark);
		Order (ref i, ref _Tile.id.home.furniture.table.circle.wood.size_2.brown_B);
		Order (ref i, ref _Tile.id.home.furniture.table.circle.wood.size_2.brown_A);
		Order (ref i, ref _Tile.id.home.furniture.table.circle.wood.size_2.brown_B_Dark);
		// Chairs list right then front for each colour. The matching left entries for the same
		// chairs are in the hidden furniture run below.
		Order (ref i, ref _Tile.id.home.furniture.chair.one.a.brown_B.right);
		Order (ref i, ref _Tile.id.home.furniture.chair.one.a.brown_B.front);
		Order (ref i, ref _Tile.id.home.furniture.chair.one.a.brown_A.right);
		Order (ref i, ref _Tile.id.home.furniture.chair.one.a.brown_A.front);
		Order (ref i, ref _Tile.id.home.furniture.chair.one.a.brown_B_Dark.right);
		Order (ref i, ref _Tile.id.home.furniture.chair.one.a.brown_B_Dark.front);
		Order (ref i, ref _Tile.id.home.furniture.chair.one.a.black.right);
		Order (ref i, ref _Tile.id.home.furniture.chair.one.a.black.front);
		Order (ref i, ref _Tile.id.home.furniture.chair.two.b.white_Black.right);
		Order (ref i, ref _Tile.id.home.furniture.chair.two.b.white_Black.front);
		// Leather sofas take 14 calls. brown_B and pink_B each appear twice, as _1 and _2.
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.brown_A);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.brown_B_1);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.brown_B_2);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.grey);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.black);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.red);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.green_A);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.green_B);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.greenblue);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.blue_A);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.blue_B);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.pink_B_1);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.pink_B_2);
		Order (ref i, ref _Tile.id.home.furniture.sofa.leather.white);
		// Fabric sofas are three single two-colour entries.
		Order (ref i, ref _Tile.id.home.furniture.sofa.fabric.white__Brown_B_Light);
		Order (ref i, ref _Tile.id.home.furniture.sofa.fabric.brown_A__Brown_B_Light);
		Order (ref i, ref _Tile.id.home.furniture.sofa.fabric.black__Brown_B_Dark);
		// chair_Circle has three colours. chair_Red is a single entry with no colour level below
		// it.
		Order (ref i, ref _Tile.id.home.furniture.chair_Circle.brown_B);
		Order (ref i, ref _Tile.id.home.furniture.chair_Circle.red);
		Order (ref i, ref _Tile.id.home.furniture.chair_Circle.pink_B);
		Order (ref i, ref _Tile.id.home.furniture.chair_Red);
		// Beds share a brown_B frame and vary by the second colour. Each has right and front
		// entries here, and its left entry sits in the hidden run.
		Order (ref i, ref _Tile.id.home.furniture.bed.brown_B.pink_B.right);
		Order (ref i, ref _Tile.id.home.furniture.bed.brown_B.pink_B.front);
		Order (ref i, ref _Tile.id.home.furniture.bed.brown_B.orange_B.right);
		Order (ref i, ref _Tile.id.home.furniture.bed.brown_B.orange_B.front);
		Order (ref i, ref _Tile.id.home.furniture.bed.brown_B.green_B.right);
		Order (ref i, ref _Tile.id.home.furniture.bed.brown_B.green_B.front);
		Order (ref i, ref _Tile.id.home.furniture.bed.brown_B.blue_B.right);
		Order (ref i, ref _Tile.id.home.furniture.bed.brown_B.blue_B.front);
		Order (ref i, ref _Tile.id.home.furniture.bed.brown_B.purple_B.right);
		Order (ref i, ref _Tile.id.home.furniture.bed.brown_B.purple_B.front);
		Order (ref i, ref _Tile.id.home.furniture.bed.brown_B.white.right);
		Order (ref i, ref _Tile.id.home.furniture.bed.brown_B.white.front);
		// Cabinets are listed by colour with small_Two_Tier as the leaf, eight calls.
		Order (ref i, ref _Tile.id.home.furniture.cabinet.brown_B.small_Two_Tier);
		Order (ref i, ref _Tile.id.home.furniture.cabinet.brown_A.small_Two_Tier);
		Order (ref i, ref _Tile.id.home.furniture.cabinet.brown_B_Dark.small_Two_Tier);
		Order (ref i, ref _Tile.id.home.furniture.cabinet.orange_B.small_Two_Tier);
		Order (ref i, ref _Tile.id.home.furniture.cabinet.green_B.small_Two_Tier);
		Order (ref i, ref _Tile.id.home.furniture.cabinet.blue_B.small_Two_Tier);
		Order (ref i, ref _Tile.id.home.furniture.cabinet.purple_B.small_Two_Tier);
		Order (ref i, ref _Tile.id.home.furniture.cabinet.pink_B.small_Two_Tier);
		// Bookcases come in size_1_1 and size_1_2, each with the same eight colours, for 16 calls.
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_1.brown_B);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_1.brown_A);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_1.brown_B_Dark);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_1.orange_B);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_1.green_B);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_1.blue_B);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_1.purple_B);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_1.pink_B);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_2.brown_B);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_2.brown_A);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_2.brown_B_Dark);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_2.orange_B);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_2.green_B);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_2.blue_B);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_2.purple_B);
		Order (ref i, ref _Tile.id.home.furniture.bookcase.size_1_2.pink_B);
		// armoire.hide is an ordinary visible entry despite its name. It comes before the
		// furniture end marker, unlike the furniture.hide branch further down.
		Order (ref i, ref _Tile.id.home.furniture.armoire.hide.brown_B);
		Order (ref i, ref _Tile.id.home.furniture.armoire.hide.brown_A);
		Order (ref i, ref _Tile.id.home.furniture.armoire.hide.orange_B);
		Order (ref i, ref _Tile.id.home.furniture.armoire.hide.green_B);
		Order (ref i, ref _Tile.id.home.furniture.armoire.hide.blue_B);
		Order (ref i, ref _Tile.id.home.furniture.armoire.hide.purple_B);
		Order (ref i, ref _Tile.id.home.furniture.armoire.hide.pink_B);
		// Dressing armoires repeat the seven armoire colours of the hide set, in the same
		// sequence.
		Order (ref i, ref _Tile.id.home.furniture.armoire.dressing.brown_B);
		Order (ref i, ref _Tile.id.home.furniture.armoire.dressing.brown_A);
		Order (ref i, ref _Tile.id.home.furniture.armoire.dressing.orange_B);
		Order (ref i, ref _Tile.id.home.furniture.armoire.dressing.green_B);
		Order (ref i, ref _Tile.id.home.furniture.armoire.dressing.blue_B);
		Order (ref i, ref _Tile.id.home.furniture.armoire.dressing.purple_B);
		Order (ref i, ref _Tile.id.home.furniture.armoire.dressing.pink_B);
		// Mirrors close the visible furniture list with eight colours.
		Order (ref i, ref _Tile.id.home.furniture.mirror.white);
		Order (ref i, ref _Tile.id.home.furniture.mirror.brown_B_Light);
		Order (ref i, ref _Tile.id.home.furniture.mirror.brown_B_Middle);
		Order (ref i, ref _Tile.id.home.furniture.mirror.brown_B_Dark);
		Order (ref i, ref _Tile.id.home.furniture.mirror.green_A);
		Order (ref i, ref _Tile.id.home.furniture.mirror.blue_A);
		Order (ref i, ref _Tile.id.home.furniture.mirror.pink_A);
		Order (ref i, ref _Tile.id.home.furniture.mirror.black);
		// The furniture end marker is read after the 106th furniture call, mirror.black.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.furniture].end, i);
		// Hidden furniture holds only left-facing chairs and beds, one for each chair or bed that
		// has right and front entries above: five chairs and six beds. So all sits 11 calls after
		// end.
		Order (ref i, ref _Tile.id.home.furniture.hide.chair.one.a.brown_B.left);
		Order (ref i, ref _Tile.id.home.furniture.hide.chair.one.a.brown_A.left);
		Order (ref i, ref _Tile.id.home.furniture.hide.chair.one.a.brown_B_Dark.left);
		Order (ref i, ref _Tile.id.home.furniture.hide.chair.one.a.black.left);
		Order (ref i, ref _Tile.id.home.furniture.hide.chair.two.b.white_Black.left);
		Order (ref i, ref _Tile.id.home.furniture.hide.bed.brown_B.pink_B.left);
		Order (ref i, ref _Tile.id.home.furniture.hide.bed.brown_B.orange_B.left);
		Order (ref i, ref _Tile.id.home.furniture.hide.bed.brown_B.green_B.left);
		Order (ref i, ref _Tile.id.home.furniture.hide.bed.brown_B.blue_B.left);
		Order (ref i, ref _Tile.id.home.furniture.hide.bed.brown_B.purple_B.left);
		Order (ref i, ref _Tile.id.home.furniture.hide.bed.brown_B.white.left);
		// The furniture all marker is read after the 117th furniture call.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.furniture].all, i);

		// The _object group starts with button_Switch, and the _object start marker is read after
		// it.
		Order (ref i, ref _Tile.id.home._object.button_Switch);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home._object].start, i);
		// The _object slot marker is read after the first clock, one call past start.
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.circle.white.red);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home._object].slot, i);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.circle.white.orange_A);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.circle.white.orange_B);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.circle.white.green_A);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.circle.white.green_B);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.circle.white.blue);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.circle.white.purple);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.circle.white.pink);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.circle.white.brown_B);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.circle.white.grey);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.circle.white.black);
		// The yellow-faced size_1 circle clock has only a red variant, unlike the eleven
		// white-faced ones before it.
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.circle.yellow.red);
		// size_1 square clocks repeat the eleven white-faced colours of the circle clocks, in the
		// same sequence.
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.square.white.red);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.square.white.orange_A);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.square.white.orange_B);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.square.white.green_A);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.square.white.green_B);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.square.white.blue);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.square.white.purple);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.square.white.pink);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.square.white.brown_B);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.square.white.grey);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.square.white.black);
		// Transparent clocks come in black and white for each size.
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.transparent.black);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_1.transparent.white);
		// size_2 has circle and transparent clocks but no square ones, so it adds 13 calls against
		// size_1's 25.
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.circle.white.red);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.circle.white.orange_A);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.circle.white.orange_B);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.circle.white.green_A);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.circle.white.green_B);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.circle.white.blue);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.circle.white.purple);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.circle.white.pink);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.circle.white.brown_B);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.circle.white.grey);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.circle.white.black);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.transparent.black);
		Order (ref i, ref _Tile.id.home._object.clock.standard.size_2.transparent.white);
		// Old clocks come as hang and upright forms, each with the same three browns.
		Order (ref i, ref _Tile.id.home._object.clock.old.hang.brown_B_Light);
		Order (ref i, ref _Tile.id.home._object.clock.old.hang.brown_B_Dark);
		Order (ref i, ref _Tile.id.home._object.clock.old.hang.brown_A_Dark);
		Order (ref i, ref _Tile.id.home._object.clock.old.upright.brown_B_Light);
		Order (ref i, ref _Tile.id.home._object.clock.old.upright.brown_B_Dark);
		Order (ref i, ref _Tile.id.home._object.clock.old.upright.brown_A_Dark);
		// Day calendars and month calendars are separate leaves, three and four calls.
		Order (ref i, ref _Tile.id.home._object.calendar.day.chinese_Red);
		Order (ref i, ref _Tile.id.home._object.calendar.day.chinese_Blue);
		Order (ref i, ref _Tile.id.home._object.calendar.day.black_Red);
		Order (ref i, ref _Tile.id.home._object.calendar.month.blue_B);
		Order (ref i, ref _Tile.id.home._object.calendar.month.red);
		Order (ref i, ref _Tile.id.home._object.calendar.month.green_B);
		Order (ref i, ref _Tile.id.home._object.calendar.month.pink);
		// Only the right roll_Paper is visible in the _object group. Its left counterpart is the
		// single hidden _object entry.
		Order (ref i, ref _Tile.id.home._object.roll_Paper.right);
		// Tissue boxes add nine colours.
		Order (ref i, ref _Tile.id.home._object.tissue_Box.red);
		Order (ref i, ref _Tile.id.home._object.tissue_Box.orange_B);
		Order (ref i, ref _Tile.id.home._object.tissue_Box.green_A);
		Order (ref i, ref _Tile.id.home._object.tissue_Box.blue_A);
		Order (ref i, ref _Tile.id.home._object.tissue_Box.purple_B);
		Order (ref i, ref _Tile.id.home._object.tissue_Box.pink_A);
		Order (ref i, ref _Tile.id.home._object.tissue_Box.brown_B);
		Order (ref i, ref _Tile.id.home._object.tissue_Box.black);
		Order (ref i, ref _Tile.id.home._object.tissue_Box.white);
		// Bed lamps pair a shade colour (white or yellow) with three base colours, six calls.
		Order (ref i, ref _Tile.id.home._object.bed_Lamp.white.brown_B);
		Order (ref i, ref _Tile.id.home._object.bed_Lamp.white.black);
		Order (ref i, ref _Tile.id.home._object.bed_Lamp.white.white);
		Order (ref i, ref _Tile.id.home._object.bed_Lamp.yellow.brown_B);
		Order (ref i, ref _Tile.id.home._object.bed_Lamp.yellow.black);
		Order (ref i, ref _Tile.id.home._object.bed_Lamp.yellow.white);
		// Small dynamic stand fans list seven colours plus a flower pattern.
		Order (ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.grey);
		Order (ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.black);
		Order (ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.orange_B);
		Order (ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.green_A);
		Order (ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.blue_A);
		Order (ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.purple_B);
		Order (ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.pink_B);
		Order (ref i, ref _Tile.id.home._object.fan.stand_Dynamic_Small.flower);
		// Air conditioners are three single entries.
		Order (ref i, ref _Tile.id.home._object.air_Condition.single);
		Order (ref i, ref _Tile.id.home._object.air_Condition.split);
		Order (ref i, ref _Tile.id.home._object.air_Condition.outside);
		// Dolls: two teddy bear colours and one panda.
		Order (ref i, ref _Tile.id.home._object.doll.teddy_Bear.brown_B);
		Order (ref i, ref _Tile.id.home._object.doll.teddy_Bear.pink);
		Order (ref i, ref _Tile.id.home._object.doll.panda);
		// Paintings are eight single entries and close the visible _object list.
		Order (ref i, ref _Tile.id.home._object.painting.flower);
		Order (ref i, ref _Tile.id.home._object.painting.uncle_Big);
		Order (ref i, ref _Tile.id.home._object.painting.uncle_Hero);
		Order (ref i, ref _Tile.id.home._object.painting.mona_Lisa);
		Order (ref i, ref _Tile.id.home._object.painting.girl_Pearl);
		Order (ref i, ref _Tile.id.home._object.painting.van_Gogh);
		Order (ref i, ref _Tile.id.home._object.painting.the_Scream);
		Order (ref i, ref _Tile.id.home._object.painting.starry_Night);
		// The _object end marker is read after the 90th _object call.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home._object].end, i);
		// The hidden _object run is a single entry, so the _object all marker lands one call past
		// end.
		Order (ref i, ref _Tile.id.home._object.hide.roll_Paper.left);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home._object].all, i);

		// Kitchen start and slot are both read after the kettle, so they are equal.
		Order (ref i, ref _Tile.id.home.kitchen.cooker.kettle);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.kitchen].slot, i);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.kitchen].start, i);
		Order (ref i, ref _Tile.id.home.kitchen.cooker.pot);
		Order (ref i, ref _Tile.id.home.kitchen.cooker.wok);
		Order (ref i, ref _Tile.id.home.kitchen.cooker.pan);
		// Bottom cupboards list nine colours, each with a black sub-level, in single then _double
		// form: 18 calls.
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.white.black.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.white.black._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.red.black.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.red.black._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.green_A.black.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.green_A.black._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.greenblue.black.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.greenblue.black._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.blue_A.black.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.blue_A.black._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.purple_B.black.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.purple_B.black._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.pink_A.black.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.pink_A.black._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.brown_A.black.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.brown_A.black._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.brown_B.black.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Bottom.brown_B.black._double);
		// Refrigerators have six colours and microwave ovens two.
		Order (ref i, ref _Tile.id.home.kitchen.refrigerator.white);
		Order (ref i, ref _Tile.id.home.kitchen.refrigerator.grey);
		Order (ref i, ref _Tile.id.home.kitchen.refrigerator.black);
		Order (ref i, ref _Tile.id.home.kitchen.refrigerator.red);
		Order (ref i, ref _Tile.id.home.kitchen.refrigerator.greenblue);
		Order (ref i, ref _Tile.id.home.kitchen.refrigerator.blue_B);
		Order (ref i, ref _Tile.id.home.kitchen.microwave_Oven.white);
		Order (ref i, ref _Tile.id.home.kitchen.microwave_Oven.red);
		// Brooms all face right here, hard and soft heads first, then nine plain colours: 14
		// calls. Each has a left counterpart in the hidden kitchen run.
		Order (ref i, ref _Tile.id.home.kitchen.broom.right.hard.brown_B);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right.soft.brown_B.brown_B);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right.soft.brown_B.red);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right.soft.yellow.brown_B);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right.soft.yellow.black);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right._color.red);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right._color.orange);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right._color.yellow);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right._color.green);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right._color.blue);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right._color.purple);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right._color.pink);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right._color.black);
		Order (ref i, ref _Tile.id.home.kitchen.broom.right._color.white);
		// Bins add nine colours.
		Order (ref i, ref _Tile.id.home.kitchen.bin.grey);
		Order (ref i, ref _Tile.id.home.kitchen.bin.red);
		Order (ref i, ref _Tile.id.home.kitchen.bin.orange_A);
		Order (ref i, ref _Tile.id.home.kitchen.bin.orange_B);
		Order (ref i, ref _Tile.id.home.kitchen.bin.green_A);
		Order (ref i, ref _Tile.id.home.kitchen.bin.green_B);
		Order (ref i, ref _Tile.id.home.kitchen.bin.blue_B);
		Order (ref i, ref _Tile.id.home.kitchen.bin.pink_B);
		Order (ref i, ref _Tile.id.home.kitchen.bin.brown_B);
		// Top cupboards use the same nine colours as the bottom cupboards, in the same sequence,
		// but with no black sub-level: 18 calls.
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.white.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.white._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.red.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.red._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.green_A.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.green_A._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.greenblue.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.greenblue._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.blue_A.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.blue_A._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.purple_B.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.purple_B._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.pink_A.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.pink_A._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.brown_A.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.brown_A._double);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.brown_B.single);
		Order (ref i, ref _Tile.id.home.kitchen.cupboard_Top.brown_B._double);
		// The kitchen end marker is read after the 71st kitchen call.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.kitchen].end, i);
		// Hidden kitchen entries are the 14 left-facing brooms, in exactly the same sequence as
		// the right-facing visible ones.
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left.hard.brown_B);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.brown_B);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left.soft.brown_B.red);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left.soft.yellow.brown_B);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left.soft.yellow.black);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.red);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.orange);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.yellow);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.green);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.blue);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.purple);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.pink);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.black);
		Order (ref i, ref _Tile.id.home.kitchen.hide.broom.left._color.white);
		// The kitchen all marker is read after the 85th kitchen call, 14 past end.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.kitchen].all, i);

		// Toilet start and slot are both read after the white front closestool.
		Order (ref i, ref _Tile.id.home.toilet.closestool.white.front);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.toilet].slot, i);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.toilet].start, i);
		// Closestools list front and right here. Their left entries are hidden.
		Order (ref i, ref _Tile.id.home.toilet.closestool.white.right);
		Order (ref i, ref _Tile.id.home.toilet.closestool.yellow.front);
		Order (ref i, ref _Tile.id.home.toilet.closestool.yellow.right);
		// The toilet roll_Paper is a different target from the _object roll_Paper, and each group
		// has its own hidden left counterpart.
		Order (ref i, ref _Tile.id.home.toilet.roll_Paper.right);
		Order (ref i, ref _Tile.id.home.toilet.fan_Exhaust.white);
		// Toilet cupboards repeat the nine kitchen cupboard colours in single and _double form: 18
		// calls.
		Order (ref i, ref _Tile.id.home.toilet.cupboard.white.single);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.white._double);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.red.single);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.red._double);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.green_A.single);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.green_A._double);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.greenblue.single);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.greenblue._double);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.blue_A.single);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.blue_A._double);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.purple_B.single);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.purple_B._double);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.pink_A.single);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.pink_A._double);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.brown_A.single);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.brown_A._double);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.brown_B.single);
		Order (ref i, ref _Tile.id.home.toilet.cupboard.brown_B._double);
		// Two mirrors, three washers and seven potties finish the visible toilet list.
		Order (ref i, ref _Tile.id.home.toilet.mirror.circle);
		Order (ref i, ref _Tile.id.home.toilet.mirror.ellipse);
		Order (ref i, ref _Tile.id.home.toilet.washer.white);
		Order (ref i, ref _Tile.id.home.toilet.washer.grey_Light);
		Order (ref i, ref _Tile.id.home.toilet.washer.grey_Dark);
		Order (ref i, ref _Tile.id.home.toilet.potty.standard.pink_B);
		Order (ref i, ref _Tile.id.home.toilet.potty.standard.red);
		Order (ref i, ref _Tile.id.home.toilet.potty.standard.orange_B);
		Order (ref i, ref _Tile.id.home.toilet.potty.standard.green_A);
		Order (ref i, ref _Tile.id.home.toilet.potty.standard.blue_A);
		Order (ref i, ref _Tile.id.home.toilet.potty.standard.purple_B);
		Order (ref i, ref _Tile.id.home.toilet.potty.chinese);
		// The toilet end marker is read after the 36th toilet call.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.toilet].end, i);
		// Three hidden toilet entries follow: two left closestools and the left roll paper.
		Order (ref i, ref _Tile.id.home.toilet.hide.closestool.white.left);
		Order (ref i, ref _Tile.id.home.toilet.hide.closestool.yellow.left);
		Order (ref i, ref _Tile.id.home.toilet.hide.roll_Paper.left);
		// The toilet all marker is read after the 39th toilet call.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.toilet].all, i);

		// The entrance start marker is read after the first shoe rack. Seven shoe racks come
		// first.
		Order (ref i, ref _Tile.id.home.entrance.shoe_Rack.brown_B_1);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.entrance].start, i);
		Order (ref i, ref _Tile.id.home.entrance.shoe_Rack.brown_B_2);
		Order (ref i, ref _Tile.id.home.entrance.shoe_Rack.brown_B_3);
		Order (ref i, ref _Tile.id.home.entrance.shoe_Rack.brown_B_4);
		Order (ref i, ref _Tile.id.home.entrance.shoe_Rack.black);
		Order (ref i, ref _Tile.id.home.entrance.shoe_Rack.white);
		Order (ref i, ref _Tile.id.home.entrance.shoe_Rack.pink);
		// Closed right-facing umbrellas use a fixed 15-colour list, red first and white last. The
		// same list is reused for every umbrella block in the entrance group.
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.red);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.orange_A);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.orange_B);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.yellow);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.green_A);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.green_B);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.greenblue);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.blue_A);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.blue_B);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.purple_B);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.pink_A);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.brown_A);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.brown_B);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.black);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.close.right.white);
		// The entrance slot marker is read after the first open umbrella. That is the 23rd
		// entrance call: 7 racks, 15 closed umbrellas, then this one.
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.red);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.entrance].slot, i);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.orange_A);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.orange_B);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.yellow);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.green_A);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.green_B);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.greenblue);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.blue_A);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.blue_B);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.purple_B);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.pink_A);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.brown_A);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.brown_B);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.black);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.open.right.white);
		// Umbrella racks are a frame or a bucket, each with its own colours. Seven rack calls
		// finish the visible entrance list.
		Order (ref i, ref _Tile.id.home.entrance.umberlla.rack.frame.black);
		// Only the red umbrella in the black-framed rack is visible. The other 14 colours for that
		// frame are in the hidden run, which is why the hidden frame-black block starts at
		// orange_A.
		Order (ref i, ref _Tile.id.home.entrance.umberlla.rack.frame._black.umberlla.red);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.rack.frame.grey);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Light);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Dark);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.rack.bucket.grey_Black);
		Order (ref i, ref _Tile.id.home.entrance.umberlla.rack.bucket.black_Yellow);
		// The entrance end marker is read after the 44th entrance call.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.entrance].end, i);
		// The hidden run starts with left-facing closed umbrellas, 15 colours in the visible
		// sequence.
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.red);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.orange_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.orange_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.yellow);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.green_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.green_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.greenblue);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.blue_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.blue_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.purple_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.pink_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.brown_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.brown_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.black);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.close.left.white);
		// Left-facing open umbrellas follow, again 15 colours.
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.red);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.orange_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.orange_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.yellow);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.green_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.green_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.greenblue);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.blue_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.blue_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.purple_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.pink_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.brown_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.brown_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.black);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.open.left.white);
		// frame-black
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.yellow);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.greenblue);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.purple_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.pink_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.black);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.white);
		// frame-grey
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.red);
		// Every rack except the black frame gets all 15 umbrella colours in the shared sequence.
		// That gives 14 + 15 × 5 = 89 rack combinations in the hidden run.
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.orange_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.orange_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.yellow);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.green_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.green_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.greenblue);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.blue_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.blue_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.purple_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.pink_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.brown_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.brown_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.black);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.white);
		// frame-brown_B_Light
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.red);
		// The light brown frame block uses the same 15 colours as the grey one.
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.orange_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.orange_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.yellow);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.green_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.green_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.greenblue);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.blue_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.blue_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.purple_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.pink_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.brown_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.brown_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.black);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.white);
		// frame-brown_B_Dark
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.red);
		// The dark brown frame block is laid out the same way.
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.orange_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.orange_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.yellow);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.green_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.green_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.greenblue);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.blue_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.blue_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.purple_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.pink_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.brown_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.brown_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.black);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.white);
		// bucket-grey_Black
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.red);
		// Bucket racks get the same 15-colour blocks as frame racks.
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.orange_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.orange_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.yellow);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.green_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.green_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.greenblue);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.blue_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.blue_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.purple_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.pink_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.brown_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.brown_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.black);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.white);
		// bucket-black_Yellow
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.red);
		// The black and yellow bucket block is the last hidden entrance block.
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.orange_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.orange_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.yellow);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.green_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.green_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.greenblue);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.blue_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.blue_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.purple_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.pink_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.brown_A);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.brown_B);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.black);
		Order (ref i, ref _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.white);
		// The entrance all marker is read after the 148th entrance call: 44 visible plus 104
		// hidden.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.entrance].all, i);

		// The garden start marker is read after the first mailbox. Mailboxes list a body colour,
		// then nine flag or trim colours.
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.red);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.garden].start, i);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.orange_A);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.green_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.blue_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.purple_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.pink_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.brown_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.white);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.brown_B.black);
		// The garden slot marker is read after the first white-bodied mailbox, the tenth garden
		// call.
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.white.red);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.garden].slot, i);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.white.orange_A);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.white.green_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.white.blue_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.white.purple_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.white.pink_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.white.brown_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.white.white);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.white.black);
		// Black-bodied mailboxes finish 27 mailbox calls, three bodies × nine colours.
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.black.red);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.black.orange_A);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.black.green_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.black.blue_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.black.purple_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.black.pink_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.black.brown_B);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.black.white);
		Order (ref i, ref _Tile.id.home.garden.mailbox.right.black.black);
		// The orange_A pot and its single yellow flower are the only flowered potting entry before
		// the garden end marker. Every other pot and flower combination is in the hidden run.
		Order (ref i, ref _Tile.id.home.garden.potting.orange_A);
		Order (ref i, ref _Tile.id.home.garden.potting._orange_A.flower.single.yellow);
		// The remaining empty pots add seven colours.
		Order (ref i, ref _Tile.id.home.garden.potting.red);
		Order (ref i, ref _Tile.id.home.garden.potting.orange_B);
		Order (ref i, ref _Tile.id.home.garden.potting.green_A);
		Order (ref i, ref _Tile.id.home.garden.potting.blue_A);
		Order (ref i, ref _Tile.id.home.garden.potting.purple_B);
		Order (ref i, ref _Tile.id.home.garden.potting.pink_A);
		Order (ref i, ref _Tile.id.home.garden.potting.white);
		// Watering cans list right-facing entries here. The left ones are hidden.
		Order (ref i, ref _Tile.id.home.garden.watering_Can.red.right);
		Order (ref i, ref _Tile.id.home.garden.watering_Can.orange_A.right);
		Order (ref i, ref _Tile.id.home.garden.watering_Can.yellow.right);
		Order (ref i, ref _Tile.id.home.garden.watering_Can.green_A.right);
		Order (ref i, ref _Tile.id.home.garden.watering_Can.blue_A.right);
		Order (ref i, ref _Tile.id.home.garden.watering_Can.purple_B.right);
		Order (ref i, ref _Tile.id.home.garden.watering_Can.pink_A.right);
		// Coat hanger poles come as rope and furcal, each in brown_B and grey, followed by two
		// lines.
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.pole.rope.brown_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.pole.rope.grey);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.pole.furcal.brown_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.pole.furcal.grey);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.line.brown_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.line.grey);
		// Hanger entries under brown_B cover empty, shirt, trousers, shorts, dress, overalls,
		// waistcoat, panties, bra, socks and towel. That comes to 64 calls.
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.empty);
		// Shirts are the longest hanger block, with 16 colours.
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.white);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.red);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.orange_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.orange_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.yellow);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.green_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.green_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.greenblue);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.blue_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.blue_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.purple_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.pink_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.brown_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.brown_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.black);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shirt.grey);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.blue_B_Light);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.blue_B_Dark);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.brown_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.brown_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.black);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.grey);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.trousers.white);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.red);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.orange_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.green_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.blue_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.pink_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.brown_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.black);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.grey);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.shorts.white);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.red);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.green_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.blue_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.pink_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.dress.white);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.orange_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.red);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.blue_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.green_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.pink_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.overalls.brown_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.waistcoat.white);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.white);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.yellow);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.green_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.blue_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.panties.pink_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.white);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.yellow);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.green_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.blue_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.bra.pink_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Grey_Light);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Red);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Green_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.socks.white_Blue_B);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.white);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.yellow);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.green_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.blue_A);
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.brown_B.towel.pink_B);
		// quilt hangs directly under hanger, not under hanger.brown_B. It is the 114th and last
		// visible garden call.
		Order (ref i, ref _Tile.id.home.garden.coat_Hanger.hanger.quilt.white);
		// The garden end marker is read after the 114th garden call.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.garden].end, i);
		// Hidden mailboxes use the same colours as the visible ones but in a different sequence,
		// with orange_A sixth instead of second. A hidden mailbox's position in its body block
		// therefore differs from that of its visible counterpart.
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.brown_B.red);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.brown_B.green_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.brown_B.blue_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.brown_B.purple_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.brown_B.pink_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.brown_B.orange_A);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.brown_B.brown_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.brown_B.white);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.brown_B.black);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.white.red);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.white.green_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.white.blue_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.white.purple_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.white.pink_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.white.orange_A);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.white.brown_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.white.white);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.white.black);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.black.red);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.black.green_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.black.blue_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.black.purple_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.black.pink_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.black.orange_A);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.black.brown_B);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.black.white);
		Order (ref i, ref _Tile.id.home.garden.hide.mailbox.left.black.black);
		// The hidden orange_A pot starts its single flowers at white, because the yellow single
		// flower for this pot is visible. This pot has 18 hidden entries against 19 for each other
		// pot.
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.single.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.single.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.single.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.single.blue);
		// For each pot, step_2 flowers are listed before step_1, then four roses. Each step block
		// has the five flower colours yellow, white, red, green, blue.
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.rose.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.rose.pink);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.rose.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_A.rose.white);
		// The red pot and every pot after it carry the full 19 hidden flower entries: 5 single, 5
		// step_2, 5 step_1 and 4 roses.
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.single.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.single.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.single.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.single.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.single.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.step_2.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.step_2.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.step_2.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.step_2.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.step_2.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.step_1.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.step_1.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.step_1.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.step_1.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.flower.step_1.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.rose.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.rose.pink);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.rose.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._red.rose.white);
		// The orange_B pot block follows the red one and has the same 19-entry layout.
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.single.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.single.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.single.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.single.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.single.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.rose.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.rose.pink);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.rose.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._orange_B.rose.white);
		// The green_A pot block uses the same 19-entry layout.
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.single.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.single.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.single.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.single.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.single.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.step_2.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.step_2.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.step_2.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.step_2.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.step_2.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.step_1.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.step_1.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.step_1.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.step_1.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.flower.step_1.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.rose.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.rose.pink);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.rose.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._green_A.rose.white);
		// The blue_A pot block uses the same 19-entry layout.
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.single.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.single.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.single.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.single.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.single.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.rose.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.rose.pink);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.rose.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._blue_A.rose.white);
		// The purple_B pot block uses the same 19-entry layout.
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.single.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.single.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.single.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.single.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.single.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.rose.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.rose.pink);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.rose.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._purple_B.rose.white);
		// The pink_A pot block uses the same 19-entry layout.
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.single.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.single.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.single.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.single.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.single.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.rose.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.rose.pink);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.rose.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._pink_A.rose.white);
		// The white pot is the last of the eight hidden pot blocks, which total 18 + 7 × 19 = 151
		// calls.
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.single.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.single.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.single.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.single.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.single.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.step_2.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.step_2.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.step_2.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.step_2.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.step_2.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.step_1.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.step_1.white);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.step_1.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.step_1.green);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.flower.step_1.blue);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.rose.red);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.rose.pink);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.rose.yellow);
		Order (ref i, ref _Tile.id.home.garden.hide.potting._white.rose.white);
		// Left-facing watering cans end the hidden garden run, in the same seven colours as the
		// right-facing ones.
		Order (ref i, ref _Tile.id.home.garden.hide.watering_Can.red.left);
		Order (ref i, ref _Tile.id.home.garden.hide.watering_Can.orange_A.left);
		Order (ref i, ref _Tile.id.home.garden.hide.watering_Can.yellow.left);
		Order (ref i, ref _Tile.id.home.garden.hide.watering_Can.green_A.left);
		Order (ref i, ref _Tile.id.home.garden.hide.watering_Can.blue_A.left);
		Order (ref i, ref _Tile.id.home.garden.hide.watering_Can.purple_B.left);
		Order (ref i, ref _Tile.id.home.garden.hide.watering_Can.pink_A.left);
		// The garden all marker is read after the 299th garden call: 114 visible plus 185 hidden.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.garden].all, i);

		// The other group holds platforms. start and slot are both read after the first one.
		Order (ref i, ref _Tile.id.home.other.platform.brown_B.stair.left);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.other].slot, i);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.other].start, i);
		Order (ref i, ref _Tile.id.home.other.platform.brown_B.stair.right);
		Order (ref i, ref _Tile.id.home.other.platform.brown_B.stair.front);
		Order (ref i, ref _Tile.id.home.other.platform.brown_B.standard);
		Order (ref i, ref _Tile.id.home.other.platform.brown_B.front);
		Order (ref i, ref _Tile.id.home.other.platform.brown_B.bridge);
		// grey platforms repeat brown_B's six-entry layout: three stairs, standard, front, bridge.
		Order (ref i, ref _Tile.id.home.other.platform.grey.stair.left);
		Order (ref i, ref _Tile.id.home.other.platform.grey.stair.right);
		Order (ref i, ref _Tile.id.home.other.platform.grey.stair.front);
		Order (ref i, ref _Tile.id.home.other.platform.grey.standard);
		Order (ref i, ref _Tile.id.home.other.platform.grey.front);
		Order (ref i, ref _Tile.id.home.other.platform.grey.bridge);
		// The other end marker is read after the 12th call. There is no hidden run, so all equals
		// end, and i leaves _Order holding the value after this final call.
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.other].end, i);
		Set (ref _Tile.slot_Types [(int)_Tile.slot_Type.home.other].all, i);

	}

	/// <summary>
	/// Expands one wallpaper pattern into 50 calls: 15 shaded colours at three calls each through
	/// Order__Wallpaper__Wallpaper_, then white, grey and black. Changing the colour list here
	/// shifts the layout of all nine patterns that use it. The group comes in by ref, so its
	/// members refer to the fields in the tree.
	/// </summary>
	private void Order__Wallpaper__Wallpaper (ref int i, ref Wallpaper_ Wallpaper) {

		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.red);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.orange_A);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.orange_B);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.yellow);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.green_A);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.green_B);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.greenblue);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.blue_A);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.blue_B);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.purple_A);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.purple_B);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.pink_A);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.pink_B);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.brown_A);
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.brown_B);

		// white has no shade level here, so it goes to Order directly as one call.
		Order (ref i, ref Wallpaper.white);

		// grey, unlike white and black, has shades and goes through the shade helper for three
		// calls.
		Order__Wallpaper__Wallpaper_ (ref i, ref Wallpaper.grey);

		// black is the final single call of each pattern.
		Order (ref i, ref Wallpaper.black);

	}

	/// <summary>
	/// Emits shades _2, _3 and _4 in ascending order, three calls. Wallpaper shades have no _1,
	/// unlike battens.
	/// </summary>
	private void Order__Wallpaper__Wallpaper_ (ref int i, ref Wallpaper_Color_ Color_) {

		Order (ref i, ref Color_._2);
		Order (ref i, ref Color_._3);
		Order (ref i, ref Color_._4);

	}

	/// <summary>
	/// Expands one batten group into 65 calls. The 15 shaded colours take four calls each, plus
	/// white, three grey shades and black. The parameter name Wallpaper here refers to a Batten_
	/// value.
	/// </summary>
	private void Order__Wallpaper__Batten (ref int i, ref Batten_ Wallpaper) {

		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.red);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.orange_A);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.orange_B);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.yellow);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.green_A);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.green_B);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.greenblue);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.blue_A);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.blue_B);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.purple_A);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.purple_B);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.pink_A);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.pink_B);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.brown_A);
		Order__Wallpaper__Batten_ (ref i, ref Wallpaper.brown_B);

		// white is a single batten entry, as it is for wallpaper.
		Order (ref i, ref Wallpaper.white);

		// grey is spelled out with shades _2 to _4 instead of going through
		// Order__Wallpaper__Batten_. Batten grey therefore gets three entries while the other
		// shaded batten colours get four.
		Order (ref i, ref Wallpaper.grey._2);
		Order (ref i, ref Wallpaper.grey._3);
		Order (ref i, ref Wallpaper.grey._4);

		// black closes the batten group with one call.
		Order (ref i, ref Wallpaper.black);

	}

	/// <summary>
	/// Emits batten shades _1 through _4 in ascending order, four calls.
	/// </summary>
	private void Order__Wallpaper__Batten_ (ref int i, ref Batten_Color_ Color_) {

		Order (ref i, ref Color_._1);
		Order (ref i, ref Color_._2);
		Order (ref i, ref Color_._3);
		Order (ref i, ref Color_._4);

	}

	/// <summary>
	/// Emits plane, then top_Left and bottom_Left slopes for one glass colour, three calls. This is
	/// the same sequence the white glass uses where it is spelled out in _Order.
	/// </summary>
	private void Order__Glass (ref int i, ref Glass_ Glass) {

		Order (ref i, ref Glass.plane);
		Order (ref i, ref Glass.slope.top_Left);
		Order (ref i, ref Glass.slope.bottom_Left);

	}

	/// <summary>
	/// Emits only the two right slopes for a hidden glass colour. These are the right-hand
	/// counterparts of the left slopes from Order__Glass.
	/// </summary>
	private void Order__Glass__Hide (ref int i, ref Hide_Glass_ Glass) {

		Order (ref i, ref Glass.slope.top_Right);
		Order (ref i, ref Glass.slope.bottom_Right);

	}

	/// <summary>
	/// Expands one curtain colour into nine calls by sending shades _2, _3 and _4 through
	/// Order__Curtain_ in turn.
	/// </summary>
	private void Order__Curtain__Color_ (ref int i, ref Curtain_Color_ Color_) {

		Order__Curtain_ (ref i, ref Color_._2);
		Order__Curtain_ (ref i, ref Color_._3);
		Order__Curtain_ (ref i, ref Color_._4);

	}

	/// <summary>
	/// Emits the three curtain states in the fixed sequence open, close_Full, close_Left. The
	/// spelled-out red shades in _Order follow the same sequence.
	/// </summary>
	private void Order__Curtain_ (ref int i, ref Curtain_ Curtain) {

		Order (ref i, ref Curtain.open);
		Order (ref i, ref Curtain.close_Full);
		Order (ref i, ref Curtain.close_Left);

	}

	/// <summary>
	/// Emits close_Right for shades _2, _3 and _4 of one hidden curtain colour, three calls. This
	/// matches the shade count of the visible colour it follows.
	/// </summary>
	private void Order__Curtain__Hide__Color_ (ref int i, ref Hide_Color_ Color_) {

		Order (ref i, ref Color_._2.close_Right);
		Order (ref i, ref Color_._3.close_Right);
		Order (ref i, ref Color_._4.close_Right);

	}

} // class Init__Db__Tile__Id__Home
