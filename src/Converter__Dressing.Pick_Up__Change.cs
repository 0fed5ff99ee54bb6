/*
 * Maps a tile id to another tile id by walking a fixed chain of category tests on the sprite
 * helpers reached through mag.tile_Sprite. Each outer test asks whether the id belongs to a
 * combined group: feces, umbrella rack, potting, several cup kinds, bottles or trumpet stand. Only
 * the first group that accepts the id is examined. Inside that group, the first variant test that
 * matches decides which _Tile.id constant is passed to Set along with the result variable. The
 * class is partial, so every part of it shares the mag field.
 */
using UnityEngine;


public partial class Converter__Dressing : MyBehaviour
{
    /// <summary>
    /// Must refer to a Manager whose tile_Sprite is ready before Pick_Up__Tile__Change runs,
    /// because every group and variant test is reached through mag.tile_Sprite.
    /// </summary>
    public Manager mag;

    public Converter__Dressing() { }

    // 衣装窓の中に入れたTileのIdを変更する.
    public int Pick_Up__Tile__Change(int Tile_Id)
    {

        // Id starts at 0 and is returned as 0 whenever no Set call runs. That happens for an id
        // outside every group, or for an id that a group accepts but none of that group's variant
        // tests do.
        int Id = 0;

        // The outer tests form one else-if chain, so their order is a priority. If an id passed
        // two group tests, only the earlier group would be used, and a group added lower down is
        // reached only after every group above has rejected the id.
        if (mag.tile_Sprite._nature_Object.Term_Feces_Combine(Tile_Id))
        {

            // Variant tests inside a group are also tried top to bottom and stop at the first
            // match. Reordering them changes the result only when two tests accept the same id.
            if (mag.tile_Sprite._nature_Object.Term_Feces_Combine_Feces_Brown_B(Tile_Id))
            {
                // Set is given Id by reference together with the target constant, and Id is
                // returned without further change. Whatever Set leaves in it is therefore the
                // method's result.
                Set(ref Id, _Tile.id.nature._object.feces.brown_B);
            }
            else
            if (mag.tile_Sprite._nature_Object.Term_Feces_Combine_Feces_Pink_B(Tile_Id))
            {
                Set(ref Id, _Tile.id.nature._object.feces.pink_B);
            }
            else
            if (mag.tile_Sprite._nature_Object.Term_Feces_Combine_Feces_Green_A(Tile_Id))
            {
                Set(ref Id, _Tile.id.nature._object.feces.green_A);
            }

        }
        else
        if (mag.tile_Sprite._home_Entrance.Term_Umberlla_Rack_Combine(Tile_Id))
        {

            // The umbrella rack group covers frame colours and bucket colours in one chain. The
            // four frame tests run before the two bucket tests.
            if (mag.tile_Sprite._home_Entrance.Term_Umberlla_Rack_Combine_Frame_Black(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.entrance.umberlla.rack.frame.black);
            }
            else
            if (mag.tile_Sprite._home_Entrance.Term_Umberlla_Rack_Combine_Frame_Grey(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.entrance.umberlla.rack.frame.grey);
            }
            else
            if (mag.tile_Sprite._home_Entrance.Term_Umberlla_Rack_Combine_Frame_Brown_B_Light(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Light);
            }
            else
            if (mag.tile_Sprite._home_Entrance.Term_Umberlla_Rack_Combine_Frame_Brown_B_Dark(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.entrance.umberlla.rack.frame.brown_B_Dark);
            }
            else
            if (mag.tile_Sprite._home_Entrance.Term_Umberlla_Rack_Combine_Bucket_Grey_Black(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.entrance.umberlla.rack.bucket.grey_Black);
            }
            else
            if (mag.tile_Sprite._home_Entrance.Term_Umberlla_Rack_Combine_Bucket_Black_Yellow(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.entrance.umberlla.rack.bucket.black_Yellow);
            }

        }
        else
        if (mag.tile_Sprite._home_Garden.Term_Potting(Tile_Id))
        {

            // Worked cost: an id that only the white pot test accepts runs the potting group test
            // plus all eight colour tests, each with the same Tile_Id, before Set is called.
            if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Orange_A(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.garden.potting.orange_A);
            }
            else
            if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Red(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.garden.potting.red);
            }
            else
            if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Orange_B(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.garden.potting.orange_B);
            }
            else
            if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Green_A(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.garden.potting.green_A);
            }
            else
            if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Blue_A(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.garden.potting.blue_A);
            }
            else
            if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Purple_B(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.garden.potting.purple_B);
            }
            else
            if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_Pink_A(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.garden.potting.pink_A);
            }
            else
            if (mag.tile_Sprite._home_Garden.Term_Potting_Pot_White(Tile_Id))
            {
                Set(ref Id, _Tile.id.home.garden.potting.white);
            }

        }
        else
        if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine(Tile_Id))
        {

            // Right-side variants map to ids under _Tile.id.drink.cup, while left-side variants
            // map to ids under _Tile.id.drink.hide. The mug, tea cup and beer groups all use this
            // split.
            if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Right(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.mug.white.right);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine_Left(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.hide.cup.mug.white.left);
            }

        }
        else
        if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine(Tile_Id))
        {

            if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Right(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.tea.white.right);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Tea_Combine_Left(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.hide.cup.tea.white.left);
            }

        }
        else
        if (mag.tile_Sprite._drink.Term_Cup_Eastern_Combine(Tile_Id))
        {
            // The eastern cup group has no variant test, so every id it accepts leads to the same
            // Set call with the standard eastern cup id.
            Set(ref Id, _Tile.id.drink.cup.eastern.standard);
        }
        else
        if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine(Tile_Id))
        {

            // Worked example: an id that passes the long glass group test, fails Blue_A and passes
            // White stops at the second test. It sends the white long glass id to Set, and the
            // Brown_B through Purple_B tests are never evaluated.
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Blue_A(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Long.blue_A);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_White(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Long.white);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Brown_B(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Long.brown_B);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Red(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Long.red);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Orange_B(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Long.orange_B);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Yellow(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Long.yellow);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Green_A(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Long.green_A);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine_Purple_B(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Long.purple_B);
            }

        }
        else
        if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine(Tile_Id))
        {

            // The beer group splits the same way as mugs and tea cups: the right test is checked
            // first, then the left test.
            if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Right(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.beer.right);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Beer_Combine_Left(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.hide.cup.beer.left);
            }

        }
        else
        if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine(Tile_Id))
        {

            // Dark red is tested before plain red, so if both tests accepted one id, the dark red
            // wine glass id would be chosen.
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Red_Dark(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Wine.red_Dark);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Red(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Wine.red);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Orange_B(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Wine.orange_B);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Yellow(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Wine.yellow);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Green_A(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Wine.green_A);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine_Purple_B(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Wine.purple_B);
            }

        }
        else
        if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine(Tile_Id))
        {

            // The juice glass colours are a subset of the long glass colours, without blue and
            // white, and they map to ids under _Tile.id.drink.cup.glass_Juice.
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Red(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Juice.red);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Orange_B(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Juice.orange_B);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Yellow(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Juice.yellow);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Green_A(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Juice.green_A);
            }
            else
            if (mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine_Purple_B(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.cup.glass_Juice.purple_B);
            }

        }
        else
        if (mag.tile_Sprite._drink.Term_Bottle_Combine(Tile_Id))
        {

            // Every bottle variant, whether named by two colours or three, maps to an id under
            // _Tile.id.drink.bottle.wine. Yellow_Black is tested before Yellow_Black_White, so an
            // id accepted by both would take the two-colour id.
            if (mag.tile_Sprite._drink.Term_Bottle_Combine_Green_B_White(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.bottle.wine.green_B_White);
            }
            else
            if (mag.tile_Sprite._drink.Term_Bottle_Combine_Brown_B_Brown_A(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.bottle.wine.brown_B_Brown_A);
            }
            else
            if (mag.tile_Sprite._drink.Term_Bottle_Combine_Red_Dark_Brown_B(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.bottle.wine.red_Dark_Brown_B);
            }
            else
            if (mag.tile_Sprite._drink.Term_Bottle_Combine_Yellow_Black(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.bottle.wine.yellow_Black);
            }
            else
            if (mag.tile_Sprite._drink.Term_Bottle_Combine_Yellow_Black_White(Tile_Id))
            {
                Set(ref Id, _Tile.id.drink.bottle.wine.yellow_Black_White);
            }

        }
        else
        if (mag.tile_Sprite._stage.Term_Trumpet_Stand_Joint(Tile_Id))
        {

            // The trumpet stand joint group is the last in the chain. An id rejected by it and by
            // every group above skips all Set calls.
            if (mag.tile_Sprite._stage.Term_Trumpet_Stand_Joint_Column(Tile_Id))
            {
                Set(ref Id, _Tile.id.stage.trumpet.stand.column);
            }
            else
            if (mag.tile_Sprite._stage.Term_Trumpet_Stand_Joint_Ball_Yellow(Tile_Id))
            {
                Set(ref Id, _Tile.id.stage.trumpet.stand.ball_Yellow);
            }
            else
            if (mag.tile_Sprite._stage.Term_Trumpet_Stand_Joint_Rocket(Tile_Id))
            {
                Set(ref Id, _Tile.id.stage.trumpet.stand.rocket);
            }

        }

        // This is the only exit: it returns the value left in Id, which is 0 when no Set call ran.
        return Id;

    }
}
