/*
 * Tracks grid cells that carry an active state and plays them out frame by frame. Check records
 * the coordinates of each cell whose state id is not _null in the tiles list. _Update walks that
 * list, and Run sends each cell to the closestool, swing or drum-kit routine by its state id. Each
 * routine advances the cell's step and timer, redraws it through ts._Set, and resets it with
 * Tile_Clear when its run is over. Term_Action_State is the interaction entry point that starts or
 * boosts these states on the shared grid mag.tile.tiles. Tile_Clear leaves the list entry in
 * place, and Clear empties the list so Check can refill it.
 */
using UnityEngine;
using System.Collections.Generic;

//-----------------------------------------------------
/*
  {Overview Of This Class}
    
      1. manager for sprite of tile
         interacted with player
*/
//-----------------------------------------------------
public class Tile_Sprite__State : MyBehaviour
{
////------------------------------------------------------------
	
	public Manager   mag;
	/// <summary>
	/// Sprite manager that every run routine calls with Is_Animation true after a step change.
	/// </summary>
	public Tile_Sprite__Manager   ts;
	
	/// <summary>
	/// Coordinates of the cells Check found with a non-null state. Entries stay here after their
	/// cell is cleared, until Clear runs.
	/// </summary>
	public List<Tile>   tiles = new List<Tile>();
	
	public _Closestool   _closestool = new _Closestool();
	public _Drum_Kit   _drum_Kit = new _Drum_Kit();
	
////------------------------------------------------------------
///----------------------------
//-
   public void _Update (Tile__Manager.Tiles[,,] Tiles)
   {
    // An empty list runs nothing.
    if (tiles.Count > 0) {
    	for (int list = 0; list < tiles.Count; list++) {
    		 Run(Tiles, list);
    	}
    }
   }
   /// <summary>
   /// The first matching state id wins. A cell whose id matches none of the cases, including _null
   /// after Tile_Clear, is skipped.
   /// </summary>
   private void Run (Tile__Manager.Tiles[,,] Tiles, int List_Id)
   {
   	   int x = tiles[List_Id].x;
   	   int y = tiles[List_Id].y;
   	   int depth = tiles[List_Id].depth;
   	   int state = Tiles[x,y,depth].state.id;
   	   if (state == mag.tile._state.id.closestool) {
   	   	   Run_Closestool(Tiles, List_Id);
   	   }
   	   else if (state == mag.tile._state.id.swing) {
   	   	 Run_Swing(Tiles, List_Id);
   	   }
   	   else if (Term_Run_Drum_Kit(state)) {
   	   	 Run_Drum_Kit(Tiles, List_Id);
   	   }
   }
   /////エリアはカブってはいけない
   private void Run_Closestool (Tile__Manager.Tiles[,,] Tiles, int List_Id)
   {
   	   // Term_Timer_Step_Loop receives the step, bounded from 1 to step_Max, and the timer, both
   	   // by ref. Counting and redrawing happen only on frames where that call returns true.
   	   int x = tiles[List_Id].x;
   	   int y = tiles[List_Id].y;
   	   int i = tiles[List_Id].i;
   	   int j = tiles[List_Id].j;
   	   int depth = tiles[List_Id].depth;
   	   //アニメーションを進める
   	   if (Term_Timer_Step_Loop(ref  Tiles[x,y,depth].state.step, 1, _closestool.step_Max, ref  Tiles[x,y,depth].state.timer, _closestool.time, true)) 
   	   {
   	   	   //4ステップのうち、1ステップの時だけ（一度だけ）処理を行う
   	   	   if (Tiles[x,y,depth].state.step == 1) {
   	   	   	    ////カウント
   	   	    	Tiles[x,y,depth].state.number += 1;
   	    	    // Activation zeroes number, so the cell clears on the 25th counted pass through
   	    	    // step 1. The redraw below still runs afterwards, using the cleared state.
   	    	    if (Tiles[x,y,depth].state.number >= _closestool.number) {
   	    		    Tile_Clear(Tiles, x,y,depth);
   	    	    } 
   	   	   }
   	    	    //_Closet -> Setting
   	    	    //_Closets -> Bcs Depth Matter
   	    	    ts._Set(Tiles, depth, x,y,i,j,Is_Animation: true);
	   }
   }
   /// <summary>
   /// The timer grows by MyExtension.TiMe of the current speed. Its integer part picks the
   /// animation step, and the speed decays until the swing is cleared.
   /// </summary>
   private void Run_Swing (Tile__Manager.Tiles[,,] Tiles, int List_Id)
   {
   	   int x = tiles[List_Id].x;
   	   int y = tiles[List_Id].y;
   	   int i = tiles[List_Id].i;
   	   int j = tiles[List_Id].j;
   	   int depth = tiles[List_Id].depth;
   	   ///---------------------------
   	   //↑ update() timer with time.delta
   	   //- but step should be 0 ~ starging
   	   Tiles[x,y,depth].state.timer += MyExtension.TiMe(Tiles[x,y,depth].state.speed);
   	   // Wraps the timer by one step_Max when it passes that value.
   	   if (Tiles[x,y,depth].state.timer > mag.character.state.special.tile._swing.step_Max) {
   	   	   Tiles[x,y,depth].state.timer -= mag.character.state.special.tile._swing.step_Max;
   	   }
   	   // The cast truncates the timer. For example, a timer of 3.7 gives next 4, and a timer of
   	   // 1.0, right after activation, gives next 2.
   	   int next = 1 + (int)Tiles[x,y,depth].state.timer;
        ////安全対策
        //ioなら、１回ループでttをセットしたら、ずっとSetされるため（but ここは、0.5で初めてSetされる）
   	    if (next > mag.character.state.special.tile._swing.step_Max) {
   	    	Set(ref  next, mag.character.state.special.tile._swing.step_Max);
   	    }
   	   ///時がnext なら、stepをnextに
   	   if (Tiles[x,y,depth].state.step != next) {
   	   	   // The stored step is next minus one, the timer's integer part. A timer of 3.7 stores
   	   	   // step 3.
   	   	   Set(ref  Tiles[x,y,depth].state.step, (next - 1));//ここは−１
   	   	   ts._Set(Tiles, depth, x,y,i,j,Is_Animation: true);
   	   	   ///sound
   	   	   //Center Of Wait
   	   	   //6 16 <- Check On "how to get tile information"(google slide)
   	   	   if (mag.tile.tiles[x,y,depth].state.step == 6 || mag.tile.tiles[x,y,depth].state.step == 16) {
   	   	   	// The swing sound plays when the step read from mag.tile.tiles is 6 or 16.
   	   	   	mag.sound.Play(_Sound._id.se.swing);
   	   	   }
   	    }
        //各ループごとに、speedは0.01ずつ、①一定時間ごとか②アニメーションキーごとずつ減速するように
        //Checked By Course
	   if (Tiles[x,y,depth].state.speed >= mag.character.state.special.tile._swing.speed.min) {
	   	   if (Tiles[x,y,depth].state.speed > mag.character.state.special.tile._swing.speed.min) {
        	   // Lowers the speed by the time-scaled decelerate amount. Check_Target_Bigger
        	   // receives this value together with min.
        	   float n1 = Tiles[x,y,depth].state.speed - MyExtension.TiMe(mag.character.state.special.tile._swing.speed.decelerate);
        	   Check_Target_Bigger(ref  Tiles[x,y,depth].state.speed, n1, mag.character.state.special.tile._swing.speed.min);
        	   /////swing stop
	   	   }
	   	   //min
	   	   if (Tiles[x,y,depth].state.speed == mag.character.state.special.tile._swing.speed.min) {
	   	   	   //速さが強制力、ごとに０になるときは、pari tile消す
	   	   	   if (Tiles[x,y,depth].state.step == 0 || Tiles[x,y,depth].state.step == 9) {
  		 	    	 // Once the speed sits exactly at min, the swing is removed only when its step
  		 	    	 // is 0 or 9.
  		 	    	 Tile_Clear(Tiles, x,y,depth);
	   	   	   }
	   	   }
	   }
   }
//////////////
private bool Term_Run_Drum_Kit (int State)
{
	// True only for the five drum-kit states: hi_Hats, crash, snare, floor and ride.
	if (State == mag.tile._state.id.drum_Kit.hi_Hats
	||  State == mag.tile._state.id.drum_Kit.crash
	||  State == mag.tile._state.id.drum_Kit.snare
    ||  State == mag.tile._state.id.drum_Kit.floor
	||  State == mag.tile._state.id.drum_Kit.ride) {
      	return true;
	}
	return false;
}
   private void Run_Drum_Kit (Tile__Manager.Tiles[,,] Tiles, int List_Id)
   {
   	 int x = tiles[List_Id].x;
   	 int y = tiles[List_Id].y;
   	 int i = tiles[List_Id].i;
   	 int j = tiles[List_Id].j;
   	 int depth = tiles[List_Id].depth;
   	////------------------
   	 int state = Tiles[x,y,depth].state.id;
   	 // Term_Timer_Step advances the step by ref on the _drum_Kit.time interval. All checks below
   	 // run only on frames where it returns true.
   	 if (Term_Timer_Step(ref  Tiles[x,y,depth].state.step, ref  Tiles[x,y,depth].state.timer, _drum_Kit.time, true)) {
   	 	int step = Tiles[x,y,depth].state.step;
   	 	if (state == mag.tile._state.id.drum_Kit.hi_Hats || state == mag.tile._state.id.drum_Kit.crash || state == mag.tile._state.id.drum_Kit.ride) {
   	 		// The cymbal states hi_Hats, crash and ride clear once the step reaches 5.
   	 		if (step >= _drum_Kit.step.cymbal) {
   	 			Tile_Clear(Tiles, x,y,depth);
   	 		}
   	 	}
   	 	else if (state == mag.tile._state.id.drum_Kit.snare || state == mag.tile._state.id.drum_Kit.floor) {
   	 		// Snare and floor clear once the step reaches 1, giving them a shorter run than the
   	 		// cymbals.
   	 		if (step >= _drum_Kit.step.drum) {
   	 			Tile_Clear(Tiles, x,y,depth);
   	 		}
   	 	}
   	 	////setting
   	 	ts._Set(Tiles, depth, x,y,i,j,Is_Animation: true);
   	 }
   }
////------------------------------------------------------------

   public void Clear ()
   {
   	tiles.Clear();
   }
   /// <summary>
   /// Cells with the _null state are ignored. Each other call appends a new entry and does not look
   /// for coordinates already in the list.
   /// </summary>
   public void Check (Tile__Manager.Tiles[,,] Tiles, int Depth, int X, int Y, int I, int J)
   {
   	 if (Tiles[X,Y,Depth].state.id != mag.tile._state.id._null) {
   	 	tiles.Add(new Tile());
   	 	int add = tiles.Count - 1;
   	 	Set(ref  tiles[add].depth, Depth);
   	 	Set(ref  tiles[add].x, X);
   	 	Set(ref  tiles[add].y, Y);
   	 	Set(ref  tiles[add].i, I);
   	 	Set(ref  tiles[add].j, J);
   	 }
   }
   /// <summary>
   /// Resets the cell to _null and zeroes all four counters, so Run skips the cell from then on.
   /// </summary>
   public void Tile_Clear (Tile__Manager.Tiles[,,] Tiles, int X, int Y, int Depth)
   {
   	Set(ref  Tiles[X,Y,Depth].state.id, mag.tile._state.id._null);
   	Zero(ref  Tiles[X,Y,Depth].state.step);
   	Zero(ref  Tiles[X,Y,Depth].state.timer);
   	Zero(ref  Tiles[X,Y,Depth].state.number);
   	Zero(ref  Tiles[X,Y,Depth].state.speed);
   }
   /// <summary>
   /// Truncates the tile position to grid indices and tests every collider depth. All three checks
   /// run at each depth even after one succeeds, and the result is true if any of them matched.
   /// </summary>
   public bool Term_Action_State (Vector2 Position_World, Vector2 Position_Tile, bool Is_Player = true)
   {
	   bool result = false;
	   int current_Pos_X = (int)Position_Tile.x;
	   int current_Pos_Y = (int)Position_Tile.y;

	   for (int depth = 0; depth < _Tile.depth.collider; depth++) {
		 int depth_Id = mag.tile.Origin_Id(Position_Tile, depth);
		 ///////////////////////   
		 if (Term_Action_State_Closestool(depth_Id, current_Pos_X, current_Pos_Y, depth, Position_World)) {
		   True(ref  result);
	     }
		 if (Term_Action_State_Swing(depth_Id, current_Pos_X, current_Pos_Y, depth)) {
			True(ref  result);
		 }
		 if (Term_Action_State_Gacha(depth_Id, Position_Tile, Is_Player)) {
			True(ref  result);
	     }
	   }
	   return result;
   }
   //--------
   private bool Term_Action_State_Closestool(int Id, int X, int Y, int Depth, Vector2 Position_World)
   {
      // Starts, or restarts, the closestool state with step 1 and zeroed counters. It then
      // refreshes the graphics and plays the flush sound at the world position.
      if (mag.tile_Sprite._home_Toilet.Term_Closestool(Id)) {
  	    Set(ref  mag.tile.tiles[X,Y,Depth].state.id, mag.tile._state.id.closestool);
  	    One(ref  mag.tile.tiles[X,Y,Depth].state.step);
  	    Zero(ref  mag.tile.tiles[X,Y,Depth].state.timer);
  	    Zero(ref  mag.tile.tiles[X,Y,Depth].state.number);
  	    //refresh graphic
  	    //refresh --> now --> sprite considering is it exist or not..
  	    mag.graphic.Refresh_Now();
  	    //sound
  	    mag.sound.Play(_Sound._id.se.flush_Toilet, Position_World);
  	    return true;
      }
      return false;
   }
   private bool Term_Action_State_Swing(int Id, int X, int Y, int Depth)
   {
      // Returns true for any swing tile, whether it starts a new swing or speeds up one already
      // moving.
      if (mag.tile_Sprite._park.Term_Swing(Id)) {
      	///------------------------------------
      	if (mag.tile.tiles[X,Y,Depth].state.id == mag.tile._state.id._null) {
      		////Activate new swing
      		Set(ref  mag.tile.tiles[X,Y,Depth].state.id, mag.tile._state.id.swing);
      		Set(ref  mag.tile.tiles[X,Y,Depth].state.timer, 1f);
      		// A new swing begins with timer 1, which makes Run_Swing's first next equal 2, and
      		// with speed min plus 1, so it decelerates before clearing.
      		Set(ref  mag.tile.tiles[X,Y,Depth].state.speed, (mag.character.state.special.tile._swing.speed.min + 1f));
      		mag.graphic.Refresh_Now();
      	}
      	else {
      		///------------------------------------
      		//speedを増幅
      		mag.tile.tiles[X,Y,Depth].state.speed += mag.character.state.special.tile._swing.speed.add;
      		// Each extra push adds speed.add, capped at speed.max.
      		if (mag.tile.tiles[X,Y,Depth].state.speed > mag.character.state.special.tile._swing.speed.max) {
      			Set(ref  mag.tile.tiles[X,Y,Depth].state.speed, mag.character.state.special.tile._swing.speed.max);
      		}
      	}
      	return true;
      }
      return false;
   }
   private bool Term_Action_State_Gacha(int Id, Vector2 Position_Tile, bool Is_Player)
   {
	      // Only a player interaction can spawn a gacha ball. It appears at the tile position,
	      // facing the player's direction.
	      if (Is_Player) {
	      	   if (_Tile.tiles[Id].interacts[_Tile.interact.gacha]) {
		           mag.objects.Add_Gacha_Ball_Player(Position_Tile, mag.player.phy.direction);
                   return true;
	      	   }
	      }
	      return false;
   }
////------------------------------------------------------------

////------------------------------------------------------------

	[System.Serializable]
public class Tile
{
	/// <summary>
	/// Grid indices for a tracked cell. i and j are only passed through to ts._Set.
	/// </summary>
	public int depth;
	public int x;
	public int y;
	public int i;
	public int j;
}
////----------------------
	[System.Serializable]
public class _Closestool
{
	/// <summary>
	/// Seconds per closestool step, the highest step, and the number of counted loops before the
	/// cell clears.
	/// </summary>
	public readonly float time = 0.075f;
    public readonly int step_Max = 3;
	public readonly int number = 25;
}
////----------------------
public class _Drum_Kit
{
	/// <summary>
	/// Step interval in seconds for every drum-kit state.
	/// </summary>
	public readonly float time = 0.1f;

	public Step step = new Step();
   ////--------
   [System.Serializable]
   public class Step
   {
   	 /// <summary>
   	 /// Clearing steps: cymbals clear at step 5, drums at step 1.
   	 /// </summary>
   	 public readonly int cymbal = 5;
   	 public readonly int drum = 1;
   }
}
////----------------------
////------------------------------------------------------------

}
