/*
 * Works out which combined tile should replace an origin tile when a handheld item is put down on
 * it, and writes that tile id back through a ref parameter. One method walks an else-if chain of
 * category predicates on the origin tile, then narrows to a single origin id or side, then to a
 * single handheld id, and passes the chosen target to Set. Only the first category predicate that
 * returns true is explored. A pairing that is not listed leaves the caller's Tile_Id as it was.
 * The method keeps no state of its own; it only reads the id tables under _Tile.id and
 * _Dressing._id and the predicate helpers reached through mag.
 */
using UnityEngine;
public partial class Converter__Dressing : MyBehaviour {

	/// <summary>
	/// Tile_Id is never read here, only handed to Set by reference, so whatever the caller stored
	/// before the call survives whenever no pairing matches. Origin_Tile_Id picks the receiving
	/// tile and Handheld_Id the item being put down; both are only read. The method returns void
	/// and has no other output, so a caller that needs to know whether a pairing was found has to
	/// tell that from Tile_Id or from its own checks. Each comparison is plain int equality, so
	/// only distinctness of the id constants matters, never their numeric order.
	/// </summary>
	public void Pick_Down__Change__Handheld_To_Tile (ref int Tile_Id, int Origin_Tile_Id, int Handheld_Id) {

		// First category in the chain. Every later category sits in an else-if, so an origin id
		// for which Term_Feces returns true never reaches the entrance, garden, drink or stage
		// tables, even if one of their predicates would also accept it. Inside, only three origin
		// ids are handled, brown_B, pink_B and green_A, so any other id this predicate accepts
		// ends the method with no Set call. Moving a category earlier or later in the chain
		// changes the result only for origin ids that more than one predicate accepts.
		if (mag.tile_Sprite._nature_Object.Term_Feces (Origin_Tile_Id)) {
			// Origin brown_B. Unlike most later branches, the handheld is first sorted by
			// Term__Flower and then Term__Rose before exact ids are compared. A handheld for which
			// neither predicate returns true skips both inner chains and changes nothing. A
			// handheld that passes Term__Flower is never compared with the rose ids, even if it
			// equals one of them, because the rose chain sits in the else branch of the flower
			// gate. The pink_B and green_A blocks below are else-ifs of this origin test, so once
			// brown_B matches they are skipped.
			if (Origin_Tile_Id == _Tile.id.nature._object.feces.brown_B) {
				// Flower gate for brown_B. The fifteen comparisons beneath run in three groups of
				// five colours, single, then step_2, then step_1, each in the order yellow, white,
				// red, green, blue. The target path mirrors the handheld path segment for segment.
				// For example, handheld flower.step_2.red is the eighth comparison and selects the
				// target ending in _brown_B.flower.step_2.red.
				if (mag.dressing.handheld.Term__Flower (Handheld_Id)) {
					// Nothing here counts or indexes the entries; each pairing is one else-if. The
					// order of the comparisons affects the result only if two handheld constants
					// share a value, and then the earlier entry wins. To add a new flower, add one
					// more else-if at this nesting level and a matching target in each of the
					// other tables that accept flowers.
					if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
						// The target for single yellow on brown_B is read from the feces._brown_B
						// path directly under _object. The other eighteen brown_B targets are read
						// from the hide.feces._brown_B path. Renaming or moving either table means
						// updating both locations.
						Set (ref Tile_Id, _Tile.id.nature._object.feces._brown_B.flower.single.yellow);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
						// Single white onto brown_B is the second comparison. From here to the end
						// of the brown_B block, each target is read from the hide.feces._brown_B
						// subtree. Its last segments repeat the handheld's own segments
						// (flower.single.white), so a mistyped pairing shows up when the two sides
						// of a pair are compared.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.single.white);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.single.red);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
						// Single green is the fourth comparison. Green and blue are listed after
						// red in each of the three flower groups, and the colour order is the same
						// for every origin in the method that accepts flowers.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.single.green);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
						// Last of the five single-bloom colours. A single-bloom handheld always
						// matches within five tests, because the single group comes first.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.single.blue);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
						// Start of the step_2 group, reached only after all five single ids fail.
						// These are separate handheld values from the single ones, so a single
						// yellow and a step_2 yellow lead to different target tiles. The chain
						// never falls back from one group to another.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.yellow);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.white);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
						// step_2.red is the eighth comparison. Its target differs from the
						// single.red target only in the step_2 segment, and the same holds for
						// each step group and colour in the tables below.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.red);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.green);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.step_2.blue);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
						// Start of the step_1 group, checked after step_2. Group order changes
						// only how many comparisons run before a match, eleven for step_1.yellow
						// and fifteen for step_1.blue, and not which target is chosen, because
						// each handheld id appears exactly once in this chain.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.yellow);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.white);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
						// step_1.red, the thirteenth comparison. The step_1 targets sit beside
						// step_2 and single under the same flower node of the _brown_B table.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.red);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.green);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
						// Final flower pairing for brown_B. A handheld that passed Term__Flower
						// but equals none of the fifteen flower ids falls out here with no Set
						// call. The rose chain is not tried for it, since that chain belongs to
						// the else branch of the flower gate.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.flower.step_1.blue);
					}
				} else if (mag.dressing.handheld.Term__Rose (Handheld_Id)) {
					// Rose chain for brown_B, reached only when Term__Flower returned false and
					// Term__Rose returned true. It lists four colours in the order red, pink,
					// yellow, white, and each later origin that accepts roses repeats that order.
					// Example: rose.yellow fails red and pink, matches on the third test, and
					// selects the target ending in _brown_B.rose.yellow.
					if (Handheld_Id == _Dressing._id.handheld.rose.red) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.rose.red);
					} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
						// Pink is the second rose. Roses use their own colour set (red, pink,
						// yellow, white), which differs from the flower colours, so a rose id has
						// no flower counterpart in these tables.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.rose.pink);
					} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.rose.yellow);
					} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
						// Last rose pairing for brown_B. An id that Term__Rose accepts but that is
						// not one of these four changes nothing. Control then leaves the whole
						// feces branch, because the pink_B and green_A tests are else-ifs of the
						// brown_B test.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._brown_B.rose.white);
					}
				}
			} else if (Origin_Tile_Id == _Tile.id.nature._object.feces.pink_B) {
				// Origin pink_B repeats the brown_B layout: the same Term__Flower and Term__Rose
				// gates and the same nineteen handheld ids, with every target read from the
				// hide.feces._pink_B subtree. Example: if Term__Flower returns false and
				// Term__Rose returns true for rose.yellow, the rose chain tests rose.red, then
				// rose.pink, then matches and passes the target ending in _pink_B.rose.yellow to
				// Set.
				if (mag.dressing.handheld.Term__Flower (Handheld_Id)) {
					if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
						// Unlike the first brown_B entry, single yellow on pink_B is read from the
						// hide subtree like the rest of this block.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.single.yellow);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.single.white);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.single.red);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.single.green);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.single.blue);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
						// step_2 group for pink_B. These targets differ from the brown_B ones only
						// in the _pink_B segment, so keeping the three feces origins in step means
						// editing three parallel lists whenever a flower id is added or removed.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.yellow);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.white);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.red);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.green);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.step_2.blue);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
						// step_1.yellow for pink_B, reached after ten failed flower tests. Adding
						// a new step group would mean inserting it in this order in each origin's
						// chain.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.yellow);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.white);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.red);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.green);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
						// Last flower id for pink_B. An unmatched flower id leaves Tile_Id as the
						// caller passed it, as for brown_B.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.flower.step_1.blue);
					}
				} else if (mag.dressing.handheld.Term__Rose (Handheld_Id)) {
					// Rose chain for pink_B, with the same four colours and order as brown_B.
					// Term__Rose is evaluated only after Term__Flower has returned false for this
					// handheld, because the rose gate is an else-if of the flower gate.
					if (Handheld_Id == _Dressing._id.handheld.rose.red) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.rose.red);
					} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.rose.pink);
					} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.rose.yellow);
					} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
						// Last rose for pink_B. After this the green_A block is not tried, since
						// pink_B already matched the origin.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._pink_B.rose.white);
					}
				}
			} else if (Origin_Tile_Id == _Tile.id.nature._object.feces.green_A) {
				// Origin green_A, the third and last feces origin handled. It uses the same
				// two-level gate and the same nineteen handheld ids, with targets under
				// hide.feces._green_A. An origin id that Term_Feces accepts but that is none of
				// brown_B, pink_B or green_A skips all three blocks and gets no Set call.
				if (mag.dressing.handheld.Term__Flower (Handheld_Id)) {
					if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.single.yellow);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
						// Single white, the second flower test for green_A. The green_A targets
						// mirror the pink_B ones entry for entry, with only the origin segment
						// changed.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.single.white);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.single.red);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.single.green);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.single.blue);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.step_2.yellow);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.step_2.white);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
						// step_2.red, the eighth flower test for green_A. Within each feces origin
						// the comparison cost for a given handheld is the same, because the lists
						// are identical in order.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.step_2.red);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.step_2.green);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.step_2.blue);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
						// First step_1 entry for green_A. Reaching it costs ten failed comparisons
						// after the gate: five single and five step_2.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.step_1.yellow);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.step_1.white);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.step_1.red);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.step_1.green);
					} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
						// Fifteenth and last flower test for green_A. An unmatched flower stops
						// here without trying roses.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.flower.step_1.blue);
					}
				} else if (mag.dressing.handheld.Term__Rose (Handheld_Id)) {
					if (Handheld_Id == _Dressing._id.handheld.rose.red) {
						// Rose chain for green_A. After this block the feces category is finished.
						// Nothing below in the method runs for an origin that passed Term_Feces,
						// whether or not a Set call happened.
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.rose.red);
					} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.rose.pink);
					} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.rose.yellow);
					} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
						Set (ref Tile_Id, _Tile.id.nature._object.hide.feces._green_A.rose.white);
					}
				}
			}

		} else if (mag.tile_Sprite._home_Entrance.Term_Umberlla_Rack_Empty (Origin_Tile_Id)) {
			// Entrance category, reached only when Term_Feces returned false. Six origin ids are
			// listed: four frame variants (black, grey, brown_B_Light, brown_B_Dark) and two
			// bucket variants (grey_Black, black_Yellow). Unlike the feces branch, the handheld is
			// not classified by a predicate first. Each block compares Handheld_Id directly
			// against fifteen ids from the handheld.umberlla.close group, so flowers or any other
			// handheld fall through with no change.
			if (Origin_Tile_Id == _Tile.id.home.entrance.umberlla.rack.frame.black) {
				// Umbrella colours are checked in a fixed order: red, orange_A, orange_B, yellow,
				// green_A, green_B, greenblue, blue_A, blue_B, purple_B, pink_A, brown_A, brown_B,
				// black, white. All six racks repeat this order. Only ids from the close group are
				// listed, so a handheld id from outside that group finds no entry here.
				if (Handheld_Id == _Dressing._id.handheld.umberlla.close.red) {
					// Red onto the black frame is read from the umberlla.rack.frame._black path
					// directly under entrance. The other fourteen black-frame targets, and all
					// targets of the other five racks, are read from entrance.hide.umberlla. Both
					// tables have to stay in step with the handheld list.
					Set (ref Tile_Id, _Tile.id.home.entrance.umberlla.rack.frame._black.umberlla.red);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_A) {
					// From orange_A onwards, the black-frame targets are read from the hide
					// subtree. The last segment after .umberlla. repeats the handheld colour name,
					// so close.orange_A on this rack selects umberlla.orange_A.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.orange_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.yellow) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_A) {
					// green_A is the fifth umbrella test. green_A, green_B and greenblue are three
					// separate handheld ids with three separate targets.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.green_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.greenblue) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.greenblue);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_A) {
					// blue_A and blue_B are distinct handheld ids and lead to distinct targets.
					// The same split applies to orange, green and brown, which is why fifteen
					// comparisons are needed rather than one per base colour.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.blue_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.purple_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.purple_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.pink_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.pink_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_A) {
					// brown_A is the twelfth umbrella test. Its brown_B neighbour is an umbrella
					// colour and has nothing to do with the brown_B rack origins further down,
					// since handheld and origin ids are compared separately.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.brown_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.black) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.black);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.white) {
					// White is the last umbrella checked for the black frame. Any other handheld
					// leaves Tile_Id unchanged. Control then exits the entrance branch without
					// trying the grey or other racks, since those are else-ifs on the origin
					// comparison.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._black.umberlla.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.home.entrance.umberlla.rack.frame.grey) {
				// Grey frame: the same fifteen umbrella ids in the same order, with targets under
				// hide...frame._grey. Example: handheld close.green_B fails red, orange_A,
				// orange_B, yellow and green_A, matches on the sixth test, and selects the target
				// ending in _grey.umberlla.green_B.
				if (Handheld_Id == _Dressing._id.handheld.umberlla.close.red) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.red);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.orange_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.orange_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.yellow) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.green_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_B) {
					// green_B on the grey frame. Only the _grey segment separates this target from
					// the matching entry of the black, brown and bucket racks.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.green_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.greenblue) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.greenblue);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.blue_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.blue_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.purple_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.purple_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.pink_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.pink_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_A) {
					// brown_A onto the grey frame is the twelfth comparison in this block.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.brown_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.brown_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.black) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.black);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.white) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._grey.umberlla.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Light) {
				// Light brown_B frame. brown_B_Light and brown_B_Dark are separate origin ids with
				// separate target tables, so putting the same umbrella on each yields different
				// tiles.
				if (Handheld_Id == _Dressing._id.handheld.umberlla.close.red) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.red);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.orange_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.orange_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.yellow) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.green_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_B) {
					// green_B onto the light frame. Each rack block uses the same handheld order,
					// so the sixth entry is always green_B.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.green_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.greenblue) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.greenblue);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.blue_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.blue_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.purple_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.purple_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.pink_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.pink_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_A) {
					// brown_A on the light frame, the twelfth test. Unmatched umbrellas after
					// white fall out with no change.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.brown_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.brown_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.black) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.black);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.white) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Light.umberlla.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Dark) {
				// Dark brown_B frame, the fourth and last frame variant. Its targets live under
				// hide...frame._brown_B_Dark.
				if (Handheld_Id == _Dressing._id.handheld.umberlla.close.red) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.red);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.orange_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.orange_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.yellow) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.green_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.green_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.greenblue) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.greenblue);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_A) {
					// blue_A on the dark frame, the eighth umbrella test.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.blue_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.blue_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.purple_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.purple_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.pink_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.pink_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.brown_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.brown_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.black) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.black);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.white) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.frame._brown_B_Dark.umberlla.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.home.entrance.umberlla.rack.bucket.grey_Black) {
				// grey_Black bucket, the first of the two bucket racks. Its targets sit under
				// hide...rack.bucket rather than rack.frame, while the handheld list stays the
				// same fifteen closed umbrellas in the same order.
				if (Handheld_Id == _Dressing._id.handheld.umberlla.close.red) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.red);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.orange_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.orange_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.yellow) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.green_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_B) {
					// green_B into the grey_Black bucket. The bucket tables have the same fifteen
					// colour leaves as the frame tables.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.green_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.greenblue) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.greenblue);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.blue_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.blue_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.purple_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.purple_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.pink_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.pink_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_A) {
					// brown_A into the grey_Black bucket, the twelfth test.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.brown_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.brown_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.black) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.black);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.white) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._grey_Black.umberlla.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.home.entrance.umberlla.rack.bucket.black_Yellow) {
				// black_Yellow bucket, the last entrance origin listed. An origin for which
				// Term_Umberlla_Rack_Empty returns true but that equals none of the six ids
				// compared in this branch gets no Set call.
				if (Handheld_Id == _Dressing._id.handheld.umberlla.close.red) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.red);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.orange_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.orange_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.orange_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.yellow) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.green_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.green_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.green_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.greenblue) {
					// greenblue into the black_Yellow bucket, the seventh test. It is a single id,
					// not a blend of green and blue entries.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.greenblue);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.blue_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.blue_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.blue_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.purple_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.purple_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.pink_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.pink_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_A) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.brown_A);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.brown_B) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.brown_B);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.black) {
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.black);
				} else if (Handheld_Id == _Dressing._id.handheld.umberlla.close.white) {
					// Last umbrella pairing in the method. The next category test, the garden pot
					// predicate, is evaluated only when both earlier category predicates returned
					// false.
					Set (ref Tile_Id, _Tile.id.home.entrance.hide.umberlla.rack.bucket._black_Yellow.umberlla.white);
				}
			}

		} else if (mag.tile_Sprite._home_Garden.Term_Potting_Empty (Origin_Tile_Id)) {
			// Garden pot category. Eight origin ids are listed: orange_A, red, orange_B, green_A,
			// blue_A, purple_B, pink_A, white. Each has the same nineteen handheld ids, fifteen
			// flowers followed by four roses, in one flat chain. Here the handheld is not first
			// sorted by Term__Flower or Term__Rose as in the feces branch; every id is compared
			// directly, so roses cost more tests than flowers.
			if (Origin_Tile_Id == _Tile.id.home.garden.potting.orange_A) {
				// Flat chain for the orange_A pot: flowers in single, step_2, step_1 order, then
				// roses. Roses come after all fifteen flower tests, so a rose handheld costs
				// between sixteen and nineteen comparisons; rose.white is the nineteenth.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					// Single yellow onto the orange_A pot is read from garden.potting._orange_A,
					// without the hide segment. The other eighteen orange_A targets, and all
					// targets for the other seven pots, carry that segment.
					Set (ref Tile_Id, _Tile.id.home.garden.potting._orange_A.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2 flowers for orange_A, starting at the sixth comparison. The pot
					// colour segment (_orange_A) is the only part of these paths that differs from
					// the matching entries of the other pots.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					// step_1.yellow for orange_A, the eleventh test.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					// Roses for orange_A, tested only after every flower id has failed. A handheld
					// that is neither a listed flower nor a listed rose, such as a closed
					// umbrella, ends the pot branch without a Set call.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					// Nineteenth and last test for orange_A.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.home.garden.potting.red) {
				// Red pot. Worked trace: origin potting.red with handheld rose.pink. Assuming
				// Term_Feces and Term_Umberlla_Rack_Empty return false and Term_Potting_Empty
				// returns true, the origin test fails for orange_A and succeeds here. The handheld
				// then fails all fifteen flower tests and rose.red, matches rose.pink on the
				// seventeenth test, and hide.potting._red.rose.pink is passed to Set.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					// Single blue into the red pot, the fifth test. The red pot's single red
					// flower has its own entry two tests earlier and is not merged with the pot
					// colour.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					// step_1.yellow into the red pot, after ten failed flower tests.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					// rose.red into the red pot, the sixteenth test. Pot colour and rose colour
					// are separate path levels, so _red.rose.red is one ordinary entry.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._red.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.home.garden.potting.orange_B) {
				// orange_B pot. orange_A and orange_B are separate origin ids checked in separate
				// blocks, with red checked between them. The order of the origin blocks has no
				// effect on the result as long as each origin id is distinct.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the orange_B pot, the sixth test.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					// step_1.blue into the orange_B pot, the last flower before the roses.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.home.garden.potting.green_A) {
				// green_A pot: the same nineteen pairings, with targets under
				// hide.potting._green_A. Reaching this origin block takes three failed origin
				// comparisons (orange_A, red, orange_B).
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the green_A pot.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					// step_1.blue into the green_A pot, the fifteenth comparison.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._green_A.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.home.garden.potting.blue_A) {
				// blue_A pot. The comparison order inside each pot block is identical, so a change
				// to the flower or rose id lists has to be made eight times in this branch alone,
				// plus once for each other origin that accepts flowers.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					// step_2.white into the blue_A pot, the seventh test.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					// rose.red into the blue_A pot, the sixteenth test.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.home.garden.potting.purple_B) {
				// purple_B pot. An unmatched pot never falls back to a default pot colour; each
				// pot id only ever selects its own target table.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					// step_2.white into the purple_B pot.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					// rose.red into the purple_B pot.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.home.garden.potting.pink_A) {
				// pink_A pot. Example: step_2.green is the ninth comparison (five single tests,
				// then step_2 yellow, white, red, green) and selects
				// hide.potting._pink_A.flower.step_2.green.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the pink_A pot.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					// rose.red into the pink_A pot. The pink rose, two lines down, is a separate
					// entry from the pot colour.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.home.garden.potting.white) {
				// White pot, the eighth and last pot origin listed. An origin that passes
				// Term_Potting_Empty but is not one of the eight ids gets no Set call.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the white pot.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					// step_1.blue into the white pot, the fifteenth test.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					// Last pot pairing. The next category, mugs, is tried only if the origin
					// failed all three earlier category predicates.
					Set (ref Tile_Id, _Tile.id.home.garden.hide.potting._white.rose.white);
				}
			}

		} else if (mag.tile_Sprite._drink.Term_Cup_Mug (Origin_Tile_Id)) {
			// Mug category. Here the side is chosen by two further predicates, Term_Cup_Mug_Right
			// and then Term_Cup_Mug_Left, instead of by comparing Origin_Tile_Id with fixed ids,
			// so no individual mug id appears in this branch. If the right predicate returns true,
			// the left one is never evaluated. If both return false, nothing is set and no later
			// category is tried.
			if (mag.tile_Sprite._drink.Term_Cup_Mug_Right (Origin_Tile_Id)) {
				// Right-facing mug: the same nineteen flower and rose ids, in the same order as
				// the pot branch.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					// Every right-mug target is read from hide.cup.mug.white._right, so which
					// right-facing mug the origin was does not affect the result; only the side
					// and the handheld do. Two different origins that both pass Term_Cup_Mug_Right
					// and receive the same flower end with the same Tile_Id value.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					// step_2.red into a right mug, the eighth test.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					// Roses into a right mug follow the fifteen flower tests, so rose.red is the
					// sixteenth comparison.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					// Last right-mug pairing. An unmatched handheld leaves Tile_Id unchanged, and
					// the left-mug chain is not tried for it.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.rose.white);
				}
			} else if (mag.tile_Sprite._drink.Term_Cup_Mug_Left (Origin_Tile_Id)) {
				// Left-facing mug, reached only when the right predicate returned false and the
				// left predicate true. Targets come from hide.cup.mug.white._left, with the same
				// nineteen pairings.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					// step_2.white into a left mug, the seventh test.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					// step_1.blue into a left mug, the last flower.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					// Last mug pairing. Control then leaves the mug branch, and the tea-cup
					// predicate is not evaluated, since it is an else-if of the mug predicate.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.rose.white);
				}
			}

		} else if (mag.tile_Sprite._drink.Term_Cup_Tea (Origin_Tile_Id)) {
			// Tea-cup category, laid out like the mug branch: Term_Cup_Tea_Right first, then
			// Term_Cup_Tea_Left, each followed by the flat nineteen-id chain. Targets for both
			// sides are read from hide.cup.tea.white.
			if (mag.tile_Sprite._drink.Term_Cup_Tea_Right (Origin_Tile_Id)) {
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					// Right-facing tea cup. As with mugs, the target depends only on the side
					// predicate and the handheld, so every origin accepted as a right tea cup maps
					// to the same tile for a given flower or rose.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					// step_2.red into a right tea cup, the eighth test.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					// rose.pink into a right tea cup, the seventeenth test.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.rose.white);
				}
			} else if (mag.tile_Sprite._drink.Term_Cup_Tea_Left (Origin_Tile_Id)) {
				// Left-facing tea cup, evaluated only after Term_Cup_Tea_Right returned false. If
				// the left predicate also returns false, the tea branch ends with no Set call.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					// step_2.white into a left tea cup.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					// rose.red into a left tea cup, the sixteenth test.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					// Last tea-cup pairing. Unmatched handheld ids leave Tile_Id as passed in.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.rose.white);
				}
			}

		} else if (mag.tile_Sprite._drink.Term_Cup_Eastern (Origin_Tile_Id)) {
			// Eastern cup category, the only branch with neither an origin-id nor a side check.
			// Once Term_Cup_Eastern returns true, Handheld_Id alone decides the target, so every
			// origin accepted by that predicate shares one table of nineteen results under
			// hide.cup.eastern.
			if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.single.yellow);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.single.white);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.single.red);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.single.green);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.single.blue);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
				// Example: step_2.yellow is the sixth comparison here and selects
				// hide.cup.eastern.flower.step_2.yellow for any eastern cup.
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_2.yellow);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_2.white);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_2.red);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_2.green);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
				// step_2.blue, the tenth test and the end of the step_2 group.
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_2.blue);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_1.yellow);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_1.white);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_1.red);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_1.green);
			} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_1.blue);
			} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
				// Roses for eastern cups. The branch has one nesting level fewer than its
				// neighbours, so these comparisons sit directly under the category test.
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.rose.red);
			} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.rose.pink);
			} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.rose.yellow);
			} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
				// Last eastern pairing. An unmatched handheld leaves Tile_Id as the caller set it.
				Set (ref Tile_Id, _Tile.id.drink.hide.cup.eastern.rose.white);
			}

		} else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long (Origin_Tile_Id)) {
			// Long-glass category. Eight origin ids from drink.cup.glass_Long are compared:
			// blue_A, white, brown_B, red, orange_B, yellow, green_A, purple_B. Targets sit under
			// drink.hide.cup.glass_Long with the glass colour kept as a path segment, so each
			// glass colour has its own nineteen results.
			if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.blue_A) {
				// blue_A long glass: flowers in single, step_2, step_1 order, then roses. The
				// colour segment in the target follows the glass (blue_A), while the last segments
				// follow the handheld.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the blue_A long glass, the sixth test.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					// rose.red into the blue_A long glass, the sixteenth test.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.white) {
				// White long glass. The glass colour and the flower colour are separate path
				// levels, so glass_Long.white.flower.single.white is a white flower in the white
				// glass, not a duplicate entry.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the white long glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					// rose.red into the white long glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.brown_B) {
				// brown_B long glass. The handheld tests run in the same order, so one glass block
				// can be diffed against another and only the colour segment should differ.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the brown_B long glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.red) {
				// Red long glass. Example: handheld flower.step_1.red is the thirteenth comparison
				// (five single, five step_2, then step_1 yellow, white, red) and selects
				// glass_Long.red.flower.step_1.red.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the red long glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.orange_B) {
				// orange_B long glass, the fifth origin test. Unmatched handheld ids fall out of
				// this block with Tile_Id unchanged.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the orange_B long glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.yellow) {
				// Yellow long glass, the sixth origin test in this branch.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the yellow long glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.green_A) {
				// green_A long glass, the seventh origin test.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the green_A long glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Long.purple_B) {
				// purple_B long glass, the last of eight. An origin that passes
				// Term_Cup_Glass_Long but is none of the eight listed ids gets no Set call.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					// Last long-glass pairing. Beer cups are tried only if the long-glass
					// predicate returned false.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.rose.white);
				}
			}

		} else if (mag.tile_Sprite._drink.Term_Cup_Beer (Origin_Tile_Id)) {
			// Beer category with two origin blocks. The right-hand block is chosen by equality
			// with drink.cup.beer.right, and the left-hand block by the equality test that follows
			// it. Targets for both sit under drink.hide.cup.beer with a _right or _left segment.
			if (Origin_Tile_Id == _Tile.id.drink.cup.beer.right) {
				// Right beer cup: the same nineteen handheld ids in the same order as the other
				// drink branches.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the right beer cup, the sixth test.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					// rose.red into the right beer cup, the sixteenth test.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._right.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.hide.cup.beer.left) {
				// Left beer cup, with targets read from hide.cup.beer._left. If the origin matches
				// neither beer comparison, the beer branch ends without a Set call.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the left beer cup.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					// rose.red into the left beer cup.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.beer._left.rose.white);
				}
			}

		} else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine (Origin_Tile_Id)) {
			// Wine-glass category with six origin ids: red_Dark, red, orange_B, yellow, green_A,
			// purple_B. Each has its own nineteen targets under drink.hide.cup.glass_Wine, with
			// the glass colour as a path segment.
			if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Wine.red_Dark) {
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the red_Dark wine glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Wine.red) {
				// Red wine glass. red_Dark and red are separate origins; an origin equal to
				// red_Dark never reaches this block because the earlier comparison already
				// matched.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the red wine glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Wine.orange_B) {
				// orange_B wine glass, the third origin test in this branch.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the orange_B wine glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Wine.yellow) {
				// Yellow wine glass. Example: single.yellow is the first comparison and selects
				// glass_Wine.yellow.flower.single.yellow.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the yellow wine glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Wine.green_A) {
				// green_A wine glass, the fifth origin test.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the green_A wine glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Wine.purple_B) {
				// purple_B wine glass, the last of six. An origin accepted by Term_Cup_Glass_Wine
				// but not listed gets no Set call.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the purple_B wine glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.rose.white);
				}
			}

		} else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice (Origin_Tile_Id)) {
			// Juice-glass category with five origin ids (red, orange_B, yellow, green_A,
			// purple_B). It has the wine-glass colours without red_Dark, with targets under
			// drink.hide.cup.glass_Juice.
			if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Juice.red) {
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the red juice glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Juice.orange_B) {
				// orange_B juice glass, the second origin test.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the orange_B juice glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Juice.yellow) {
				// Yellow juice glass, the third origin test.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the yellow juice glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Juice.green_A) {
				// green_A juice glass, the fourth origin test.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the green_A juice glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.cup.glass_Juice.purple_B) {
				// purple_B juice glass, the last juice origin. Unmatched juice origins or handheld
				// ids leave Tile_Id unchanged.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the purple_B juice glass.
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.rose.white);
				}
			}

		} else if (mag.tile_Sprite._drink.Term_Bottle (Origin_Tile_Id)) {
			// Bottle category with five origins from drink.bottle.wine: green_B_White,
			// brown_B_Brown_A, red_Dark_Brown_B, yellow_Black, yellow_Black_White. Targets mirror
			// the origin under drink.hide.bottle.wine, with the same nineteen flower and rose
			// pairings.
			if (Origin_Tile_Id == _Tile.id.drink.bottle.wine.green_B_White) {
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the green_B_White bottle.
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.bottle.wine.brown_B_Brown_A) {
				// brown_B_Brown_A bottle, the second origin test.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the brown_B_Brown_A bottle.
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.bottle.wine.red_Dark_Brown_B) {
				// red_Dark_Brown_B bottle, the third origin test.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the red_Dark_Brown_B bottle.
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.bottle.wine.yellow_Black) {
				// yellow_Black bottle. yellow_Black and yellow_Black_White are different origin
				// ids despite the shared prefix; equality is exact, so neither block catches the
				// other.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the yellow_Black bottle.
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.rose.white);
				}
			} else if (Origin_Tile_Id == _Tile.id.drink.bottle.wine.yellow_Black_White) {
				// yellow_Black_White bottle, the last bottle origin listed.
				if (Handheld_Id == _Dressing._id.handheld.flower.single.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.single.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.yellow) {
					// step_2.yellow into the yellow_Black_White bottle.
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_2.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.white);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.red);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.green) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.green);
				} else if (Handheld_Id == _Dressing._id.handheld.flower.step_1.blue) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.blue);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.red) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.red);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.pink) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.pink);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.yellow) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.yellow);
				} else if (Handheld_Id == _Dressing._id.handheld.rose.white) {
					Set (ref Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.rose.white);
				}
			}

		} else if (mag.tile_Sprite._stage.Term_Trumpet_Stand (Origin_Tile_Id)) {
			// Stage category, the last in the chain. Three stand origins are listed: column,
			// ball_Yellow and rocket. Each compares Handheld_Id against seventeen trumpet ids.
			// Flowers, roses and umbrellas are not listed here, so they produce no change on a
			// stand.
			if (Origin_Tile_Id == _Tile.id.stage.trumpet.stand.column) {
				// Trumpet order: golden, silver, green_Light, blue_Light, red, orange_B, green_A,
				// blue_A, purple_B, pink_A, black, then six double-underscore ids (yellow__White,
				// yellow__Orange_B, yellow__Green_Light, blue_Light__Blue_A, pink_A__Red,
				// black__Red). All three stands repeat this order.
				if (Handheld_Id == _Dressing._id.handheld.trumpet.golden) {
					// Golden onto the column stand is read from stage.trumpet.stand._column,
					// without the hide segment. The other sixteen column targets, and all targets
					// of the other two stands, carry that segment.
					Set (ref Tile_Id, _Tile.id.stage.trumpet.stand._column.trumpet.golden);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.silver) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.silver);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_Light) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.green_Light);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.red) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.red);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.orange_B) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.orange_B);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_A) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.green_A);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_A) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_A);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.purple_B) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.purple_B);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.black) {
					// black and black__Red are distinct ids. The plain black is tested first, but
					// because equality is exact, the order does not decide between them.
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.black);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__White) {
					// First of the double-underscore trumpet ids, the twelfth test. Each maps to
					// the target with the same double-underscore name under the column stand.
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__White);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Orange_B) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Orange_B);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Green_Light) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.yellow__Green_Light);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light__Blue_A) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.blue_Light__Blue_A);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A__Red) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.pink_A__Red);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.black__Red) {
					// Last column pairing, the seventeenth test. Any other handheld leaves Tile_Id
					// unchanged.
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._column.trumpet.black__Red);
				}
			} else if (Origin_Tile_Id == _Tile.id.stage.trumpet.stand.ball_Yellow) {
				// ball_Yellow stand: seventeen trumpet pairings with targets under
				// stage.hide.trumpet.stand._ball_Yellow. Example: handheld trumpet.purple_B is the
				// ninth comparison and selects the target ending in _ball_Yellow.trumpet.purple_B.
				if (Handheld_Id == _Dressing._id.handheld.trumpet.golden) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.golden);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.silver) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.silver);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_Light) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.green_Light);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_Light);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.red) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.red);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.orange_B) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.orange_B);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_A) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.green_A);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_A) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_A);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.purple_B) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.purple_B);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.pink_A);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.black) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.black);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__White) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__White);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Orange_B) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__Orange_B);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Green_Light) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.yellow__Green_Light);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light__Blue_A) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.blue_Light__Blue_A);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A__Red) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.pink_A__Red);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.black__Red) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._ball_Yellow.trumpet.black__Red);
				}
			} else if (Origin_Tile_Id == _Tile.id.stage.trumpet.stand.rocket) {
				// Rocket stand, the final origin in the method. The chain ends here, so an origin
				// that passes no category predicate at all, or passes one but matches no listed
				// origin and handheld pair, returns with Tile_Id as the caller left it.
				if (Handheld_Id == _Dressing._id.handheld.trumpet.golden) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.golden);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.silver) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.silver);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_Light) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.green_Light);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_Light);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.red) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.red);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.orange_B) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.orange_B);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.green_A) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.green_A);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_A) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_A);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.purple_B) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.purple_B);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.pink_A);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.black) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.black);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__White) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__White);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Orange_B) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__Orange_B);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.yellow__Green_Light) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.yellow__Green_Light);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.blue_Light__Blue_A) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.blue_Light__Blue_A);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.pink_A__Red) {
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.pink_A__Red);
				} else if (Handheld_Id == _Dressing._id.handheld.trumpet.black__Red) {
					// Last pairing in the method, the seventeenth trumpet test for the rocket
					// stand.
					Set (ref Tile_Id, _Tile.id.stage.hide.trumpet.stand._rocket.trumpet.black__Red);
				}
			}
		}

	}

}
