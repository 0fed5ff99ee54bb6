/*
 * Translates a tile id into a handheld dressing id through one long if/else-if chain, and returns
 * that id, or 0 when no branch reaches a Set call. The outer chain first sorts the tile into a
 * category: flowers, roses, torches, drinks, brooms, closed and open umbrellas, watering cans,
 * whistles, bubble bottles, light sabers, laser guns and trumpets. It does so with predicates on
 * mag.tile_Sprite, or with _Tile.Term_Slot_Type_All for drinks. The inner chain then picks a
 * colour or variant, either by a predicate or by direct equality with _Tile.id constants. Many
 * tile variants collapse onto one dressing, so double flowers, feces-combined flowers, potted
 * flowers and garnished drinks all give the plain flower or rose handheld.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.Audio;

public partial class Converter__Dressing : MyBehaviour {
	/// <summary>
	/// Gives the handheld dressing id for Tile_Id. A result of 0 means no Set call was reached.
	/// That happens when the tile fits no category, and also when it fits a category but matches
	/// none of that category's colour or variant tests. Apart from the calls it makes, the method
	/// reads and writes only its local dressing_Id, so the answer depends on Tile_Id and on what
	/// the predicates report.
	/// </summary>
	public int Pick_Up__Tile_To_Handheld(int Tile_Id) {
		// Starts at 0 and is passed by ref to each Set call below, and the method returns whatever
		// it holds afterwards. Every leaf sits inside nested else-if chains, so at most one Set
		// call runs per invocation, and no later branch can overwrite an earlier choice.
		int dressing_Id=0;
		
		// The flower category accepts three families: plain flowers, flowers merged with feces,
		// and potted flowers from the garden predicates. This is the first outer test, so a tile
		// accepted here is never looked at by the rose, torch or drink branches. If none of the
		// fifteen colour groups below then matches, the method returns 0 without trying any later
		// category.
		if (mag.tile_Sprite._nature_Object.Term_Flower(Tile_Id) || mag.tile_Sprite._nature_Object.Term_Feces_Combine_Flower(Tile_Id) || mag.tile_Sprite._home_Garden.Term_Potting_Flower(Tile_Id)) {
			// Single yellow group. A single or double yellow flower, its feces-combined ids and
			// any tile the potting predicate accepts all lead to one single yellow handheld, so
			// the double form is not kept in the result. For example, a Tile_Id equal to
			// flower._double.yellow matches the second comparison, and the single yellow handheld
			// id is passed to Set.
			if (
				Tile_Id==_Tile.id.nature._object.flower.single.yellow ||
				Tile_Id==_Tile.id.nature._object.flower._double.yellow ||
				Tile_Id==_Tile.id.nature._object.feces._brown_B.flower.single.yellow ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.single.yellow ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.single.yellow ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Single_Yellow(Tile_Id)
			) {
				// The || chain above short-circuits, so Term_Potting_Flower_Single_Yellow on
				// mag.tile_Sprite._home_Garden is only called when none of the five direct id
				// comparisons matched.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.single.yellow);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.single.white ||
				Tile_Id==_Tile.id.nature._object.flower._double.white ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.single.white ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.single.white ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.single.white ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Single_White(Tile_Id)
			) {
				// White has the same shape as yellow: a single and a double plain id, three
				// hide.feces ids and one potting predicate. The groups are tried in order, so an
				// id listed in two groups would take the earlier one.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.single.white);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.single.red ||
				Tile_Id==_Tile.id.nature._object.flower._double.red ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.single.red ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.single.red ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.single.red ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Single_Red(Tile_Id)
			) {
				// Red single group. As with the other colours, the double red flower also lands on
				// the single red handheld, so a caller cannot tell from the result whether the
				// tile was single or double.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.single.red);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.single.green ||
				Tile_Id==_Tile.id.nature._object.flower._double.green ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.single.green ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.single.green ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.single.green ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Single_Green(Tile_Id)
			) {
				// Green single group. It is reached only after yellow, white and red have each
				// rejected Tile_Id through both their id comparisons and their potting predicate.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.single.green);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.single.blue ||
				Tile_Id==_Tile.id.nature._object.flower._double.blue ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.single.blue ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.single.blue ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.single.blue ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Single_Blue(Tile_Id)
			) {
				// Blue closes the five single groups. A flower-category tile that none of the ten
				// single tests (five colours, single and double) accepted goes on to the step_2
				// groups below.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.single.blue);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.step_2.yellow ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.yellow ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.yellow ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.step_2.yellow ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Step_2_Yellow(Tile_Id)
			) {
				// The step_2 groups list four ids instead of five, because there is no double form
				// at this stage: the plain flower, its three hide.feces forms and the potting
				// predicate. Each step has its own handheld id, so step_2 yellow gives a different
				// result from single yellow.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.yellow);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.step_2.white ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.white ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.white ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.step_2.white ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Step_2_White(Tile_Id)
			) {
				// White at step_2. It keeps the same order of colours as the single groups
				// (yellow, white, red, green, blue), so a change in one set of groups needs the
				// matching change in the others.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.white);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.step_2.red ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.red ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.red ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.step_2.red ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Step_2_Red(Tile_Id)
			) {
				// Red at step_2. A potted step_2 red tile reaches this branch through
				// Term_Potting_Flower_Step_2_Red only after the four direct comparisons have
				// failed.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.red);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.step_2.green ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.green ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.green ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.step_2.green ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Step_2_Green(Tile_Id)
			) {
				// Green at step_2. It maps to handheld.flower.step_2.green, which is also the
				// result the drink branches give for a green step_2 garnish.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.green);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.step_2.blue ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.step_2.blue ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.step_2.blue ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.step_2.blue ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Step_2_Blue(Tile_Id)
			) {
				// Blue at step_2, the last of the step_2 groups. Tiles not matched so far go on to
				// the step_1 groups.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.blue);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.step_1.yellow ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.yellow ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.yellow ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.step_1.yellow ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Step_1_Yellow(Tile_Id)
			) {
				// The step_1 groups repeat the step_2 pattern: four ids and a potting predicate
				// per colour, each giving its own step_1 handheld id.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.yellow);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.step_1.white ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.white ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.white ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.step_1.white ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Step_1_White(Tile_Id)
			) {
				// White at step_1. The handheld id kept here is step_1.white, the same one the
				// drink combinations give for a white step_1 flower.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.white);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.step_1.red ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.red ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.red ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.step_1.red ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Step_1_Red(Tile_Id)
			) {
				// Red at step_1. The order of tests means step_1 red is only considered after
				// every single and step_2 group has rejected the tile.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.red);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.step_1.green ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.green ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.green ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.step_1.green ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Step_1_Green(Tile_Id)
			) {
				// Green at step_1. It follows the same four-ids-plus-predicate rule as the other
				// step groups.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.green);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.flower.step_1.blue ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.flower.step_1.blue ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.flower.step_1.blue ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.flower.step_1.blue ||
				mag.tile_Sprite._home_Garden.Term_Potting_Flower_Step_1_Blue(Tile_Id)
			) {
				// Blue at step_1, the last flower group. If a flower-category tile gets past here
				// without a match, dressing_Id stays 0 and the method returns 0, since the outer
				// else-if has already been taken.
				Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.blue);
			}
		}
		
		else if (mag.tile_Sprite._nature_Object.Term_Rose(Tile_Id) || mag.tile_Sprite._nature_Object.Term_Feces_Combine_Rose(Tile_Id) || mag.tile_Sprite._home_Garden.Term_Potting_Rose(Tile_Id)) {
			// Roses are only tested after the flower category test fails. There are four colours,
			// and each lists the plain rose id, three hide.feces ids and a potting predicate. Each
			// colour maps to a single rose handheld whichever form was given.
			if (
				Tile_Id==_Tile.id.nature._object.rose.red ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.rose.red ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.rose.red ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.rose.red ||
				mag.tile_Sprite._home_Garden.Term_Potting_Rose_Red(Tile_Id)
			) {
				// Red rose. The comparisons short-circuit, so the potting predicate is only called
				// when the four direct ids all differ from Tile_Id.
				Set(ref dressing_Id, _Dressing._id.handheld.rose.red);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.rose.pink ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.rose.pink ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.rose.pink ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.rose.pink ||
				mag.tile_Sprite._home_Garden.Term_Potting_Rose_Pink(Tile_Id)
			) {
				// Pink rose. It uses the same layout as red, with pink ids and
				// Term_Potting_Rose_Pink.
				Set(ref dressing_Id, _Dressing._id.handheld.rose.pink);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.rose.yellow ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.rose.yellow ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.rose.yellow ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.rose.yellow ||
				mag.tile_Sprite._home_Garden.Term_Potting_Rose_Yellow(Tile_Id)
			) {
				// Yellow rose. It gives handheld.rose.yellow, the same id that the drink
				// combinations give for a yellow rose garnish.
				Set(ref dressing_Id, _Dressing._id.handheld.rose.yellow);
			}
			else if (
				Tile_Id==_Tile.id.nature._object.rose.white ||
				Tile_Id==_Tile.id.nature._object.hide.feces._brown_B.rose.white ||
				Tile_Id==_Tile.id.nature._object.hide.feces._pink_B.rose.white ||
				Tile_Id==_Tile.id.nature._object.hide.feces._green_A.rose.white ||
				mag.tile_Sprite._home_Garden.Term_Potting_Rose_White(Tile_Id)
			) {
				// White rose, the last rose group. A tile that passed the rose category test but
				// none of these four groups returns 0.
				Set(ref dressing_Id, _Dressing._id.handheld.rose.white);
			}
		}
		
		else if (mag.tile_Sprite._village.Term_Torch(Tile_Id)) {
			// Torch colours are decided only by predicates on mag.tile_Sprite._village, tried in
			// the order yellow, red, green, blue, purple. The first predicate that accepts Tile_Id
			// decides the colour, so if two predicates ever overlapped, the earlier one would win.
			if (mag.tile_Sprite._village.Term_Torch_Color_Yellow(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.torch.yellow);
			}
			else if (mag.tile_Sprite._village.Term_Torch_Color_Red(Tile_Id)) {
				// Red torch. It is reached only when the yellow predicate rejects the tile.
				Set(ref dressing_Id, _Dressing._id.handheld.torch.red);
			}
			else if (mag.tile_Sprite._village.Term_Torch_Color_Green(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.torch.green);
			}
			else if (mag.tile_Sprite._village.Term_Torch_Color_Blue(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.torch.blue);
			}
			else if (mag.tile_Sprite._village.Term_Torch_Color_Purple(Tile_Id)) {
				// Purple is the last torch test. A torch that none of the five colour predicates
				// accepts leaves the result at 0.
				Set(ref dressing_Id, _Dressing._id.handheld.torch.purple);
			}
		}
		
		else if (_Tile.Term_Slot_Type_All(Tile_Id, _Tile.slot_Type.drink)) {
			// The drink category is entered through _Tile.Term_Slot_Type_All with slot_Type.drink
			// rather than through a sprite predicate. Inside it, most container types have a plain
			// test followed by a _Combine test. Plain containers map to their own handheld id,
			// while combined ones map to the flower or rose they hold. A drink tile that matches
			// no container test returns 0.
			if (mag.tile_Sprite._drink.Term_Cup_Mug(Tile_Id)) {
				// A plain mug gives the white mug handheld, and no colour test is made.
				Set(ref dressing_Id, _Dressing._id.handheld.cup.mug.white);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine(Tile_Id)) {
				// A mug combined with a flower or rose gives the flower or rose handheld, not the
				// mug. It tries nineteen predicates (five single, five step_2, five step_1 and
				// four roses) in the same order as the flower and rose branches. For example, if
				// Term_Cup_Mug_Combine_Flower_Step_2_Red accepts the tile, then flower.step_2.red
				// is chosen.
				if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Single_Yellow(Tile_Id)) {
					// The result uses the same handheld ids as the flower branch, so the container
					// is not shown in the returned value.
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Rose_Red(Tile_Id)) {
				// A rose in a mug maps to the same handheld.rose.red id that a red rose tile
				// gives.
				Set(ref dressing_Id, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Rose_Pink(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Rose_White(Tile_Id)) {
					// White rose is the last mug test. A mug combination that none of the nineteen
					// predicates accepts leaves the result at 0.
					Set(ref dressing_Id, _Dressing._id.handheld.rose.white);
				}
			}
			
			else if (mag.tile_Sprite._drink.Term_Cup_Tea(Tile_Id)) {
				// A plain tea cup gives the white tea cup handheld. It is tested only after both
				// mug tests fail.
				Set(ref dressing_Id, _Dressing._id.handheld.cup.tea.white);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine(Tile_Id)) {
				// Tea cup combinations follow the mug pattern exactly: nineteen _drink predicates,
				// tried in the order single, step_2, step_1, rose, each giving the plain flower or
				// rose handheld.
				if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Single_White(Tile_Id)) {
					// White single flower in a tea cup. This is reached only after the yellow
					// predicate rejects the tile.
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					// The step_1 tea cup combinations come after all step_2 ones, keeping the same
					// order as the flower branch.
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Rose_Red(Tile_Id)) {
					// Tea cup roses are tested last, in the order red, pink, yellow, white.
					Set(ref dressing_Id, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Rose_Pink(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Rose_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.white);
				}
			}
			
			else if (mag.tile_Sprite._drink.Term_Cup_Eastern(Tile_Id)) {
				// A plain eastern cup gives one handheld id, cup.eastern, with no colour variant.
				Set(ref dressing_Id, _Dressing._id.handheld.cup.eastern);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Eastern_Combine(Tile_Id)) {
				// Unlike the mug and tea branches, eastern cup combinations are matched by direct
				// equality with _Tile.id.drink.hide.cup.eastern constants. Each supported
				// combination therefore appears here as its own id, and one not listed leaves the
				// result at 0. The results are the same nineteen flower and rose handheld ids.
				if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.single.yellow) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.single.white) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.white);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.single.red) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.red);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.single.green) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.green);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.single.blue) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.blue);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.step_2.yellow) {
					// Eastern cup step_2 yellow, matched by id equality like the rest of this
					// branch.
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.step_2.white) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.step_2.red) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.step_2.green) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.step_2.blue) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.blue);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.step_1.yellow) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.step_1.white) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.step_1.red) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.step_1.green) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.flower.step_1.blue) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.blue);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.rose.red) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.red);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.rose.pink) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.pink);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.rose.yellow) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.yellow);
				}
				else if (Tile_Id==_Tile.id.drink.hide.cup.eastern.rose.white) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.white);
				}
			}
			
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long(Tile_Id)) {
				// The long glass keeps its colour. Each of eight _Tile.id.drink.cup.glass_Long ids
				// maps to the handheld glass_Long id of the same name, tried in the order blue_A,
				// white, brown_B, red, orange_B, yellow, green_A, purple_B. A long glass whose id
				// is none of these eight leaves 0.
				if (Tile_Id==_Tile.id.drink.cup.glass_Long.blue_A) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Long.blue_A);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Long.white) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Long.white);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Long.brown_B) {
					// brown_B long glass. The handheld keeps the same colour suffix as the tile
					// id.
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Long.brown_B);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Long.red) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Long.red);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Long.orange_B) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Long.orange_B);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Long.yellow) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Long.yellow);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Long.green_A) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Long.green_A);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Long.purple_B) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Long.purple_B);
				}
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine(Tile_Id)) {
				// Long glass combinations drop the glass and give the garnish, using the same
				// nineteen predicate pattern and order as the mug and tea combinations.
				if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Rose_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Rose_Pink(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Rose_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.white);
				}
			}
			
			else if (mag.tile_Sprite._drink.Term_Cup_Beer(Tile_Id)) {
				// A plain beer cup gives one handheld id, cup.beer, with no colour test.
				Set(ref dressing_Id, _Dressing._id.handheld.cup.beer);
			}
			else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine(Tile_Id)) {
				// Beer combinations use the same nineteen predicates in the same order and give
				// flower or rose handheld ids.
				if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					// Step_1 beer combinations begin only after every single and step_2 predicate
					// has rejected the tile.
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Rose_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Rose_Pink(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Rose_White(Tile_Id)) {
					// White rose is the last beer test. An unmatched beer combination leaves 0.
					Set(ref dressing_Id, _Dressing._id.handheld.rose.white);
				}
				
			}
			
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine(Tile_Id)) {
				// The wine glass keeps its colour. Six ids (red_Dark, red, orange_B, yellow,
				// green_A, purple_B) each map to the handheld wine glass of the same name. There
				// is no white or blue entry, unlike the long glass list.
				if (Tile_Id==_Tile.id.drink.cup.glass_Wine.red_Dark) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Wine.red_Dark);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Wine.red) {
					// Red wine glass. It is tested after red_Dark, and the two are separate ids
					// with separate handheld results.
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Wine.red);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Wine.orange_B) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Wine.orange_B);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Wine.yellow) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Wine.yellow);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Wine.green_A) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Wine.green_A);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Wine.purple_B) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Wine.purple_B);
				}
			}
			
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine(Tile_Id)) {
				// Wine glass combinations give the flower or rose handheld, through the same
				// nineteen predicate order used for every other combined container in this branch.
				if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					// Wine glass step_1 yellow, the first of the step_1 tests in this container.
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Rose_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Rose_Pink(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Rose_White(Tile_Id)) {
					// White rose in a wine glass is the last wine glass test. Anything left over
					// returns 0.
					Set(ref dressing_Id, _Dressing._id.handheld.rose.white);
				}
			}
			
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice(Tile_Id)) {
				// The juice glass keeps its colour. It has five ids (red, orange_B, yellow,
				// green_A, purple_B), each mapping to the juice glass handheld of the same name.
				if (Tile_Id==_Tile.id.drink.cup.glass_Juice.red) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Juice.red);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Juice.orange_B) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Juice.orange_B);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Juice.yellow) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Juice.yellow);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Juice.green_A) {
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Juice.green_A);
				}
				else if (Tile_Id==_Tile.id.drink.cup.glass_Juice.purple_B) {
					// purple_B is the last juice glass id. A juice glass not listed leaves 0.
					Set(ref dressing_Id, _Dressing._id.handheld.cup.glass_Juice.purple_B);
				}
			}
			
			else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine(Tile_Id)) {
				// Juice glass combinations follow the shared nineteen predicate order and give the
				// plain flower or rose handheld.
				if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					// Juice glass step_1 yellow. It is tested only after all single and step_2
					// juice predicates have failed.
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Rose_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Rose_Pink(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Rose_White(Tile_Id)) {
					// Last juice combination test. An unmatched tile leaves the result at 0.
					Set(ref dressing_Id, _Dressing._id.handheld.rose.white);
				}
			}
			
			else if (mag.tile_Sprite._drink.Term_Carton_Rectangle_Milk(Tile_Id)) {
				// Cartons have no _Combine branch. A milk carton gives the rectangle milk
				// handheld.
				Set(ref dressing_Id, _Dressing._id.handheld.carton.rectangle.milk);
			}
			else if (mag.tile_Sprite._drink.Term_Carton_Rectangle_Lemon_Tea(Tile_Id)) {
				// A lemon tea carton gives its own rectangle handheld. It is tested only after the
				// milk predicate fails.
				Set(ref dressing_Id, _Dressing._id.handheld.carton.rectangle.lemon_Tea);
			}
			
			else if (mag.tile_Sprite._drink.Term_Bottle(Tile_Id)) {
				// Bottles are matched by direct equality with five wine bottle ids, each mapping
				// to the handheld bottle of the same name. A bottle accepted by Term_Bottle but
				// equal to none of these ids leaves 0.
				if (Tile_Id==_Tile.id.drink.bottle.wine.green_B_White) {
					Set(ref dressing_Id, _Dressing._id.handheld.bottle.wine.green_B_White);
				}
				else if (Tile_Id==_Tile.id.drink.bottle.wine.brown_B_Brown_A) {
					Set(ref dressing_Id, _Dressing._id.handheld.bottle.wine.brown_B_Brown_A);
				}
				else if (Tile_Id==_Tile.id.drink.bottle.wine.red_Dark_Brown_B) {
					Set(ref dressing_Id, _Dressing._id.handheld.bottle.wine.red_Dark_Brown_B);
				}
				else if (Tile_Id==_Tile.id.drink.bottle.wine.yellow_Black) {
					Set(ref dressing_Id, _Dressing._id.handheld.bottle.wine.yellow_Black);
				}
				else if (Tile_Id==_Tile.id.drink.bottle.wine.yellow_Black_White) {
					// yellow_Black_White is compared after yellow_Black, and the two are distinct
					// ids giving distinct handheld results.
					Set(ref dressing_Id, _Dressing._id.handheld.bottle.wine.yellow_Black_White);
				}
			}
			
			else if (mag.tile_Sprite._drink.Term_Bottle_Combine(Tile_Id)) {
				// Bottle combinations give the garnish rather than the bottle, using the same
				// nineteen predicates in the same order as the cup combinations.
				if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Single_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Single_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.white);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Single_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.red);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Single_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.green);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Single_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.single.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_2_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_2_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.white);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_2_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.red);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_2_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.green);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_2_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_2.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_1_Yellow(Tile_Id)) {
					// Bottle step_1 combinations are tried after all step_2 ones.
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_1_White(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.white);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_1_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.red);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_1_Green(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.green);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Flower_Step_1_Blue(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.flower.step_1.blue);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Rose_Red(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.red);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Rose_Pink(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.pink);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Rose_Yellow(Tile_Id)) {
					Set(ref dressing_Id, _Dressing._id.handheld.rose.yellow);
				}
				else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Rose_White(Tile_Id)) {
					// White rose in a bottle is the last drink test of all. A drink tile not
					// accepted by any container branch above returns 0.
					Set(ref dressing_Id, _Dressing._id.handheld.rose.white);
				}
			}
		}
		
		else if (mag.tile_Sprite._home_Kitchen.Term_Broom(Tile_Id)) {
			// A hard broom is tested first and gives the brown_B hard handheld whatever its
			// colour. Soft brooms are then told apart by four two-colour predicates, and the
			// _color brooms by nine single-colour predicates. The first predicate that accepts
			// Tile_Id decides.
			if (mag.tile_Sprite._home_Kitchen.Term_Broom_Hard(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.broom.hard.brown_B);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Soft_Brown_B_Brown_B(Tile_Id)) {
				// Soft broom, brown_B with brown_B. The two colour words in the predicate name
				// appear again as nested parts of the handheld id.
				Set(ref dressing_Id, _Dressing._id.handheld.broom.soft.brown_B.brown_B);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Soft_Brown_B_Red(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.broom.soft.brown_B.red);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Soft_Yellow_Brown_B(Tile_Id)) {
				// Soft yellow and brown_B broom. It is reached only after both brown_B soft
				// predicates reject the tile.
				Set(ref dressing_Id, _Dressing._id.handheld.broom.soft.yellow.brown_B);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Soft_Yellow_Black(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.broom.soft.yellow.black);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Red(Tile_Id)) {
				// The _color brooms start here and are tried in the order red, orange, yellow,
				// green, blue, purple, pink, black, white.
				Set(ref dressing_Id, _Dressing._id.handheld.broom._color.red);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Orange(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.broom._color.orange);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Yellow(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.broom._color.yellow);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Green(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.broom._color.green);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Blue(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.broom._color.blue);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Purple(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.broom._color.purple);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Pink(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.broom._color.pink);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_Black(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.broom._color.black);
			}
			else if (mag.tile_Sprite._home_Kitchen.Term_Broom_Color_White(Tile_Id)) {
				// White is the last broom test. A broom no predicate accepts leaves the result at
				// 0.
				Set(ref dressing_Id, _Dressing._id.handheld.broom._color.white);
			}
		}
		
		else if (mag.tile_Sprite._home_Entrance.Term_Umberlla_Close(Tile_Id) || mag.tile_Sprite._home_Entrance.Term_Umberlla_Rack_Combine(Tile_Id)) {
			// Closed umbrellas and umbrellas combined with the rack both come here, and both give
			// the closed handheld. The fifteen colour predicates have no Term_ prefix and are
			// shared with the open branch below, so a single predicate decides the colour in both
			// states.
			if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Red(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.red);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Orange_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.orange_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Orange_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.orange_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Yellow(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.yellow);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Green_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.green_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Green_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.green_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Greenblue(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.greenblue);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Blue_A(Tile_Id)) {
				// blue_A closed umbrella. It is tested after greenblue, so greenblue is settled
				// before either blue variant is tried.
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.blue_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Blue_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.blue_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Purple_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.purple_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Pink_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.pink_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Brown_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.brown_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Brown_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.brown_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Black(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.black);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_White(Tile_Id)) {
				// White is the last closed umbrella colour. An unmatched closed or rack umbrella
				// returns 0.
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.close.white);
			}
		}
		else if (mag.tile_Sprite._home_Entrance.Term_Umberlla_Open(Tile_Id)) {
			// Open umbrellas are tested only after the closed and rack tests fail, so a tile
			// accepted by both would get the closed handheld. The colour order matches the closed
			// branch: red, orange_A, orange_B, yellow, green_A, green_B, greenblue, blue_A,
			// blue_B, purple_B, pink_A, brown_A, brown_B, black, white.
			if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Red(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.red);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Orange_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.orange_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Orange_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.orange_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Yellow(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.yellow);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Green_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.green_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Green_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.green_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Greenblue(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.greenblue);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Blue_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.blue_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Blue_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.blue_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Purple_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.purple_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Pink_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.pink_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Brown_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.brown_A);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Brown_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.brown_B);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_Black(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.black);
			}
			else if (mag.tile_Sprite._home_Entrance.Umberlla_Color_White(Tile_Id)) {
				// White open umbrella, the last open test. An unmatched open umbrella leaves 0.
				Set(ref dressing_Id, _Dressing._id.handheld.umberlla.open.white);
			}
		}
		
		else if (mag.tile_Sprite._home_Garden.Term_Watering_Can(Tile_Id)) {
			// Each watering can colour matches two ids, the right-facing can and the hide.left
			// can, and both give one handheld id that carries no direction. For example, a Tile_Id
			// equal to hide.watering_Can.yellow.left that equals none of the red or orange_A ids
			// matches the yellow pair and yields watering_Can.yellow.
			if (
				Tile_Id==_Tile.id.home.garden.watering_Can.red.right ||
				Tile_Id==_Tile.id.home.garden.hide.watering_Can.red.left
			) {
				Set(ref dressing_Id, _Dressing._id.handheld.watering_Can.red);
			}
			else if (
				Tile_Id==_Tile.id.home.garden.watering_Can.orange_A.right ||
				Tile_Id==_Tile.id.home.garden.hide.watering_Can.orange_A.left
			) {
				Set(ref dressing_Id, _Dressing._id.handheld.watering_Can.orange_A);
			}
			else if (
				Tile_Id==_Tile.id.home.garden.watering_Can.yellow.right ||
				Tile_Id==_Tile.id.home.garden.hide.watering_Can.yellow.left
			) {
				// Yellow can, reached from either the right id or the hide.left id.
				Set(ref dressing_Id, _Dressing._id.handheld.watering_Can.yellow);
			}
			else if (
				Tile_Id==_Tile.id.home.garden.watering_Can.green_A.right ||
				Tile_Id==_Tile.id.home.garden.hide.watering_Can.green_A.left
			) {
				Set(ref dressing_Id, _Dressing._id.handheld.watering_Can.green_A);
			}
			else if (
				Tile_Id==_Tile.id.home.garden.watering_Can.blue_A.right ||
				Tile_Id==_Tile.id.home.garden.hide.watering_Can.blue_A.left
			) {
				Set(ref dressing_Id, _Dressing._id.handheld.watering_Can.blue_A);
			}
			else if (
				Tile_Id==_Tile.id.home.garden.watering_Can.purple_B.right ||
				Tile_Id==_Tile.id.home.garden.hide.watering_Can.purple_B.left
			) {
				Set(ref dressing_Id, _Dressing._id.handheld.watering_Can.purple_B);
			}
			else if (
				Tile_Id==_Tile.id.home.garden.watering_Can.pink_A.right ||
				Tile_Id==_Tile.id.home.garden.hide.watering_Can.pink_A.left
			) {
				// pink_A is the last of the seven can colours. A can with an id outside these
				// pairs leaves 0.
				Set(ref dressing_Id, _Dressing._id.handheld.watering_Can.pink_A);
			}
		}
		
		else if (mag.tile_Sprite._shop_Toy.Term__Whistle(Tile_Id)) {
			// Whistle colours are decided by twelve _shop_Toy predicates tried in order. A and B
			// variants of orange, green and blue give separate handheld ids, while purple and pink
			// have one variant each.
			if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Grey(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.whistle.grey);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Red(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.whistle.red);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Orange_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.whistle.orange_A);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Orange_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.whistle.orange_B);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Yellow(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.whistle.yellow);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Green_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.whistle.green_A);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Green_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.whistle.green_B);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Blue_A(Tile_Id)) {
				// blue_A whistle. It is tested before blue_B, so blue_A wins if both predicates
				// accepted a tile.
				Set(ref dressing_Id, _Dressing._id.handheld.whistle.blue_A);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Blue_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.whistle.blue_B);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Purple(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.whistle.purple);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Pink(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.whistle.pink);
			}
			else if (mag.tile_Sprite._shop_Toy.Term__Whistle__Color__Black(Tile_Id)) {
				// Black is the last whistle test. A whistle no predicate accepts leaves 0.
				Set(ref dressing_Id, _Dressing._id.handheld.whistle.black);
			}
		}
		
		else if (mag.tile_Sprite._shop_Toy.Term_Bottle_Bubble(Tile_Id)) {
			// Bubble bottles are matched by direct equality. The _color bottle is compared first
			// and has its own handheld id, apart from the five single colours.
			if (Tile_Id==_Tile.id.shop.toy.bottle_Bubble._color) {
				Set(ref dressing_Id, _Dressing._id.handheld.bottle_Bubble._color);
			}
			else if (Tile_Id==_Tile.id.shop.toy.bottle_Bubble.yellow) {
				Set(ref dressing_Id, _Dressing._id.handheld.bottle_Bubble.yellow);
			}
			else if (Tile_Id==_Tile.id.shop.toy.bottle_Bubble.green) {
				Set(ref dressing_Id, _Dressing._id.handheld.bottle_Bubble.green);
			}
			else if (Tile_Id==_Tile.id.shop.toy.bottle_Bubble.blue) {
				Set(ref dressing_Id, _Dressing._id.handheld.bottle_Bubble.blue);
			}
			else if (Tile_Id==_Tile.id.shop.toy.bottle_Bubble.pink) {
				Set(ref dressing_Id, _Dressing._id.handheld.bottle_Bubble.pink);
			}
			else if (Tile_Id==_Tile.id.shop.toy.bottle_Bubble.white) {
				// White bubble bottle. A bubble bottle id not among these six leaves 0.
				Set(ref dressing_Id, _Dressing._id.handheld.bottle_Bubble.white);
			}
		}
		
		else if (mag.tile_Sprite._shop_Toy.Term_Light_Saber(Tile_Id)) {
			// Light sabers are matched by equality with seven _Tile.id.shop.toy.light_Saber ids,
			// each giving the light saber handheld of the same colour name.
			if (Tile_Id==_Tile.id.shop.toy.light_Saber.red) {
				Set(ref dressing_Id, _Dressing._id.handheld.light_Saber.red);
			}
			else if (Tile_Id==_Tile.id.shop.toy.light_Saber.yellow) {
				Set(ref dressing_Id, _Dressing._id.handheld.light_Saber.yellow);
			}
			else if (Tile_Id==_Tile.id.shop.toy.light_Saber.green) {
				Set(ref dressing_Id, _Dressing._id.handheld.light_Saber.green);
			}
			else if (Tile_Id==_Tile.id.shop.toy.light_Saber.blue) {
				Set(ref dressing_Id, _Dressing._id.handheld.light_Saber.blue);
			}
			else if (Tile_Id==_Tile.id.shop.toy.light_Saber.purple) {
				Set(ref dressing_Id, _Dressing._id.handheld.light_Saber.purple);
			}
			else if (Tile_Id==_Tile.id.shop.toy.light_Saber.pink) {
				Set(ref dressing_Id, _Dressing._id.handheld.light_Saber.pink);
			}
			else if (Tile_Id==_Tile.id.shop.toy.light_Saber.white) {
				// White is the last light saber id. Any other light saber tile leaves 0.
				Set(ref dressing_Id, _Dressing._id.handheld.light_Saber.white);
			}
		}
		
		else if (mag.tile_Sprite._shop_Toy.Term_Laser_Gun(Tile_Id)) {
			// Laser guns follow the light saber layout: seven ids in the order red, yellow, green,
			// blue, purple, pink, white, each mapping to the handheld of the same name.
			if (Tile_Id==_Tile.id.shop.toy.laser_Gun.red) {
				Set(ref dressing_Id, _Dressing._id.handheld.laser_Gun.red);
			}
			else if (Tile_Id==_Tile.id.shop.toy.laser_Gun.yellow) {
				Set(ref dressing_Id, _Dressing._id.handheld.laser_Gun.yellow);
			}
			else if (Tile_Id==_Tile.id.shop.toy.laser_Gun.green) {
				Set(ref dressing_Id, _Dressing._id.handheld.laser_Gun.green);
			}
			else if (Tile_Id==_Tile.id.shop.toy.laser_Gun.blue) {
				Set(ref dressing_Id, _Dressing._id.handheld.laser_Gun.blue);
			}
			else if (Tile_Id==_Tile.id.shop.toy.laser_Gun.purple) {
				Set(ref dressing_Id, _Dressing._id.handheld.laser_Gun.purple);
			}
			else if (Tile_Id==_Tile.id.shop.toy.laser_Gun.pink) {
				Set(ref dressing_Id, _Dressing._id.handheld.laser_Gun.pink);
			}
			else if (Tile_Id==_Tile.id.shop.toy.laser_Gun.white) {
				// White laser gun, the last laser gun test.
				Set(ref dressing_Id, _Dressing._id.handheld.laser_Gun.white);
			}
		}

		else if (mag.tile_Sprite._stage.Term_Trumpet(Tile_Id) || mag.tile_Sprite._stage.Term_Trumpet_Stand_Joint(Tile_Id)) {
			// A trumpet joined to its stand is treated like a loose trumpet and gives the same
			// handheld. Eleven single-colour predicates are tried before six two-tone ones, so if
			// a single-colour predicate also accepted a two-tone tile, the single colour would
			// win.
			if (mag.tile_Sprite._stage.Term_Trumpet_Color__Golden(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.golden);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Silver(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.silver);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Green_Light(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.green_Light);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Blue_Light(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.blue_Light);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Red(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.red);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Orange_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.orange_B);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Green_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.green_A);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Blue_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.blue_A);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Purple_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.purple_B);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Pink_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.pink_A);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Black(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.black);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Yellow__White(Tile_Id)) {
				// The two-tone trumpets start here. Their handheld ids pair two colours with a
				// double underscore, the same way as the predicate names.
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.yellow__White);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Yellow__Orange_B(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.yellow__Orange_B);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Yellow__Green_Light(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.yellow__Green_Light);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Blue_Light__Blue_A(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.blue_Light__Blue_A);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Pink_A__Red(Tile_Id)) {
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.pink_A__Red);
			}
			else if (mag.tile_Sprite._stage.Term_Trumpet_Color__Black__Red(Tile_Id)) {
				// black__Red is the last trumpet test and the last leaf in the method. A trumpet
				// no predicate accepts leaves the result at 0.
				Set(ref dressing_Id, _Dressing._id.handheld.trumpet.black__Red);
			}
		}
		
		// Returns 0 when no Set call ran; otherwise it returns the value left by the one Set call
		// reached.
		return dressing_Id;
	}
}
