/*
 * Maps one tile id to the id of the next stage in its sequence and returns it, or -1 when the id
 * belongs to no known sequence. Watering__Change asks predicates on mag.tile_Sprite which family
 * the id is in (fire, ground flower, campfire, torch, potted flower, cup, glass or bottle flower),
 * then compares it against the constants in _Tile.id to pick the successor. Fire and campfire ids
 * shrink from large to middle to small, then end as empty or as the wood campfire, and flower ids
 * go from step_1 to step_2 to single. Only one stage is advanced per call, so a caller that wants
 * several steps must feed each result back in. Nothing is stored between calls: the result depends
 * only on the argument and on the predicates and constants it reads.
 */
using UnityEngine;


/*
    <Summary>
        The converter behaviour to change the tiles id.
    </Summary>

*/
public partial class Converter__Tile : MyBehaviour {

    #region ID Converter

    /// <summary>
    /// Works as one long else-if chain of family predicates followed by equality tests on specific
    /// ids. Only the first family predicate that returns true is ever looked at, so an id that two
    /// families both accepted would be handled by whichever family comes first in this method.
    /// Inside a family, the first matching comparison picks the successor and the rest are skipped.
    /// The method reads shared data only through mag.tile_Sprite and _Tile.id, and it writes only
    /// its own local, so calling it any number of times does not change any state shown here.
    /// Example: a red large fire id returns the red middle fire id.
    /// </summary>
    public int Watering__Change (int Tile_Id) {
        
        // Starts at -1 and is changed only when a branch passes it by reference to Set together
        // with a target id. Because no other statement touches it, an id that fails every family
        // predicate, or passes a family predicate but equals none of that family's listed
        // constants, comes back as -1. Callers therefore have to treat -1 as "no next stage"
        // rather than as a tile id, and any new branch that forgets to call Set will silently
        // produce -1 for its ids.
        int _Tile_Id = -1;

        #region _nature.element

        // Fire ids are checked before every other family, so if Term__Fire accepted an id that
        // another family predicate also accepted, the fire rules would win and the later family
        // would never be consulted. Within this block the ten explicit large and middle ids are
        // compared first, and only if none of them match is the small-fire predicate asked. An id
        // accepted by Term__Fire that is neither one of the ten constants nor accepted by
        // Term__Fire__Small falls out of this block untouched and the method returns -1.
        if (mag.tile_Sprite._nature_Element.Term__Fire (Tile_Id)) {

            // The five large fires are tested first and each one moves to the middle fire of the
            // same colour name. Trace: with Tile_Id equal to the orange large constant this
            // comparison is true, Set is called with the orange middle constant, every remaining
            // else-if in the whole method is skipped, and the orange middle id is returned. A
            // second call with that returned id would then reach the orange middle test further
            // down and step it to orange small.
            if (Tile_Id ==_Tile.id.nature.element.fire.orange.large) {
                Set (ref _Tile_Id, _Tile.id.nature.element.fire.orange.middle);

            } else if (Tile_Id ==_Tile.id.nature.element.fire.red.large) {
                Set (ref _Tile_Id, _Tile.id.nature.element.fire.red.middle);

            } else if (Tile_Id ==_Tile.id.nature.element.fire.green.large) {
                Set (ref _Tile_Id, _Tile.id.nature.element.fire.green.middle);

            } else if (Tile_Id ==_Tile.id.nature.element.fire.blue.large) {
                Set (ref _Tile_Id, _Tile.id.nature.element.fire.blue.middle);
                
            } else if (Tile_Id ==_Tile.id.nature.element.fire.purple.large) {
                Set (ref _Tile_Id, _Tile.id.nature.element.fire.purple.middle);
                
            } else if (Tile_Id ==_Tile.id.nature.element.fire.orange.middle) {
                // The middle fires follow the large ones and each moves to the small fire of the
                // same colour. Because these are exact equality tests they do not depend on the
                // order relative to the large tests, as long as the constants are distinct; if a
                // large and a middle constant ever shared a value, the large branch above would
                // win and the middle rule would be unreachable for that value. Example: purple
                // middle goes to purple small.
                Set (ref _Tile_Id, _Tile.id.nature.element.fire.orange.small);

            } else if (Tile_Id ==_Tile.id.nature.element.fire.red.middle) {
                Set (ref _Tile_Id, _Tile.id.nature.element.fire.red.small);

            } else if (Tile_Id ==_Tile.id.nature.element.fire.green.middle) {
                Set (ref _Tile_Id, _Tile.id.nature.element.fire.green.small);

            } else if (Tile_Id ==_Tile.id.nature.element.fire.blue.middle) {
                Set (ref _Tile_Id, _Tile.id.nature.element.fire.blue.small);
                
            } else if (Tile_Id ==_Tile.id.nature.element.fire.purple.middle) {
                Set (ref _Tile_Id, _Tile.id.nature.element.fire.purple.small);

            } else if (mag.tile_Sprite._nature_Element.Term__Fire__Small (Tile_Id)) {
                // A small fire ends its sequence as the empty tile id rather than a smaller fire.
                // Full trace for one colour: blue large gives blue middle on the first call, blue
                // small on the second, and the empty id on the third. What a fourth call does with
                // the empty id depends on whether any family predicate in this method accepts it;
                // if none does, the result is -1.
                Set (ref _Tile_Id, _Tile.id.empty);
            }
        }

        #endregion
    
    

        #region _nature._object

        else if (mag.tile_Sprite._nature_Object.Term_Flower (Tile_Id)) {

            // Ground flowers have two growth steps before the final single stage. This family is
            // only reached when Term__Fire rejected the id. Every step_1 colour here goes to the
            // step_2 id of the same colour, and every step_2 colour goes to the single id of the
            // same colour. Any id accepted by Term_Flower that is none of these ten constants, for
            // example a single-stage id if the predicate accepts those, leaves _Tile_Id at -1.
            if (Tile_Id ==_Tile.id.nature._object.flower.step_1.yellow) {
                Set (ref _Tile_Id, _Tile.id.nature._object.flower.step_2.yellow);

            } else if (Tile_Id ==_Tile.id.nature._object.flower.step_1.red) {
                Set (ref _Tile_Id, _Tile.id.nature._object.flower.step_2.red);
                
            } else if (Tile_Id ==_Tile.id.nature._object.flower.step_1.green) {
                Set (ref _Tile_Id, _Tile.id.nature._object.flower.step_2.green);

            } else if (Tile_Id ==_Tile.id.nature._object.flower.step_1.blue) {
                Set (ref _Tile_Id, _Tile.id.nature._object.flower.step_2.blue);

            } else if (Tile_Id ==_Tile.id.nature._object.flower.step_1.white) {
                Set (ref _Tile_Id, _Tile.id.nature._object.flower.step_2.white);
            

            } else if (Tile_Id ==_Tile.id.nature._object.flower.step_2.yellow) {
                // Second half of the ground flower chain: step_2 ids move to the single id with
                // the same colour name. Trace: a yellow step_1 flower becomes yellow step_2 on one
                // call and yellow single on the next. The step_1 tests above and these step_2
                // tests are independent equality checks, so a call never advances a flower by more
                // than one stage even though both lists sit in the same chain.
                Set (ref _Tile_Id, _Tile.id.nature._object.flower.single.yellow);

            } else if (Tile_Id ==_Tile.id.nature._object.flower.step_2.red) {
                Set (ref _Tile_Id, _Tile.id.nature._object.flower.single.red);
                
            } else if (Tile_Id ==_Tile.id.nature._object.flower.step_2.green) {
                Set (ref _Tile_Id, _Tile.id.nature._object.flower.single.green);

            } else if (Tile_Id ==_Tile.id.nature._object.flower.step_2.blue) {
                Set (ref _Tile_Id, _Tile.id.nature._object.flower.single.blue);

            } else if (Tile_Id ==_Tile.id.nature._object.flower.step_2.white) {
                Set (ref _Tile_Id, _Tile.id.nature._object.flower.single.white);
            }
        }

        #endregion


        
        #region _village.campfire

        else if (mag.tile_Sprite._village.Term_Campfire (Tile_Id)) {

            // Campfires mirror the fire family: five colours, each shrinking from large to middle
            // to small. The colour set is not identical to the fire block, since this one starts
            // with yellow where the fire block starts with orange. Because the family predicate is
            // checked after fire and flowers, a campfire id only arrives here if Term__Fire and
            // Term_Flower both rejected it.
            if (Tile_Id ==_Tile.id.village.campfire.yellow.large) {
                Set (ref _Tile_Id, _Tile.id.village.campfire.yellow.middle);

            } else if (Tile_Id ==_Tile.id.village.campfire.red.large) {
                Set (ref _Tile_Id, _Tile.id.village.campfire.red.middle);

            } else if (Tile_Id ==_Tile.id.village.campfire.green.large) {
                Set (ref _Tile_Id, _Tile.id.village.campfire.green.middle);

            } else if (Tile_Id ==_Tile.id.village.campfire.blue.large) {
                Set (ref _Tile_Id, _Tile.id.village.campfire.blue.middle);
                
            } else if (Tile_Id ==_Tile.id.village.campfire.purple.large) {
                Set (ref _Tile_Id, _Tile.id.village.campfire.purple.middle);
                
            } else if (Tile_Id ==_Tile.id.village.campfire.yellow.middle) {
                // Middle campfires move to the small campfire of the same colour. Example: green
                // large becomes green middle on one call and green small on the next. As in the
                // fire block, equality tests on distinct constants make the order among these ten
                // lines irrelevant to the result.
                Set (ref _Tile_Id, _Tile.id.village.campfire.yellow.small);

            } else if (Tile_Id ==_Tile.id.village.campfire.red.middle) {
                Set (ref _Tile_Id, _Tile.id.village.campfire.red.small);

            } else if (Tile_Id ==_Tile.id.village.campfire.green.middle) {
                Set (ref _Tile_Id, _Tile.id.village.campfire.green.small);

            } else if (Tile_Id ==_Tile.id.village.campfire.blue.middle) {
                Set (ref _Tile_Id, _Tile.id.village.campfire.blue.small);
                
            } else if (Tile_Id ==_Tile.id.village.campfire.purple.middle) {
                Set (ref _Tile_Id, _Tile.id.village.campfire.purple.small);

            } else if (mag.tile_Sprite._village.Term_Campfire_Small (Tile_Id)) {
                // The end of every campfire chain is one shared wood campfire id rather than an
                // empty tile. Trace: red large, then red middle, then red small, then the wood id,
                // taking three calls. Because the target ignores colour, the colour information is
                // lost at this step and cannot be recovered from the returned id.
                Set (ref _Tile_Id, _Tile.id.village.campfire.wood);
            }
        }

        #endregion


        #region _village.torch

        else if (mag.tile_Sprite._village.Term_Torch (Tile_Id)) {

            // Torches are sorted only by which way they face, not by colour or by any size stage,
            // so every torch id the three facing predicates recognise collapses straight to a wood
            // torch in one call. The facing predicates are checked in the order front, left,
            // right; if one id satisfied two of them the earlier one would decide. A torch id that
            // passes Term_Torch but none of the three facing tests returns -1.
            if (mag.tile_Sprite._village.Term_Torch_Front (Tile_Id)) {
                // Front-facing torch ids, whatever variant they are, all become the single front
                // wood torch id.
                Set (ref _Tile_Id, _Tile.id.village.torch.wood.front);
            
            } else if (mag.tile_Sprite._village.Term_Torch_Left (Tile_Id)) {
                // Left-facing torch ids are replaced by the constant named on the next line,
                // whatever variant they started as.
                Set (ref _Tile_Id, _Tile.id.village.hide.torch.wood.left);
            
            } else if (mag.tile_Sprite._village.Term_Torch_Right (Tile_Id)) {
                // Right-facing torch ids all become the right wood torch id. This is the last
                // branch of the torch block, so a torch id rejected by all three facing predicates
                // leaves the method with -1.
                Set (ref _Tile_Id, _Tile.id.village.torch.wood.right);
            }
        }

        #endregion


        
        #region _home.garden

        else if (mag.tile_Sprite._home_Garden.Term_Potting (Tile_Id)) {
            
            // orange_A
            if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Orange_A (Tile_Id)) {

                // Potted flowers are sorted in two levels: first the pot is identified by a
                // pot-colour predicate, then the flower colour and stage by exact comparison
                // against constants under that pot. Each of the eight pot blocks has the same
                // shape: five step_1 colours going to step_2 and five step_2 colours going to
                // single, keeping the flower colour. Trace for this pot: a yellow step_1 flower in
                // the orange_A pot becomes yellow step_2 in the same pot.
                if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_A.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_A.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_A.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_A.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.blue);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_A.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.step_2.white);
                
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_A.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.potting._orange_A.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_A.flower.step_2.white) {
                    // Among the step_2 checks, the white flower is tested second here, while the
                    // step_1 list tests it last. Since each test is an exact equality on a
                    // different constant, this ordering does not change which branch matches; it
                    // only matters if two constants were ever given the same value, in which case
                    // the earlier test would win.
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.single.white);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_A.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_A.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.single.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_A.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_A.flower.single.blue);
                }
            }

            // red
            else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Red (Tile_Id)) {

                // Red pot block, reached only if the orange_A pot predicate returned false for
                // this id. Same two-stage rule: a green step_1 flower becomes green step_2, and a
                // green step_2 flower becomes green single, all within the red pot's constants. An
                // id accepted as a red pot but matching none of its ten constants leaves _Tile_Id
                // at -1.
                if (Tile_Id ==_Tile.id.home.garden.hide.potting._red.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._red.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._red.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._red.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_2.blue);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._red.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.step_2.white);
                
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._red.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._red.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.single.white);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._red.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._red.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.single.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._red.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._red.flower.single.blue);
                }
            }

            // orange_B
            else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Orange_B (Tile_Id)) {

                // orange_B pot block. It is a separate predicate and a separate constant set from
                // orange_A, so ids from the two orange pots never mix: a blue step_2 flower in
                // orange_B becomes the orange_B blue single id, not the orange_A one. Pot
                // predicates are tried in the order orange_A, red, orange_B, green_A, blue_A,
                // purple_B, pink_A, white, and the first one that accepts the id decides the
                // block.
                if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_B.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_B.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_B.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_B.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.blue);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_B.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.step_2.white);
                
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_B.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_B.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.single.white);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_B.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_B.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.single.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._orange_B.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._orange_B.flower.single.blue);
                }
            }

            // green_A
            else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Green_A (Tile_Id)) {

                // green_A pot block. Trace: a red step_1 flower in this pot goes to red step_2 on
                // the first call and to red single on the second; a further call with the single
                // id matches none of the ten comparisons here, so it returns -1 if the green_A
                // predicate still accepts it.
                if (Tile_Id ==_Tile.id.home.garden.hide.potting._green_A.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._green_A.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._green_A.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._green_A.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_2.blue);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._green_A.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.step_2.white);
                
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._green_A.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._green_A.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.single.white);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._green_A.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._green_A.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.single.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._green_A.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._green_A.flower.single.blue);
                }
            }

            // blue_A
            else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Blue_A (Tile_Id)) {

                // blue_A pot block, with the same ten comparisons as the other pots. Nothing in
                // the flower mapping depends on the pot colour except which constant set is used,
                // so adding a new flower colour means adding two comparisons to every pot block,
                // one for step_1 and one for step_2.
                if (Tile_Id ==_Tile.id.home.garden.hide.potting._blue_A.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._blue_A.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._blue_A.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._blue_A.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.blue);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._blue_A.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.step_2.white);
                
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._blue_A.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._blue_A.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.single.white);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._blue_A.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._blue_A.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.single.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._blue_A.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._blue_A.flower.single.blue);
                }
            }

            // purple_B
            else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Purple_B (Tile_Id)) {

                // purple_B pot block. Example: a white step_1 flower in this pot becomes white
                // step_2, and the following call turns that into white single. If purple_B and an
                // earlier pot predicate both accepted one id, the earlier pot's block would be the
                // one consulted, and this block would never see it.
                if (Tile_Id ==_Tile.id.home.garden.hide.potting._purple_B.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._purple_B.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._purple_B.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._purple_B.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.blue);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._purple_B.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.step_2.white);
                
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._purple_B.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._purple_B.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.single.white);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._purple_B.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.single.red);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._purple_B.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.single.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._purple_B.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._purple_B.flower.single.blue);
                }
            }

            // pink_A
            else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Pink_A (Tile_Id)) {

                // pink_A pot block, the seventh of the eight pot checks. As in the other blocks,
                // the step_1 comparisons come before the step_2 ones, but because each step is an
                // exact match a step_1 flower can never skip straight to single in one call.
                if (Tile_Id ==_Tile.id.home.garden.hide.potting._pink_A.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._pink_A.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._pink_A.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._pink_A.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.blue);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._pink_A.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.step_2.white);
                
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._pink_A.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._pink_A.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.single.white);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._pink_A.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._pink_A.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.single.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._pink_A.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._pink_A.flower.single.blue);
                }
            }

            // white
            else if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_White (Tile_Id)) {

                // White pot block, the last pot tried. An id accepted by Term_Potting but rejected
                // by all eight pot predicates, or accepted by a pot predicate but matching none of
                // its constants, falls through the whole potting block and the method returns -1.
                // Example: a blue step_1 flower in the white pot becomes blue step_2.
                if (Tile_Id ==_Tile.id.home.garden.hide.potting._white.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._white.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._white.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._white.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_2.blue);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._white.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.step_2.white);
                
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._white.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._white.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.single.white);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._white.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._white.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.single.green);

                } else if (Tile_Id ==_Tile.id.home.garden.hide.potting._white.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.home.garden.hide.potting._white.flower.single.blue);
                }
            }
        }

        #endregion


        
        #region _drink.cup

        // white.combine.right ~ left
        else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine (Tile_Id)) {

            // white.combine.right
            if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Right (Tile_Id)) {

                // Drink containers start here with the white mug family, which has separate right
                // and left variants that each carry flowers. The right and left predicates are
                // checked in that order under the shared mug test. Within the right variant, each
                // step_1 colour goes to step_2 of the same colour and each step_2 colour goes to
                // single, using only the right variant's constants.
                if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._right.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._right.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._right.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._right.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.blue);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._right.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.step_2.white);
                
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._right.flower.step_2.yellow) {
                    // step_2 flowers in the right-hand mug become the single flower of the same
                    // colour. Trace: a red step_1 flower in this mug becomes red step_2 on one
                    // call and red single on the next, and the returned ids stay within the right
                    // variant.
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._right.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._right.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._right.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.single.blue);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._right.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._right.flower.single.white);
                }

            // white.combine.left
            } else if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Left (Tile_Id)) {

                // Left-hand mug variant, reached only when the right-hand predicate returned
                // false. Its ten comparisons mirror the right-hand list with the left constants,
                // so the facing never changes while the flower grows: a green step_2 flower on the
                // left stays on the left as green single. An id accepted by the combined mug
                // predicate but by neither side predicate returns -1.
                if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._left.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._left.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._left.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._left.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.blue);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._left.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.step_2.white);
                
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._left.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._left.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._left.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._left.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.single.blue);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.mug.white._left.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.mug.white._left.flower.single.white);
                }
            }
        }



        // tea.white.combine.right ~ left
        else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine (Tile_Id)) {

            // tea.white.combine.right
            if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Right (Tile_Id)) {

                // White tea cup family, split into right and left just like the mug. This block is
                // reached only after the mug predicate rejected the id, so the mug rules take
                // priority if both predicates ever accepted the same id. Example: a yellow step_1
                // flower in the right tea cup becomes yellow step_2.
                if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._right.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._right.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._right.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._right.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.blue);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._right.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.step_2.white);
                
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._right.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._right.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._right.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._right.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.single.blue);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._right.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._right.flower.single.white);
                }

            // tea.white.combine.left
            } else if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Left (Tile_Id)) {

                // Left tea cup variant. As with the mug, each result stays in the same facing and
                // colour: a blue step_1 flower becomes blue step_2 on the left side, then blue
                // single on the next call.
                if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._left.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._left.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._left.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._left.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.blue);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._left.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.step_2.white);
                
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._left.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._left.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._left.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._left.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.single.blue);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.tea.white._left.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.tea.white._left.flower.single.white);
                }
            }
        }



        // eastern.combine
        else if (mag.tile_Sprite._drink.Term_Cup_Eastern_Combine (Tile_Id)) {

            // The eastern cup has no sub-variants, so a single predicate leads straight to ten
            // comparisons. Here the step_1 list checks white second rather than last, which has no
            // effect on the result because each comparison is exact. Trace: an eastern white
            // step_1 flower becomes eastern white step_2.
            if (Tile_Id ==_Tile.id.drink.hide.cup.eastern.flower.step_1.yellow) {
                Set (ref _Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_2.yellow);
                
            } else if (Tile_Id ==_Tile.id.drink.hide.cup.eastern.flower.step_1.white) {
                Set (ref _Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_2.white);
            
            } else if (Tile_Id ==_Tile.id.drink.hide.cup.eastern.flower.step_1.red) {
                Set (ref _Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_2.red);
            
            } else if (Tile_Id ==_Tile.id.drink.hide.cup.eastern.flower.step_1.green) {
                Set (ref _Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_2.green);
            
            } else if (Tile_Id ==_Tile.id.drink.hide.cup.eastern.flower.step_1.blue) {
                Set (ref _Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.step_2.blue);
                

            } else if (Tile_Id ==_Tile.id.drink.hide.cup.eastern.flower.step_2.yellow) {
                // step_2 eastern flowers move to the single flower of the same colour; an id the
                // eastern predicate accepts but that matches none of the ten constants returns -1.
                Set (ref _Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.single.yellow);
                
            } else if (Tile_Id ==_Tile.id.drink.hide.cup.eastern.flower.step_2.white) {
                Set (ref _Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.single.white);
            
            } else if (Tile_Id ==_Tile.id.drink.hide.cup.eastern.flower.step_2.red) {
                Set (ref _Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.single.red);
            
            } else if (Tile_Id ==_Tile.id.drink.hide.cup.eastern.flower.step_2.green) {
                Set (ref _Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.single.green);
            
            } else if (Tile_Id ==_Tile.id.drink.hide.cup.eastern.flower.step_2.blue) {
                Set (ref _Tile_Id, _Tile.id.drink.hide.cup.eastern.flower.single.blue);
            }
        }



        // glass_Long.blue_A_White_Brown_B_Red_Orange_B_Yellow_Green_A_Purple_B.combine
        else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine (Tile_Id)) {

            // blue_A.combine
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Blue_A (Tile_Id)) {

                // Long glasses come in eight colours, each with its own predicate and constant
                // set, tried in the order blue_A, white, brown_B, red, orange_B, yellow, green_A,
                // purple_B. The first colour predicate that accepts the id decides which list is
                // compared. Within blue_A, each step_1 flower goes to step_2 and each step_2 to
                // single, keeping the flower colour.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.green);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.blue);
                
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.yellow) {
                    // step_2 flowers in the blue_A long glass become single of the same flower
                    // colour. Example: red step_2 in this glass becomes red single, which a
                    // further call then maps to -1 unless some earlier family or branch accepts
                    // that single id.
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.green);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.blue_A.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.blue_A.flower.single.blue);
                }

            // white.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_White (Tile_Id)) {

                // White long glass block, reached only after the blue_A predicate returned false.
                // The glass colour and the flower colour are independent here: a white glass with
                // a yellow step_1 flower becomes a white glass with a yellow step_2 flower.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.green);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.white.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.blue);
                
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.white.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.white.flower.single.blue);
                }

            // brown_B.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Brown_B (Tile_Id)) {

                // brown_B long glass block. Trace: a green step_1 flower in this glass steps to
                // green step_2, then on the next call to green single, both within the brown_B
                // constants. A brown_B id that is none of these ten leaves the method with -1.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.yellow);
                    
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.green);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.blue);
                
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.brown_B.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.brown_B.flower.single.blue);
                }

            // red.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Red (Tile_Id)) {

                // Red long glass block. Note that "red" appears at two levels: the glass colour,
                // chosen by the predicate, and the flower colour, chosen by the comparisons.
                // Example: a red glass with a red step_1 flower becomes a red glass with a red
                // step_2 flower.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.red.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.blue);
                
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.red.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.red.flower.single.blue);
                }

            // orange_B.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Orange_B (Tile_Id)) {

                // orange_B long glass block, fifth in the glass-colour order. Same rule as the
                // other glasses: five step_1 colours to step_2, five step_2 colours to single, the
                // flower colour unchanged. A blue step_2 flower here becomes the orange_B blue
                // single id.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.blue);
                
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.orange_B.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.orange_B.flower.single.blue);
                }

            // yellow.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Yellow (Tile_Id)) {

                // Yellow long glass block. As with red, the glass and flower may share a colour
                // name: a yellow glass with a yellow step_2 flower becomes a yellow glass with a
                // yellow single flower. The predicate, not the flower constant, fixes which glass
                // constants are used.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.yellow.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.yellow.flower.single.blue);
                }

            // green_A.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Green_A (Tile_Id)) {

                // green_A long glass block. Trace: a white step_1 flower moves to white step_2,
                // and the next call moves it to white single. If green_A and an earlier
                // glass-colour predicate both accepted one id, the earlier block would handle it
                // instead.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.yellow);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.green_A.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.green_A.flower.single.blue);
                }

            // purple_B.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Purple_B (Tile_Id)) {

                // purple_B long glass block, the last of the eight. An id accepted by the combined
                // long-glass predicate but rejected by all eight colour predicates, or matching
                // none of the chosen block's constants, falls through and the method returns -1.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.yellow);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Long.purple_B.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Long.purple_B.flower.single.blue);
                }
            }
        }



        // glass_Wine.red_Dark_Red_Orange_B_Yellow_Green_A_Purple_B.combine
        else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine (Tile_Id)) {

            // red_Dark.combine
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Red_Dark (Tile_Id)) {

                // Wine glasses come in six colours, tried as red_Dark, red, orange_B, yellow,
                // green_A, purple_B. red_Dark is checked before red, so if the red predicate also
                // accepted red_Dark ids, those ids would still be handled here. Example: a
                // red_Dark glass with a yellow step_1 flower becomes the red_Dark yellow step_2
                // id.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.green);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.blue);

                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.green);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red_Dark.flower.single.blue);
                }

            // red.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Red (Tile_Id)) {

                // Plain red wine glass block, reached only after red_Dark rejected the id. Its ten
                // comparisons use only the red constants, so red and red_Dark flowers never swap
                // glasses as they grow. Trace: white step_2 becomes white single.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.green);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.blue);

                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.green);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.red.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.red.flower.single.blue);
                }

            // orange_B.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Orange_B (Tile_Id)) {

                // orange_B wine glass block. Each step_1 flower goes to step_2 and each step_2
                // flower to single, with the same flower colour. An orange_B wine id that matches
                // none of these ten, such as a single-stage flower if the predicate accepts it,
                // returns -1.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.blue);

                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.yellow);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.orange_B.flower.single.blue);
                }
            
            // yellow.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Yellow (Tile_Id)) {

                // Yellow wine glass block. Example: a yellow glass holding a red step_1 flower
                // becomes a yellow glass holding a red step_2 flower on one call, and red single
                // on the next.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.yellow.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.yellow.flower.single.blue);
                }
            
            // green_A.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Green_A (Tile_Id)) {

                // green_A wine glass block, the fifth wine colour checked. As in every glass
                // block, one call moves the flower exactly one stage, so reaching single from
                // step_1 takes two calls.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.yellow);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.green_A.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.green_A.flower.single.blue);
                }
            
            // purple_B.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Purple_B (Tile_Id)) {

                // purple_B wine glass block, the last wine colour. An id the wine-glass predicate
                // accepts that none of the six colour predicates accept returns -1. Trace: a blue
                // step_1 flower here becomes blue step_2.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.yellow);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Wine.purple_B.flower.single.blue);
                }
            }
        }



        // glass_Juice.red_Orange_B_Yellow_Green_A_Purple_B.combine
        else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine (Tile_Id)) {

            // red.combine
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Red (Tile_Id)) {

                // Juice glasses come in five colours, tried as red, orange_B, yellow, green_A,
                // purple_B, each with its own constant set. This family is reached only after the
                // mug, tea, eastern, long-glass and wine-glass predicates all rejected the id.
                // Example: a red juice glass with a green step_1 flower becomes the red green
                // step_2 id.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.yellow);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.yellow) {
                    // step_2 flowers in the red juice glass become single of the same flower
                    // colour; for example yellow step_2 becomes yellow single.
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.red.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.red.flower.single.blue);


                }
            
            // orange_B.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Orange_B (Tile_Id)) {
            
                // orange_B juice glass block. Same two-stage mapping as the other containers.
                // Trace: white step_1 becomes white step_2 on the first call and white single on
                // the second, always within the orange_B juice constants.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.yellow);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.orange_B.flower.single.blue);
                }

            // yellow.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Yellow (Tile_Id)) {

                // Yellow juice glass block. The glass colour is fixed by the predicate, so a
                // yellow glass with a blue step_2 flower becomes a yellow glass with a blue single
                // flower.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.yellow);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.yellow.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.yellow.flower.single.blue);
                }

            // green_A.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Green_A (Tile_Id)) {

                // green_A juice glass block. An id accepted as green_A juice but equal to none of
                // the ten constants leaves _Tile_Id at -1 and is returned that way.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.yellow);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.green_A.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.green_A.flower.single.blue);
                }

            // purple_B.combine
            } else if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Purple_B (Tile_Id)) {

                // purple_B juice glass block, the last juice colour and the end of the cup
                // section. An id that the juice predicate accepts but none of the five colour
                // predicates accept returns -1. Example: a red step_1 flower here becomes red
                // step_2.
                if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.yellow);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.cup.glass_Juice.purple_B.flower.single.blue);
                }
            }
        }
        #endregion
        
        

        #region _drink.bottle

        // wine.green_B_White.combine ~ wine.yellow_Black_White.combine
        else if (mag.tile_Sprite._drink.Term_Bottle_Combine (Tile_Id)) {

            // wine.green_B_White.combine
            if (mag.tile_Sprite._drink.Term_Bottle_Combine_Green_B_White (Tile_Id)) {

                // Wine bottles come in five combinations, tried as green_B_White, brown_B_Brown_A,
                // red_Dark_Brown_B, yellow_Black, yellow_Black_White. This is the last family in
                // the whole method, so a bottle id only gets here if every earlier family
                // predicate rejected it. Example: a green_B_White bottle with a yellow step_1
                // flower becomes the same bottle's yellow step_2 id.
                if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.blue);
                

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.yellow) {
                    // step_2 flowers in the green_B_White bottle become single of the same colour;
                    // for example red step_2 becomes red single.
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.white);
                    
                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.green_B_White.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.green_B_White.flower.single.blue);
                }

            // wine.brown_B_Brown_A.combine
            } else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Brown_B_Brown_A (Tile_Id)) {

                // brown_B_Brown_A bottle block, reached only when the green_B_White predicate
                // rejected the id. Trace: a green step_1 flower goes to green step_2, then on the
                // next call to green single, always using this bottle's constants.
                if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.yellow);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.yellow);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.white);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.red);
                
                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.brown_B_Brown_A.flower.single.blue);
                }

            // wine.red_Dark_Brown_B.combine
            } else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Red_Dark_Brown_B (Tile_Id)) {

                // red_Dark_Brown_B bottle block. As in every bottle, five step_1 colours map to
                // step_2 and five step_2 colours map to single. A blue step_2 flower here becomes
                // the red_Dark_Brown_B blue single id.
                if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.blue);
                    

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.red_Dark_Brown_B.flower.single.blue);
                }

            // wine.yellow_Black.combine
            } else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Yellow_Black (Tile_Id)) {

                // yellow_Black bottle block. It is tested before yellow_Black_White, so if the
                // yellow_Black predicate also accepted yellow_Black_White ids, those ids would be
                // mapped with the yellow_Black constants here and the later block would never see
                // them; the result is correct only while the two predicates stay disjoint.
                if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.blue);
                

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black.flower.single.blue);
                }

            // wine.yellow_Black_White.combine
            } else if (mag.tile_Sprite._drink.Term_Bottle_Combine_Yellow_Black_White (Tile_Id)) {

                // yellow_Black_White bottle block, the final branch of the method. Trace: a white
                // step_1 flower becomes white step_2. A bottle id that the combined bottle
                // predicate accepts but none of the five bottle predicates accept, or that matches
                // none of this block's constants, falls out of the chain with -1.
                if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_1.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.blue);


                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.yellow) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.yellow);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.white) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.white);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.red) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.red);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.green) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.green);

                } else if (Tile_Id ==_Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.step_2.blue) {
                    Set (ref _Tile_Id, _Tile.id.drink.hide.bottle.wine.yellow_Black_White.flower.single.blue);
                }
            }
        } 

        #endregion
        


        // Returns the local after at most one branch has handed it to Set. The result is -1 when
        // the argument matched no family predicate or no constant inside the family it reached,
        // and otherwise the id Set was called with. Trace of a full ground flower: step_1 gives
        // step_2, step_2 gives single, and each of those takes one call.
        return _Tile_Id;
    }

    #endregion
}
