/*
 * Chooses and animates sprites for tiles in the other id group: sand clocks, crosses and barber
 * rollers. _Set hands the id to the first builder whose Term_ predicate accepts it. Each builder
 * writes names, colours, mirroring and animation steps through the shared Tile_Sprite__Manager ts
 * and its temp fields. Barber rollers have a placed-tile path that reads the tile's toggle state
 * and a slot path that starts at step 1, and both end in Barber_Roller_Set.
 */
using UnityEngine;

// Tile_Sprite // Other
public class Tile_Sprite__Other : MyBehaviour
{
    public Manager mag;
    public Tile_Sprite__Manager ts;
    
    public _Sand_Clock _sand_Clock = new _Sand_Clock();
    
    public class _Sand_Clock
    {
        public readonly string sprite_Name = "Tile_Sand_Clock";
    }
    
    public _Cross _cross = new _Cross();
    
    public class _Cross
    {
        public readonly string sprite_Name = "Tile_Cross";
    }
    
    public _Barber_Roller _barber_Roller = new _Barber_Roller();
    
    public class _Barber_Roller
    {
        public readonly string sprite_Name = "Tile_Barber_Roller";
    }
    
    
    /// <summary>
    /// The predicates are tried in a fixed order and only the first match runs; the grid arguments
    /// go only to the sand clock and barber roller builders, and an unclaimed id just gets
    /// _Sprite_Refresh(0).
    /// </summary>
    public void _Set(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        if(Term_Sand_Clock(Id)){ Sand_Clock(Tiles, Depth, X, Y, I, J, Id); }
        else if(Term_Cross(Id)){ Cross(Id); }
        else if(Term_Barber_Roller(Id)){ Barber_Roller(Tiles, Depth, X, Y, I, J, Id); }
        else{ ts._Sprite_Refresh(0); }
    }
    
    
    public bool Term_Sand_Clock(int Id)
    {
        // Accepts the whole id span from orange_B to pink, so an id inside it that none of the
        // four branches in Sand_Clock matches keeps the bare base name with no colour suffix.
        if(MyExtension.Inside_Equal((int)Id, (int)_Tile.id.other.sand_Clock.orange_B, (int)_Tile.id.other.sand_Clock.pink)){ return true; }
        return false;
    }
    private void Sand_Clock(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        // The base name must be set before the colour suffix is added to sprite 0; the final
        // refresh uses the shared sand clock step, so every sand clock shows the same frame.
        ts._Set_Sprite_Name(_sand_Clock.sprite_Name, 0);
        
        // ----------------------------------------
        
        // Tile_Change
        if(Id == _Tile.id.other.sand_Clock.orange_B){ ts._String_Add(str_Orange+str_B, 0); }
        else if(Id == _Tile.id.other.sand_Clock.green_A){ ts._String_Add(str_Green+str_A, 0); }
        else if(Id == _Tile.id.other.sand_Clock.blue_A){ ts._String_Add(str_Blue+str_A, 0); }
        else if(Id == _Tile.id.other.sand_Clock.pink){ ts._String_Add(str_Pink, 0); }
        
        // ----------------------------------------
        
        // Animation
        ts._Sprite_Refresh(ts.animation.types[ts.animation._id.sand_Clock].step);
    }
    
    
    public bool Term_Cross(int Id){
        if(Id == _Tile.id.other.cross.white || Id == _Tile.id.other.cross.brown_B){ return true; }
        return false;
    }
    public void Cross(int Id){
        ts.Sprite_Multi(Id, 2, _cross.sprite_Name, 0);
        if(Id == _Tile.id.other.cross.white){ ts._Sprite_Color(_Palette._grey._20, _Palette.white, 0); }
        else if(Id == _Tile.id.other.cross.brown_B){ ts._Sprite_Color(_Palette._brown.b._2_5, _Palette._brown.b._1_5, 0); }
    }
    
    
    public bool Term_Barber_Roller(int Id){
        if(Id == _Tile.id.other.barber_Roller.right || Id == _Tile.id.other.hide.barber_Roller.left){ return true; }
        return false;
    }
    private void Barber_Roller(Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
    {
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();
        ts.Check_Same_Vertical(Tiles, Depth, X, Y, I, J, Id);
        
        // Maps toggle state to the loop's start frame: 0 gives 1, 1 follows the shared barber
        // roller step, and 2 runs it backwards as step_Max - (step - 1), so with step_Max 8 a
        // shared step of 3 gives 6 and step 1 gives 8. Other states leave ts.temp.step as set
        // earlier.
        int state = Tiles[X, Y, Depth].toggle.state;
        if(state == 0){ Set(ref ts.temp.step, 1); }
        else if(state == 1){ Set(ref ts.temp.step, ts.animation.types[ts.animation._id.barber_Roller].step); }
        else if(state == 2)
        {
            int step = ts.animation.barber_Roller.step_Max - (ts.animation.types[ts.animation._id.barber_Roller].step - 1);
            Set(ref ts.temp.step, step);
        }
        
        Barber_Roller_Set(Id, ts.temp.step);
    }
    
    /// <summary>
    /// Slot path: there is no grid here, so Check_Same_Vertical is skipped and the animation step
    /// defaults to 1.
    /// </summary>
    public void Barber_Roller_Slot(int Id){
        ts.Same_Container(2);
        ts.Same_Slot_Vertical();
        
        Barber_Roller_Set(Id);
    }
    
    void Barber_Roller_Set(int Id, int Animation_Step = 1)
    {
        ts.Tile_Reset_Multi(Id, 3, _barber_Roller.sprite_Name, false);
        
        // Name, Sprite_Set
        ts._String_Add(str_Back, 0);
        ts._String_Add(str_Back, 1);
        ts._String_Add(str_Front, 2);
        // Only the front sprite's name is passed through Direction_Vertical; the two back names
        // stay plain.
        ts.name.Direction_Vertical(ref ts.temp.sprite_Names[2]);
        
        // ----------------------------------------
        
        // Set_And_Name___Sprite_Refresh_Sprite
        ts._Sprites_Refresh(0);
        ts._Sprite_Color(_Palette.white, _Palette.white, 1);
        
        // Only the right id mirrors the two back sprites by negating their X scale; the left id
        // keeps them as drawn.
        if(Id == _Tile.id.other.barber_Roller.right)
        {
            ScaleMultiplyX(ts.temp._objects[0], -1.0f);
            ScaleMultiplyX(ts.temp._objects[1], -1.0f);
        }
        
        // ----------------------------------------
        
        Set(ref ts.temp.id_1, 0);
        Set(ref ts.temp.id_2, 1);
        Set(ref ts.temp.step_Max, ts.animation.barber_Roller.step_Max);
        // Passes sprites 0 and 1, a vertical fill, the start step and the barber roller step_Max
        // to Sprite_Loop; the front sprite 2 is not part of the loop.
        ts.Sprite_Loop(ts.temp.id_1, ts.temp.id_2, UIBasicSprite.FillDirection.Vertical, Animation_Step, ts.temp.step_Max, axis_Y, increase_int);
    }
}
