/*
 * Rewrites integer tile ids by matching them against the _Tile id tables and, on a match, passing
 * the paired id from a second table to Set through a ref parameter. The direction helpers pair a
 * source group with a target group entry by entry. They report through a bool whether anything
 * matched, so callers can chain them with else-if and stop at the first hit. Change__Dropper works
 * on a local copy of the id, running the left step and then the right step on that copy before
 * returning it.
 */
using UnityEngine;

public partial class Converter__Tile : MyBehaviour {

	/// <summary>
	/// Only shades _2 to _4 are paired. For example, an Id equal to Color_._3.close_Left becomes
	/// Hide_Color_._3.close_Right. Any other value returns false without calling Set.
	/// </summary>
	private bool Change__Direction__Curtain (ref int Id, _Tile.Id.Home.Curtain._Curtain_Color Color_, _Tile.Id.Home.Curtain._Hide_Color Hide_Color_) {
		if (Id == Color_._2.close_Left) { Set (ref Id, Hide_Color_._2.close_Right); return true; }
		else if (Id == Color_._3.close_Left) { Set (ref Id, Hide_Color_._3.close_Right); return true; }
		else if (Id == Color_._4.close_Left) { Set (ref Id, Hide_Color_._4.close_Right); return true; }
		return false;
	}

	/// <summary>
	/// Checks the fifteen five-shade families through Change__Direction__Color_ first, then the
	/// single ids white, grey 2 to 4, black, skin and the three light ones. The first match wins,
	/// so if a Color_1 value appeared twice, the earlier entry decides the target.
	/// </summary>
	private bool Change__Direction__Color (ref int Id, _Tile.Id.m_Color.Color_ Color_1, _Tile.Id.m_Color.Color_ Color_2) {
		if (Change__Direction__Color_ (ref Id, Color_1.red, Color_2.red)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.orange_A, Color_2.orange_A)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.orange_B, Color_2.orange_B)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.yellow, Color_2.yellow)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.green_A, Color_2.green_A)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.green_B, Color_2.green_B)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.greenblue, Color_2.greenblue)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.blue_A, Color_2.blue_A)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.blue_B, Color_2.blue_B)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.purple_A, Color_2.purple_A)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.purple_B, Color_2.purple_B)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.pink_A, Color_2.pink_A)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.pink_B, Color_2.pink_B)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.brown_A, Color_2.brown_A)) { return true; }
		else if (Change__Direction__Color_ (ref Id, Color_1.brown_B, Color_2.brown_B)) { return true; }

		else if (Id == Color_1.white) { Set (ref Id, Color_2.white); return true; }
		else if (Id == Color_1.grey._2) { Set (ref Id, Color_2.grey._2); return true; }
		else if (Id == Color_1.grey._3) { Set (ref Id, Color_2.grey._3); return true; }
		else if (Id == Color_1.grey._4) { Set (ref Id, Color_2.grey._4); return true; }
		else if (Id == Color_1.black) { Set (ref Id, Color_2.black); return true; }

		else if (Id == Color_1.skin) { Set (ref Id, Color_2.skin); return true; }

		else if (Id == Color_1.light.green) { Set (ref Id, Color_2.light.green); return true; }
		else if (Id == Color_1.light.blue) { Set (ref Id, Color_2.light.blue); return true; }
		else if (Id == Color_1.light.purple) { Set (ref Id, Color_2.light.purple); return true; }
		// Reached only when Id matched no entry, so Id is left as it came in.
		return false;
	}

	/// <summary>
	/// Maps shade _n of Color_1 to shade _n of Color_2 for n from 1 to 5; for example, Color_1._4
	/// becomes Color_2._4.
	/// </summary>
	private bool Change__Direction__Color_ (ref int Id, _Tile.Id.m_Color.Color__ Color_1, _Tile.Id.m_Color.Color__ Color_2) {
		if (Id == Color_1._1) { Set (ref Id, Color_2._1); return true; }
		else if (Id == Color_1._2) { Set (ref Id, Color_2._2); return true; }
		else if (Id == Color_1._3) { Set (ref Id, Color_2._3); return true; }
		else if (Id == Color_1._4) { Set (ref Id, Color_2._4); return true; }
		else if (Id == Color_1._5) { Set (ref Id, Color_2._5); return true; }
		return false;
	}

	/// <summary>
	/// Id is passed by value and copied into Id_, so the ref calls below change only the local
	/// copy.
	/// </summary>
	public int Change__Dropper (int Id) {
		int Id_ = Id;
		Change__Dropper__Left (ref Id_);
		// Runs after the left step on the same Id_, so it sees the id as the left step left it.
		Change__Dropper__Right (ref Id_);
		return Id_;
	}
		/// <summary>
		/// The slot type is checked first, and the curtain branch takes precedence over the drink
		/// branch. An id that matches neither is left unchanged.
		/// </summary>
		private void Change__Dropper__Left (ref int Id) {
			if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.home.curtain)) {
				// The blocks are empty because a true result only needs to end the else-if chain.
				// Any change to Id happens inside Change__Dropper__Curtain.
				if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.red, _Tile.id.home.curtain.hide.red)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.orange_A, _Tile.id.home.curtain.hide.orange_A)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.orange_B, _Tile.id.home.curtain.hide.orange_B)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.yellow, _Tile.id.home.curtain.hide.yellow)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.green_A, _Tile.id.home.curtain.hide.green_A)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.green_B, _Tile.id.home.curtain.hide.green_B)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.greenblue, _Tile.id.home.curtain.hide.greenblue)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.blue_A, _Tile.id.home.curtain.hide.blue_A)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.blue_B, _Tile.id.home.curtain.hide.blue_B)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.purple_A, _Tile.id.home.curtain.hide.purple_A)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.purple_B, _Tile.id.home.curtain.hide.purple_B)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.pink_A, _Tile.id.home.curtain.hide.pink_A)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.pink_B, _Tile.id.home.curtain.hide.pink_B)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.brown_A, _Tile.id.home.curtain.hide.brown_A)) {}
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.brown_B, _Tile.id.home.curtain.hide.brown_B)) {}

				else if (Id == _Tile.id.home.curtain.hide.white.close_Right) {
					// White is matched inline rather than through the helper, so only its
					// hide.white.close_Right id is turned into curtain.white.close_Left.
					Set (ref Id, _Tile.id.home.curtain.white.close_Left); }
				else if (Change__Dropper__Curtain (ref Id, _Tile.id.home.curtain.grey, _Tile.id.home.curtain.hide.grey)) {}
				else if (Id == _Tile.id.home.curtain.hide.black.close_Right) {
					// Black is handled inline like white, while grey, between them, goes through
					// the helper with its whole group.
					Set (ref Id, _Tile.id.home.curtain.black.close_Left); }
			}

			else if (_Tile.Term_Slot_Type_All (Id, _Tile.slot_Type.drink)) {
				// Only the hidden rectangle milk and lemon_Tea cartons with the right id are
				// converted, each to its left id under drink.carton. Other drink ids pass through
				// unchanged.
				if (Id == _Tile.id.drink.hide.carton.rectangle.milk.right) {
					Set (ref Id, _Tile.id.drink.carton.rectangle.milk.left);
				} else if (Id == _Tile.id.drink.hide.carton.rectangle.lemon_Tea.right) {
					Set (ref Id, _Tile.id.drink.carton.rectangle.lemon_Tea.left);
				}
			}
		}
}
