/*
 * Fills the lookup tables for handheld dressing items from a CSV table and fixes the item ids,
 * action and state indices and CSV column indices that those tables use. Init runs four ordering
 * passes, each threading one counter that starts at -1 through Order. It then reads the table
 * through db, sizes the per-item array and starts db's progress tracking. Progress is then called
 * repeatedly, converting up to per_Frame rows per call into _Dressing.handhelds entries with
 * Progress_. Every row index is used both as the item id and as the CSV row, so the table's rows
 * must follow the order in Id_.
 */
using UnityEngine;

/// <summary>
/// Converts CSV rows into handheld dressing records, writing its results into the static _Dressing
/// tables rather than into its own fields.
/// </summary>
public class Init__Db__Dressing__Handheld : MyBehaviour {
    /// <summary>
    /// Shared loader holding the parsed rows (db.db), the paths and headlines, and the progress
    /// counters that Init and Progress drive.
    /// </summary>
    public Init__Database db;

    /// <summary>
    /// Column indices for the handheld CSV, filled by Column_ in Init and read by Progress_ for
    /// every row; Init must run first or every index is still 0.
    /// </summary>
    private _Column _column = new _Column();

    public Init__Db__Dressing__Handheld()
    {
    }

    /// <summary>
    /// Must run before any call to Progress. Ids, enums and columns are ordered first because the
    /// allocation after Read is sized from _Dressing._id.numbers, which Id_ sets.
    /// </summary>
    public void Init()
    {
        // Id_ must come before the handhelds allocation below, since it sets the handheld count
        // and sizes the _commons entry.
        Id_();
        Trilinear_Depth();
        Action_();
        State_();
        Column_();

        // Loads the handheld CSV into db.db, one row per item, so that db.db[Id][column] can be
        // indexed by the id and column values ordered above.
        _Database.Read(ref db.db, db._path.dressing.handheld, db._headline.dressing.handheld, _Database._split.csv);

        // One record per handheld id; the loop gives every slot its own instance, so Progress_ can
        // write fields without a null check.
        _Dressing.handhelds = new _Dressing.Types.Handhelds[_Dressing._id.numbers[_Dressing._type.handheld]];
        for (int i = 0; i < _Dressing.handhelds.Length; i++)
        {
            _Dressing.handhelds[i] = new _Dressing.Types.Handhelds();
        }

        // Tells db how many rows Progress must work through in total; it is the same count used to
        // size the arrays above.
        db.Progress__Start(_Dressing._id.numbers[_Dressing._type.handheld]);
    }

    /// <summary>
    /// Numbers every handheld item in one run and records where each slot group starts and ends.
    /// The id order here must match the CSV row order, because Progress_ uses the same number as a
    /// row index and as an array index.
    /// </summary>
    private void Id_()
    {
        // Shared counter; each Order call takes it by reference, so the ids follow the call order.
        int id = -1;
        Order(ref id, ref _Dressing._id.handheld.empty.standard);

        // start is recorded right after the group's first item is ordered, so it equals that
        // item's id; each later group repeats this pattern.
        Set(ref _Dressing.handheld_Slot_Types[_Dressing.handheld_Slot_Type.hand].start, id);
        Order(ref id, ref _Dressing._id.handheld.empty.kiss);
        Order(ref id, ref _Dressing._id.handheld.empty.clapping);
        Order(ref id, ref _Dressing._id.handheld.empty.rock_Paper_Scissors);
        Order(ref id, ref _Dressing._id.handheld.empty.fart);
        // end is recorded after the group's last item. The hand group spans five items, from
        // empty.standard through fart.
        Set(ref _Dressing.handheld_Slot_Types[_Dressing.handheld_Slot_Type.hand].end, id);

        Order(ref id, ref _Dressing._id.handheld.flower.single.yellow);
        Set(ref _Dressing.handheld_Slot_Types[_Dressing.handheld_Slot_Type.nature].start, id);
        Order(ref id, ref _Dressing._id.handheld.flower.single.red);
        Order(ref id, ref _Dressing._id.handheld.flower.single.green);
        Order(ref id, ref _Dressing._id.handheld.flower.single.blue);
        Order(ref id, ref _Dressing._id.handheld.flower.single.white);
        Order(ref id, ref _Dressing._id.handheld.flower.step_2.yellow);
        Order(ref id, ref _Dressing._id.handheld.flower.step_2.red);
        Order(ref id, ref _Dressing._id.handheld.flower.step_2.green);
        Order(ref id, ref _Dressing._id.handheld.flower.step_2.blue);
        Order(ref id, ref _Dressing._id.handheld.flower.step_2.white);
        Order(ref id, ref _Dressing._id.handheld.flower.step_1.yellow);
        Order(ref id, ref _Dressing._id.handheld.flower.step_1.red);
        Order(ref id, ref _Dressing._id.handheld.flower.step_1.green);
        Order(ref id, ref _Dressing._id.handheld.flower.step_1.blue);
        Order(ref id, ref _Dressing._id.handheld.flower.step_1.white);
        Order(ref id, ref _Dressing._id.handheld.rose.red);
        Order(ref id, ref _Dressing._id.handheld.rose.pink);
        Order(ref id, ref _Dressing._id.handheld.rose.yellow);
        Order(ref id, ref _Dressing._id.handheld.rose.white);
        Order(ref id, ref _Dressing._id.handheld.torch.yellow);
        Order(ref id, ref _Dressing._id.handheld.torch.red);
        Order(ref id, ref _Dressing._id.handheld.torch.green);
        Order(ref id, ref _Dressing._id.handheld.torch.blue);
        Order(ref id, ref _Dressing._id.handheld.torch.purple);
        // Nature ends here after 24 items: three sets of five single flowers, four roses and five
        // torches.
        Set(ref _Dressing.handheld_Slot_Types[_Dressing.handheld_Slot_Type.nature].end, id);

        // Food starts at the first mug; cups, cartons and wine bottles all fall into this group.
        Order(ref id, ref _Dressing._id.handheld.cup.mug.white);
        Set(ref _Dressing.handheld_Slot_Types[_Dressing.handheld_Slot_Type.food].start, id);
        Order(ref id, ref _Dressing._id.handheld.cup.tea.white);
        Order(ref id, ref _Dressing._id.handheld.cup.eastern);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Long.blue_A);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Long.white);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Long.brown_B);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Long.red);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Long.orange_B);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Long.yellow);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Long.green_A);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Long.purple_B);
        Order(ref id, ref _Dressing._id.handheld.cup.beer);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Wine.red_Dark);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Wine.red);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Wine.orange_B);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Wine.yellow);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Wine.green_A);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Wine.purple_B);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Juice.red);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Juice.orange_B);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Juice.yellow);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Juice.green_A);
        Order(ref id, ref _Dressing._id.handheld.cup.glass_Juice.purple_B);
        Order(ref id, ref _Dressing._id.handheld.carton.rectangle.milk);
        Order(ref id, ref _Dressing._id.handheld.carton.rectangle.lemon_Tea);
        Order(ref id, ref _Dressing._id.handheld.bottle.wine.green_B_White);
        Order(ref id, ref _Dressing._id.handheld.bottle.wine.brown_B_Brown_A);
        Order(ref id, ref _Dressing._id.handheld.bottle.wine.red_Dark_Brown_B);
        Order(ref id, ref _Dressing._id.handheld.bottle.wine.yellow_Black);
        Order(ref id, ref _Dressing._id.handheld.bottle.wine.yellow_Black_White);
        Set(ref _Dressing.handheld_Slot_Types[_Dressing.handheld_Slot_Type.food].end, id);

        // Daily is the largest group, running from the tissue through the last two-colour trumpet.
        // Moving an item across a Set call changes which group it belongs to.
        Order(ref id, ref _Dressing._id.handheld.tissue.white);
        Set(ref _Dressing.handheld_Slot_Types[_Dressing.handheld_Slot_Type.daily].start, id);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.red);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.orange_A);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.orange_B);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.yellow);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.green_A);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.green_B);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.greenblue);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.blue_A);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.blue_B);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.purple_B);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.pink_A);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.brown_A);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.brown_B);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.black);
        Order(ref id, ref _Dressing._id.handheld.umberlla.close.white);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.red);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.orange_A);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.orange_B);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.yellow);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.green_A);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.green_B);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.greenblue);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.blue_A);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.blue_B);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.purple_B);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.pink_A);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.brown_A);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.brown_B);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.black);
        Order(ref id, ref _Dressing._id.handheld.umberlla.open.white);
        Order(ref id, ref _Dressing._id.handheld.broom.hard.brown_B);
        Order(ref id, ref _Dressing._id.handheld.broom.soft.brown_B.brown_B);
        Order(ref id, ref _Dressing._id.handheld.broom.soft.brown_B.red);
        Order(ref id, ref _Dressing._id.handheld.broom.soft.yellow.brown_B);
        Order(ref id, ref _Dressing._id.handheld.broom.soft.yellow.black);
        Order(ref id, ref _Dressing._id.handheld.broom._color.red);
        Order(ref id, ref _Dressing._id.handheld.broom._color.orange);
        Order(ref id, ref _Dressing._id.handheld.broom._color.yellow);
        Order(ref id, ref _Dressing._id.handheld.broom._color.green);
        Order(ref id, ref _Dressing._id.handheld.broom._color.blue);
        Order(ref id, ref _Dressing._id.handheld.broom._color.purple);
        Order(ref id, ref _Dressing._id.handheld.broom._color.pink);
        Order(ref id, ref _Dressing._id.handheld.broom._color.black);
        Order(ref id, ref _Dressing._id.handheld.broom._color.white);
        Order(ref id, ref _Dressing._id.handheld.watering_Can.red);
        Order(ref id, ref _Dressing._id.handheld.watering_Can.orange_A);
        Order(ref id, ref _Dressing._id.handheld.watering_Can.yellow);
        Order(ref id, ref _Dressing._id.handheld.watering_Can.green_A);
        Order(ref id, ref _Dressing._id.handheld.watering_Can.blue_A);
        Order(ref id, ref _Dressing._id.handheld.watering_Can.purple_B);
        Order(ref id, ref _Dressing._id.handheld.watering_Can.pink_A);
        Order(ref id, ref _Dressing._id.handheld.bottle_Bubble._color);
        Order(ref id, ref _Dressing._id.handheld.bottle_Bubble.yellow);
        Order(ref id, ref _Dressing._id.handheld.bottle_Bubble.green);
        Order(ref id, ref _Dressing._id.handheld.bottle_Bubble.blue);
        Order(ref id, ref _Dressing._id.handheld.bottle_Bubble.pink);
        Order(ref id, ref _Dressing._id.handheld.bottle_Bubble.white);
        Order(ref id, ref _Dressing._id.handheld.whistle.grey);
        Order(ref id, ref _Dressing._id.handheld.whistle.red);
        Order(ref id, ref _Dressing._id.handheld.whistle.orange_A);
        Order(ref id, ref _Dressing._id.handheld.whistle.orange_B);
        Order(ref id, ref _Dressing._id.handheld.whistle.yellow);
        Order(ref id, ref _Dressing._id.handheld.whistle.green_A);
        Order(ref id, ref _Dressing._id.handheld.whistle.green_B);
        Order(ref id, ref _Dressing._id.handheld.whistle.blue_A);
        Order(ref id, ref _Dressing._id.handheld.whistle.blue_B);
        Order(ref id, ref _Dressing._id.handheld.whistle.purple);
        Order(ref id, ref _Dressing._id.handheld.whistle.pink);
        Order(ref id, ref _Dressing._id.handheld.whistle.black);
        Order(ref id, ref _Dressing._id.handheld.trumpet.golden);
        Order(ref id, ref _Dressing._id.handheld.trumpet.silver);
        Order(ref id, ref _Dressing._id.handheld.trumpet.green_Light);
        Order(ref id, ref _Dressing._id.handheld.trumpet.blue_Light);
        Order(ref id, ref _Dressing._id.handheld.trumpet.red);
        Order(ref id, ref _Dressing._id.handheld.trumpet.orange_B);
        Order(ref id, ref _Dressing._id.handheld.trumpet.green_A);
        Order(ref id, ref _Dressing._id.handheld.trumpet.blue_A);
        Order(ref id, ref _Dressing._id.handheld.trumpet.purple_B);
        Order(ref id, ref _Dressing._id.handheld.trumpet.pink_A);
        Order(ref id, ref _Dressing._id.handheld.trumpet.black);
        Order(ref id, ref _Dressing._id.handheld.trumpet.yellow__White);
        Order(ref id, ref _Dressing._id.handheld.trumpet.yellow__Orange_B);
        Order(ref id, ref _Dressing._id.handheld.trumpet.yellow__Green_Light);
        Order(ref id, ref _Dressing._id.handheld.trumpet.blue_Light__Blue_A);
        Order(ref id, ref _Dressing._id.handheld.trumpet.pink_A__Red);
        Order(ref id, ref _Dressing._id.handheld.trumpet.black__Red);
        Set(ref _Dressing.handheld_Slot_Types[_Dressing.handheld_Slot_Type.daily].end, id);

        // Weapon holds seven light sabers and seven laser guns, 14 ids in all.
        Order(ref id, ref _Dressing._id.handheld.light_Saber.red);
        Set(ref _Dressing.handheld_Slot_Types[_Dressing.handheld_Slot_Type.weapon].start, id);
        Order(ref id, ref _Dressing._id.handheld.light_Saber.yellow);
        Order(ref id, ref _Dressing._id.handheld.light_Saber.green);
        Order(ref id, ref _Dressing._id.handheld.light_Saber.blue);
        Order(ref id, ref _Dressing._id.handheld.light_Saber.purple);
        Order(ref id, ref _Dressing._id.handheld.light_Saber.pink);
        Order(ref id, ref _Dressing._id.handheld.light_Saber.white);
        Order(ref id, ref _Dressing._id.handheld.laser_Gun.red);
        Order(ref id, ref _Dressing._id.handheld.laser_Gun.yellow);
        Order(ref id, ref _Dressing._id.handheld.laser_Gun.green);
        Order(ref id, ref _Dressing._id.handheld.laser_Gun.blue);
        Order(ref id, ref _Dressing._id.handheld.laser_Gun.purple);
        Order(ref id, ref _Dressing._id.handheld.laser_Gun.pink);
        Order(ref id, ref _Dressing._id.handheld.laser_Gun.white);
        Set(ref _Dressing.handheld_Slot_Types[_Dressing.handheld_Slot_Type.weapon].end, id);

        // numbers is ordered after the last item, so the value left in id afterwards is the one
        // used as the length of the _commons array on the next line and of handhelds in Init.
        Order(ref id, ref _Dressing._id.numbers[_Dressing._type.handheld]);
        // Allocated here rather than in Init because its length comes straight from the counter.
        // Progress_ fills each entry at the index of the matching handheld.
        _Dressing._commons[_Dressing._type.handheld] = new _Dressing._Common[id];



        // Derives each group's size from its inclusive bounds. For example, start 0 and end 4 give
        // (4 - 0) + 1 = 5. This holds only because the ids inside a group are consecutive.
        for (int i = 0; i < _Dressing.handheld_Slot_Types.Length; i++)
        {
            _Dressing.handheld_Slot_Types[i].number = (_Dressing.handheld_Slot_Types[i].end - _Dressing.handheld_Slot_Types[i].start) + 1;
        }
    }
    /// <summary>
    /// Orders the two depth values, back then front. Progress_ maps the CSV words "Back" and
    /// "Front" onto these two values.
    /// </summary>
    private void Trilinear_Depth()
    {
        int id = -1;
        Order(ref id, ref _Dressing._handheld.trilinear.depth.back);
        Order(ref id, ref _Dressing._handheld.trilinear.depth.front);
    }
    /// <summary>
    /// Orders the action indices. number comes last, after every action, and is used as the count:
    /// it sizes each handheld's actions array and the block of action columns in Column_.
    /// </summary>
    private void Action_()
    {
        int id = -1;
        Order(ref id, ref _Dressing._handheld.actions.kiss);
        Order(ref id, ref _Dressing._handheld.actions.clapping);
        Order(ref id, ref _Dressing._handheld.actions.rock_Paper_Scissors);
        Order(ref id, ref _Dressing._handheld.actions.fart);
        Order(ref id, ref _Dressing._handheld.actions.give.stand);
        Order(ref id, ref _Dressing._handheld.actions.give.squat);
        Order(ref id, ref _Dressing._handheld.actions.smell_Flower);
        Order(ref id, ref _Dressing._handheld.actions.drink);
        Order(ref id, ref _Dressing._handheld.actions.tissue);
        Order(ref id, ref _Dressing._handheld.actions.umberlla.close);
        Order(ref id, ref _Dressing._handheld.actions.umberlla.open);
        Order(ref id, ref _Dressing._handheld.actions.broom);
        Order(ref id, ref _Dressing._handheld.actions.watering);
        Order(ref id, ref _Dressing._handheld.actions.blow_Bubble);
        Order(ref id, ref _Dressing._handheld.actions.whistle);
        Order(ref id, ref _Dressing._handheld.actions.slash);
        Order(ref id, ref _Dressing._handheld.actions.gun_Shoot);
        Order(ref id, ref _Dressing._handheld.actions.trumpet);
        Order(ref id, ref _Dressing._handheld.actions.pick_Down);
        Order(ref id, ref _Dressing._handheld.actions.pick_Down_On_Border);
        Order(ref id, ref _Dressing._handheld.actions.number);
    }
    /// <summary>
    /// Orders the state indices the same way, with number last. Each state gets four CSV columns in
    /// Column_ and one States record per item in Progress_.
    /// </summary>
    private void State_()
    {
        int id = -1;
        Order(ref id, ref _Dressing._handheld.states.idle);
        Order(ref id, ref _Dressing._handheld.states.stun._1);
        Order(ref id, ref _Dressing._handheld.states.stun._2);
        Order(ref id, ref _Dressing._handheld.states.pick);
        Order(ref id, ref _Dressing._handheld.states.squat);
        Order(ref id, ref _Dressing._handheld.states.tumble);
        Order(ref id, ref _Dressing._handheld.states.down);
        Order(ref id, ref _Dressing._handheld.states.run._1);
        Order(ref id, ref _Dressing._handheld.states.run._2);
        Order(ref id, ref _Dressing._handheld.states.run._3);
        Order(ref id, ref _Dressing._handheld.states.run._4);
        Order(ref id, ref _Dressing._handheld.states.run._5);
        Order(ref id, ref _Dressing._handheld.states.run._8);
        Order(ref id, ref _Dressing._handheld.states.dash);
        Order(ref id, ref _Dressing._handheld.states.brake);
        Order(ref id, ref _Dressing._handheld.states.slide);
        Order(ref id, ref _Dressing._handheld.states.walk.back);
        Order(ref id, ref _Dressing._handheld.states.walk.front);
        Order(ref id, ref _Dressing._handheld.states.jump);
        Order(ref id, ref _Dressing._handheld.states.fly);
        Order(ref id, ref _Dressing._handheld.states.press_Down.ready);
        Order(ref id, ref _Dressing._handheld.states.press_Down.down);
        Order(ref id, ref _Dressing._handheld.states.action.large);
        Order(ref id, ref _Dressing._handheld.states.action.small);
        Order(ref id, ref _Dressing._handheld.states.stand);
        Order(ref id, ref _Dressing._handheld.states.slant);
        Order(ref id, ref _Dressing._handheld.states.sit.side.standard);
        Order(ref id, ref _Dressing._handheld.states.sit.side.jump);
        Order(ref id, ref _Dressing._handheld.states.sit.front.standard);
        Order(ref id, ref _Dressing._handheld.states.sit.front.kiss);
        Order(ref id, ref _Dressing._handheld.states.kneel);
        Order(ref id, ref _Dressing._handheld.states.defecate.side.action);
        Order(ref id, ref _Dressing._handheld.states.defecate.front.action);
        Order(ref id, ref _Dressing._handheld.states.defecate.front.end);
        Order(ref id, ref _Dressing._handheld.states.tourist_Train);
        Order(ref id, ref _Dressing._handheld.states.give.squat_Kneel_Ready);
        Order(ref id, ref _Dressing._handheld.states.smell_Flower.side);
        Order(ref id, ref _Dressing._handheld.states.smell_Flower.front);
        Order(ref id, ref _Dressing._handheld.states.drink.ready);
        Order(ref id, ref _Dressing._handheld.states.drink.action);
        Order(ref id, ref _Dressing._handheld.states.tissue.sneeze.standard.ready);
        Order(ref id, ref _Dressing._handheld.states.tissue.sneeze.standard.action);
        Order(ref id, ref _Dressing._handheld.states.tissue.sneeze.sit_Front.action);
        Order(ref id, ref _Dressing._handheld.states.tissue.defecate.side);
        Order(ref id, ref _Dressing._handheld.states.tissue.defecate.front);
        Order(ref id, ref _Dressing._handheld.states.umberlla.up);
        Order(ref id, ref _Dressing._handheld.states.umberlla.air_Float);
        Order(ref id, ref _Dressing._handheld.states.broom.sweep);
        Order(ref id, ref _Dressing._handheld.states.broom.fly._float);
        Order(ref id, ref _Dressing._handheld.states.broom.fly.move);
        Order(ref id, ref _Dressing._handheld.states.broom.fly.turn);
        Order(ref id, ref _Dressing._handheld.states.watering);
        Order(ref id, ref _Dressing._handheld.states.blow_Bubble.side_Ready);
        Order(ref id, ref _Dressing._handheld.states.whistle.standard.ready);
        Order(ref id, ref _Dressing._handheld.states.whistle.standard.action);
        Order(ref id, ref _Dressing._handheld.states.whistle.side);
        Order(ref id, ref _Dressing._handheld.states.whistle.front);
        Order(ref id, ref _Dressing._handheld.states.trumpet);
        Order(ref id, ref _Dressing._handheld.states.slash.down.ready);
        Order(ref id, ref _Dressing._handheld.states.slash.down.action);
        Order(ref id, ref _Dressing._handheld.states.slash.up.ready);
        Order(ref id, ref _Dressing._handheld.states.slash.up.action);
        Order(ref id, ref _Dressing._handheld.states.slash.brake);
        Order(ref id, ref _Dressing._handheld.states.slash.sit_Front_Ready);
        Order(ref id, ref _Dressing._handheld.states.gun_Shoot);
        Order(ref id, ref _Dressing._handheld.states.number);
    }
    /// <summary>
    /// Assigns CSV column indices in the order the columns appear in the table: the leading fields,
    /// one column per action, the pivot, then four columns per state. Inserting a column in the CSV
    /// means inserting an Order call at the same position here.
    /// </summary>
    private void Column_()
    {
        int id = -1;
        // names takes the first columns through Orders, on the same counter as the single Order
        // calls after it.
        Orders(ref id, ref _column.names);
        Order(ref id, ref _column.price);
        Order(ref id, ref _column.data_Name);
        Order(ref id, ref _column.slot.sprite_Name);
        Order(ref id, ref _column.slot.size);
        Order(ref id, ref _column.slot.angle);
        Order(ref id, ref _column.slot.scale.x);
        Order(ref id, ref _column.slot.scale.y);
        Order(ref id, ref _column.sprite.sprite_Name);
        Order(ref id, ref _column.sprite.size);
        Order(ref id, ref _column.sprite.depth_Custom);
        Order(ref id, ref _column.sprite.trilinear.position.x);
        Order(ref id, ref _column.sprite.trilinear.position.y);
        Order(ref id, ref _column.sprite.trilinear.depth);
        // action_Start marks the first action column. Progress__Action reads action_Start +
        // Action_Id for each action.
        Order(ref id, ref _column.action_Start);
        // Skips past the remaining action columns, so pivot.x lands after the last action instead
        // of on the second action's column.
        id += _Dressing._handheld.actions.number - 1;
        Order(ref id, ref _column.pivot.x);
        Order(ref id, ref _column.pivot.y);

        // Sized from the state count that State_ left in states.number, so State_ must run before
        // Column_, as it does in Init.
        _column.states = new State[_Dressing._handheld.states.number];
        for (int i = 0; i < _column.states.Length; i++)
        {
            _column.states[i] = new State();

            // Each state claims four consecutive columns in the order x, y, angle, scale, and
            // Progress_ reads them back in that order.
            Order(ref id, ref _column.states[i].x);
            Order(ref id, ref _column.states[i].y);
            Order(ref id, ref _column.states[i].angle);
            Order(ref id, ref _column.states[i].scale);
        }
    }

    /// <summary>
    /// Called once per frame to spread the row conversion across frames. It starts at db.progress
    /// and handles at most _progress.per_Frame rows.
    /// </summary>
    public void Progress()
    {
        int i = db.progress;
        // max is fixed from the starting value, so one call converts at most per_Frame rows, even
        // though db tracks the overall position.
        for (int max = i + db._progress.per_Frame; i < max; i++)
        {
            Progress_(i);
            // Stops as soon as db reports that the row count given to Progress__Start is reached,
            // so no row beyond the table is read within this call.
            if (db.Progress__Check_Length())
            {
                return;
            }
        }
    }
    /// <summary>
    /// Builds handheld Id from CSV row Id. It fills the common data, the slot icon, the held
    /// sprite, the per-action flags, the pivot and the per-state placement. f and f2 are reused as
    /// scratch values for each Vector2.
    /// </summary>
    private void Progress_(int Id)
    {
        float f = 0;
        float f2 = 0;

        // data_Name and price are set before _common is stored in the shared table, so that entry
        // carries both values whether _Common is a class or a struct.
        Set(ref _Dressing.handhelds[Id]._common.data_Name, db.db[Id][_column.data_Name]);
        db.Price_Set(db.db[Id][_column.price], ref _Dressing.handhelds[Id]._common.price);
        // Publishes the item in the type-wide _commons table at the same index, which Id_ sized to
        // the handheld count.
        _Dressing._commons[_Dressing._type.handheld][Id] = _Dressing.handhelds[Id]._common;

        Set(ref _Dressing.handhelds[Id].slot.sprite_Name, db.db[Id][_column.slot.sprite_Name]);
        // int.TryParse writes 0 into the field when the cell is not an integer, so a malformed
        // size becomes 0 rather than an error.
        int.TryParse(db.db[Id][_column.slot.size], out _Dressing.handhelds[Id].slot.size);
        db.Float_Parse(db.db[Id][_column.slot.angle], out _Dressing.handhelds[Id].slot.angle);
        // Reads both scale cells of this row by their column indices and combines them into one
        // vector.
        db.Vector2_Set(ref _Dressing.handhelds[Id].slot.scale, Id, _column.slot.scale.x, _column.slot.scale.y);

        Set(ref _Dressing.handhelds[Id].sprite.sprite_Name, db.db[Id][_column.sprite.sprite_Name]);
        int.TryParse(db.db[Id][_column.sprite.size], out _Dressing.handhelds[Id].sprite.size);
        db.Bool_Set(ref _Dressing.handhelds[Id].sprite.depth_Custom, db.db[Id][_column.sprite.depth_Custom]);
        // The position is written only when both cells differ from str_Underline; otherwise the
        // field keeps its previous value.
        if (db.db[Id][_column.sprite.trilinear.position.x] != str_Underline && db.db[Id][_column.sprite.trilinear.position.y] != str_Underline)
        {
            f = String__To__Float(db.db[Id][_column.sprite.trilinear.position.x]);
            f2 = String__To__Float(db.db[Id][_column.sprite.trilinear.position.y]);
            Set(ref _Dressing.handhelds[Id].sprite.trilinear.position, new Vector2(f, f2));
        }
        // A depth of str_Underline leaves the field unchanged. The comparisons below are exact and
        // case-sensitive, so any word other than "Back" or "Front" also leaves it unchanged.
        if (db.db[Id][_column.sprite.trilinear.depth] != str_Underline)
        {
            if (db.db[Id][_column.sprite.trilinear.depth] == "Back")
            {
                Set(ref _Dressing.handhelds[Id].sprite.trilinear.depth, _Dressing._handheld.trilinear.depth.back);
            }
            else if (db.db[Id][_column.sprite.trilinear.depth] == "Front")
            {
                Set(ref _Dressing.handhelds[Id].sprite.trilinear.depth, _Dressing._handheld.trilinear.depth.front);
            }
        }

        // A new array each time, one flag per action, indexed by the values ordered in Action_.
        _Dressing.handhelds[Id].actions = new bool[_Dressing._handheld.actions.number];
        for (int i = 0; i < _Dressing._handheld.actions.number; i++)
        {
            Progress__Action(Id, i);
        }

        // Unlike the sprite position, the pivot cells are converted without a str_Underline check.
        f = String__To__Float(db.db[Id][_column.pivot.x]);
        f2 = String__To__Float(db.db[Id][_column.pivot.y]);
        Set(ref _Dressing.handhelds[Id].pivot.position, new Vector2(f, f2));

        // One placement record per state, indexed by the values ordered in State_. Each record
        // reads the four columns Column_ reserved for that state.
        _Dressing.handhelds[Id].states = new _Dressing.Types.Handhelds.States[_Dressing._handheld.states.number];
        for (int i = 0; i < _Dressing.handhelds[Id].states.Length; i++)
        {
            _Dressing.handhelds[Id].states[i] = new _Dressing.Types.Handhelds.States();

            // _column.states[i] holds the column indices for state i, not values; the values come
            // from this row's cells.
            f = String__To__Float(db.db[Id][_column.states[i].x]);
            f2 = String__To__Float(db.db[Id][_column.states[i].y]);
            Set(ref _Dressing.handhelds[Id].states[i].position, new Vector2(f, f2));
            // Angle and scale go through db.Float_Parse, while x and y use String__To__Float.
            db.Float_Parse(db.db[Id][_column.states[i].angle], out _Dressing.handhelds[Id].states[i].angle);
            db.Float_Parse(db.db[Id][_column.states[i].scale], out _Dressing.handhelds[Id].states[i].scale);
        }
    }
    /// <summary>
    /// Reads one action flag for an item. Action_Id counts from 0, so the cell read is the
    /// action_Start column plus that offset.
    /// </summary>
    private void Progress__Action(int Id, int Action_Id)
    {
        db.Bool_Set(ref _Dressing.handhelds[Id].actions[Action_Id], db.db[Id][_column.action_Start + Action_Id]);
    }

    /// <summary>
    /// Holds only column positions in the CSV, never cell contents. Column_ fills every int here,
    /// and Progress_ uses them as the second index into db.db.
    /// </summary>
    private class _Column {
        /// <summary>
        /// Two name columns, both given positions by the single Orders call in Column_.
        /// </summary>
        public int[]
        names = new int[2];
        public int
        price,
        data_Name,
        action_Start;
        public Slot
        slot = new Slot();
        public Sprite
        sprite = new Sprite();
        public Pivot
        pivot = new Pivot();
        public State[]
        states;

        /// <summary>
        /// Columns for the slot icon: sprite name, size, angle, and the two scale components that
        /// Vector2_Set combines.
        /// </summary>
        public class Slot
        {
            public int
            sprite_Name,
            size,
            angle;
            public Scale
            scale = new Scale();

            public class Scale
            {
                public int
                x,
                y;
            }
        }
        /// <summary>
        /// Columns for the held sprite, including the trilinear position and the depth word
        /// compared against "Back" and "Front".
        /// </summary>
        public class Sprite
        {
            public int
            sprite_Name,
            size,
            depth_Custom;
            public Trilinear
            trilinear = new Trilinear();

            public class Trilinear
            {
                public int
                depth;
                public Position
                position = new Position();

                public class Position
                {
                    public int
                    x,
                    y;
                }
            }
        }
        /// <summary>
        /// Columns for the pivot's x and y, placed directly after the action block.
        /// </summary>
        public class Pivot
        {
            public int
            x,
            y;
        }
    }
    /// <summary>
    /// Column positions for one state's placement, four per state, allocated in Column_ in the
    /// order x, y, angle, scale.
    /// </summary>
    private class State
    {
        public int
        x,
        y,
        angle,
        scale;
    }
}
