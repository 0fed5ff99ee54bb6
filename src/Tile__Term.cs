/*
 * Answers yes-or-no questions about tile ids. Most methods read one flag, or combine several, from
 * the interacts table of _Tile.tiles[Id], so Id must be a valid index into _Tile.tiles. Others
 * compare Id with slot-type ranges and fixed ids, or ask the sprite groups under mag.tile_Sprite.
 * The methods keep no state of their own, so they can be called in any order. Only the ones that
 * use mag need that field assigned.
 */
using UnityEngine;

public class Tile__Term : MyBehaviour
{
    // Others
    public Manager mag;

    // Id empty
    public bool Id__Empty(int Id)
    {
        // Only the single _Tile.id.empty value counts as empty.
        if (Id == _Tile.id.empty)
        {
            return true;
        }
        return false;
    }

    // Id animal
    public bool Id__Animal(int Id)
    {
        // Tests Id against the start and end of the animal slot type with Inside_Equal.
        if (MyExtension.Inside_Equal(Id, _Tile.slot_Types[_Tile.slot_Type.nature.animal].start, _Tile.slot_Types[_Tile.slot_Type.nature.animal].end))
        {
            return true;
        }
        return false;
    }

    // Id pick handheld up
    public bool Id__Pick__Handheld_Up__Skip_Record(int Id)
    {
        // Nature
        if (mag.tile_Sprite._nature_Object.Term_Feces_Combine(Id) ||
            // Village
            mag.tile_Sprite._village.Term_Torch(Id))
        {
            // The nature and village checks run for every Id, before any slot type is looked at.
            return true;
        }

        // Home
        if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.kitchen))
        {
            // The home, drink and stage branches form one else-if chain. Only the first slot type
            // that matches Id is examined, and a false there ends the search.
            if (mag.tile_Sprite._home_Kitchen.Term_Broom(Id))
            {
                return true;
            }
        }
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.entrance))
        {
            if (mag.tile_Sprite._home_Entrance.Term_Umberlla(Id) ||
                mag.tile_Sprite._home_Entrance.Term_Umberlla_Rack_Combine(Id))
            {
                return true;
            }
        }
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.garden))
        {
            if (mag.tile_Sprite._home_Garden.Term_Potting(Id) ||
                mag.tile_Sprite._home_Garden.Term_Watering_Can(Id))
            {
                return true;
            }
        }
        // Drink
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.drink))
        {
            if (mag.tile_Sprite._drink.Term_Cup_Mug_Combine(Id) ||
                mag.tile_Sprite._drink.Term_Cup_Tea_Combine(Id) ||
                mag.tile_Sprite._drink.Term_Cup_Eastern_Combine(Id) ||
                mag.tile_Sprite._drink.Term_Cup_Glass_Long_Combine(Id) ||
                mag.tile_Sprite._drink.Term_Cup_Beer_Combine(Id) ||
                mag.tile_Sprite._drink.Term_Cup_Glass_Wine_Combine(Id) ||
                mag.tile_Sprite._drink.Term_Cup_Glass_Juice_Combine(Id) ||
                mag.tile_Sprite._drink.Term_Bottle_Combine(Id))
            {
                return true;
            }
        }
        // Stage
        else if (_Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.stage))
        {
            if (mag.tile_Sprite._stage.Term_Trumpet(Id) ||
                mag.tile_Sprite._stage.Term_Trumpet_Stand_Joint(Id))
            {
                return true;
            }
        }

        return false;
    }

    // Id drink
    public bool Id__Drink(int Id)
    {
        // True inside the drink slot range, or for the seven hidden drink ids listed in
        // Id__Drink__Hide.
        if (MyExtension.Inside_Equal(Id, _Tile.slot_Types[_Tile.slot_Type.drink].start, _Tile.slot_Types[_Tile.slot_Type.drink].end) || Id__Drink__Hide(Id))
        {
            return true;
        }
        return false;
    }
    bool Id__Drink__Hide(int Id)
    {
        if (Id == _Tile.id.drink.hide.cup.mug.white.left ||
            Id == _Tile.id.drink.hide.cup.mug.white.hot_Left ||
            Id == _Tile.id.drink.hide.cup.tea.white.left ||
            Id == _Tile.id.drink.hide.cup.tea.white.hot_Left ||
            Id == _Tile.id.drink.hide.cup.beer.left ||
            Id == _Tile.id.drink.hide.carton.rectangle.milk.right ||
            Id == _Tile.id.drink.hide.carton.rectangle.lemon_Tea.right)
        {
            return true;
        }
        return false;
    }

    // Id covered
    public bool Id__Covered(int Id)
    {
        // Any one of nine checks is enough. Wallpaper is matched by slot type, the rest through
        // their sprite groups.
        if (mag.tile_Sprite._nature_Element.Term__Liquid(Id) ||
            mag.tile_Sprite._village.Term_Brick_Standard(Id) ||
            _Tile.Term_Slot_Type_All(Id, _Tile.slot_Type.home.wallpaper) ||
            mag.tile_Sprite._home_Window.Term__Window(Id) ||
            mag.tile_Sprite._home_Window.Term__Glass__Border__Plane(Id) ||
            mag.tile_Sprite._home_Curtain.Term_Curtain_Open(Id) ||
            mag.tile_Sprite._home_Curtain.Term_Curtain_Close_Full(Id) ||
            mag.tile_Sprite._japanese_Frame.Term__Dojo(Id) ||
            mag.tile_Sprite._block.Term_Cube(Id))
        {
            return true;
        }
        return false;
    }

    // Interact liquid
    public bool Interact__Liquid(int Id)
    {
        // True when either the water or the lava flag is set.
        if (Interact__Water(Id) ||
            Interact__Lava(Id))
        {
            return true;
        }
        return false;
    }

    // Interact water
    public bool Interact__Water(int Id)
    {
        // Reads one entry of the tile's interacts table. An Id outside _Tile.tiles fails with an
        // exception instead of returning false.
        return _Tile.tiles[Id].interacts[_Tile.interact.liquid.water];
    }

    // Interact lava
    public bool Interact__Lava(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.liquid.lava];
    }

    // Interact explode
    public bool Interact__Explode(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.explode];
    }

    // Interact pick standard
    public bool Interact__Pick(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.pick.standard];
    }

    // Interact pick change
    public bool Interact__Pick__Change(int Id)
    {
        // This flag is separate from Interact__Pick, so a tile can carry either one, both or
        // neither.
        return _Tile.tiles[Id].interacts[_Tile.interact.pick.change];
    }

    // Interact food
    public bool Interact__Food(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.food];
    }

    // Interact kiss
    public bool Interact__Kiss(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.kiss];
    }

    // Interact stair
    public bool Interact__Stair(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.stair];
    }

    // Interact climb
    public bool Interact__Climb(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.climb];
    }

    // Interact sit
    public bool Interact__Sit(int Id)
    {
        // True when any of the left, right or front sit flags is set. Interact__Sit__All needs all
        // three, and Interact__Sit__Front reads only the front flag.
        if (_Tile.tiles[Id].interacts[_Tile.interact.sit.left] ||
            _Tile.tiles[Id].interacts[_Tile.interact.sit.right] ||
            _Tile.tiles[Id].interacts[_Tile.interact.sit.front])
        {
            return true;
        }
        return false;
    }

    // Interact sit front
    public bool Interact__Sit__Front(int Id)
    {
        if (_Tile.tiles[Id].interacts[_Tile.interact.sit.front])
        {
            return true;
        }
        return false;
    }

    // Interact sit all
    public bool Interact__Sit__All(int Id)
    {
        // All three directions must be set. A tile with only some of them gives false here but
        // true from Interact__Sit.
        if (_Tile.tiles[Id].interacts[_Tile.interact.sit.left] &&
            _Tile.tiles[Id].interacts[_Tile.interact.sit.right] &&
            _Tile.tiles[Id].interacts[_Tile.interact.sit.front])
        {
            return true;
        }
        return false;
    }

    // Interact sit change direction
    public bool Interact__Sit__Change_Direction(int Id)
    {
        // A flag of its own, not derived from the left, right and front sit flags.
        return _Tile.tiles[Id].interacts[_Tile.interact.sit.change_Direction];
    }

    // Interact kneel
    public bool Interact__Kneel(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.kneel];
    }

    // Interact sleep
    public bool Interact__Sleep(int Id)
    {
        // Any one of the left, right or front sleep flags makes this true.
        if (_Tile.tiles[Id].interacts[_Tile.interact.sleep.left] ||
            _Tile.tiles[Id].interacts[_Tile.interact.sleep.right] ||
            _Tile.tiles[Id].interacts[_Tile.interact.sleep.front])
        {
            return true;
        }
        return false;
    }

    // Interact defecate
    public bool Interact__Defecate(int Id)
    {
        // Same any-of rule as Interact__Sit, over the right, left and front defecate flags.
        if (_Tile.tiles[Id].interacts[_Tile.interact.defecate.right] ||
            _Tile.tiles[Id].interacts[_Tile.interact.defecate.left] ||
            _Tile.tiles[Id].interacts[_Tile.interact.defecate.front])
        {
            return true;
        }
        return false;
    }

    // Interact defecate front
    public bool Interact__Defecate__Front(int Id)
    {
        if (_Tile.tiles[Id].interacts[_Tile.interact.defecate.front])
        {
            return true;
        }
        return false;
    }

    // Interact defecate all
    public bool Interact__Defecate__All(int Id)
    {
        // Needs the right, left and front defecate flags together. One missing direction gives
        // false even though Interact__Defecate is true.
        if (_Tile.tiles[Id].interacts[_Tile.interact.defecate.right] &&
            _Tile.tiles[Id].interacts[_Tile.interact.defecate.left] &&
            _Tile.tiles[Id].interacts[_Tile.interact.defecate.front])
        {
            return true;
        }
        return false;
    }


    // Interact swing
    public bool Interact__Swing(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.swing];
    }


    // Interact hide
    public bool Interact__Hide(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.hide];
    }

    // Interact piano front
    public bool Interact__Piano__Front(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.piano.front];
    }

    // Interact vibraphone
    public bool Interact__Vibraphone(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.vibraphone];
    }

    // Interact drum kit
    public bool Interact__Drum_Kit(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.drum_Kit];
    }

    // Interact Taiko
    public bool Interact__Taiko(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.taiko];
    }

    // Interact tourist train
    public bool Interact__Tourist_Train(int Id)
    {
        return _Tile.tiles[Id].interacts[_Tile.interact.tourist_Train];
    }

    // Light level
    public bool Light(int Id)
    {
        // Any nonzero light_Level counts, including a negative one. Only the yes-or-no answer is
        // returned, not the level.
        if (_Tile.tiles[Id].light_Level != 0)
        {
            return true;
        }
        return false;
    }
}
