/*
 * Runs the player's ground states that involve no walking: idle, shy, carrying, stun, look-up,
 * crouching down, and picking up or putting down handheld items and objects. Entry methods such as
 * Idle, Stun or Pick__Objects__Up set the state through the shared Player__State and prepare
 * animation or sprite data on ply. The matching *__Update methods run the animation and poll
 * timers, then chain into the next state. Handheld picking happens in two steps. First
 * Term__Pick__Handheld__Down decides what to do and fills its ref outputs. Then
 * Pick__Handheld__Up, Down or Change edits the tile map, records the edit, sends it to other
 * players and swaps the handheld dressing.
 */
using UnityEngine;

public class Player__State__Standard__Ground__Static : MyBehaviour
{
	//---------------//
	
	public Manager mag ;
	
	public Player__Manager ply = null ;
	
	public Player__State state = null ;
	
	public Player__Sprite sprite ;
	
	public Player__State__Common common = null ;
	
	public Player__State__Standard standard = null ;
	public Player__State__Standard__Ground__Static__Squat squat = null ;
	public Player__State__Standard__Ground__Dynamic dynamic = null ;
	
	//---------------//
	//アイドル | アイドル_
	
	void Idle__Move_Combo (bool Move_Combo, int Direction)
	{
		// When Move_Combo is set, the run direction is stored and the run timer is refilled to
		// move_Combo.time. Otherwise only the timer is zeroed, and the stored direction is left as
		// it was.
		if (Move_Combo)
		{
			Set (ref ply.input.move_Combo.run.direction, Direction);
			Set (ref ply.input.move_Combo.run.timer, ply.input.move_Combo.time);
		}
		else
		{
			Zero (ref ply.input.move_Combo.run.timer);
		}
	}
	
	/// <summary>
	/// Rebuilds the animation for the current idle variant without changing which variant it is.
	/// The two shy branches go back through Idle__Shy and Idle__Carry__Shy, which restart the shy
	/// duration. If ply.state is none of the four idle ids, nothing happens.
	/// </summary>
	public void Idle__Animation__Refresh ()
	{
		// 通常
		if (ply.state == mag.character.state._id.idle.standard)
		{
			state.Set__Speed_Zero (mag.character.state._id.idle.standard);
			Idle__Animation_Setup ();
		}
		
		// 恥ずかしがる
		else if (ply.state == mag.character.state._id.idle.shy)
		{
			Idle__Shy ();
		}
		
		// 運び
		else if (ply.state == mag.character.state._id.idle.carry)
		{
			state.Set__Speed_Zero (mag.character.state._id.idle.carry);
			Idle__Carry__Animation_Setup ();
		}
		
		// 運び_恥ずかしがる
		else if (ply.state == mag.character.state._id.idle.carry_Shy)
		{
			Idle__Carry__Shy ();
		}
	}
	
	void Idle__Animation_Setup ()
	{
		// Setup writes the starting animation index, the timer and four arm angles through ref.
		// Idle__Update later reads those angles by value.
		mag.character.state.standard.ground.Idle__Standard__Animation__Setup (
			ply.image,
			ply.dressing_Id,
			ref ply.states._idle.animation,
			ref ply._animation.timer,
			ref ply._animation.arm.right.root.angle,
			ref ply._animation.arm.right.lower.angle,
			ref ply._animation.arm.left.root.angle,
			ref ply._animation.arm.left.lower.angle
		);
	}
	
	/// <summary>
	/// With both defaults, a plain idle entry zeroes any pending run combo timer.
	/// </summary>
	public void Idle (bool Move_Combo = false, int Direction = 0)
	{
		// 初期処理
		state.Set__Speed_Zero (mag.character.state._id.idle.standard);
		Idle__Move_Combo (Move_Combo, Direction);
		Idle__Animation_Setup ();
	}
	
	/// <summary>
	/// Advances only ply._animation.timer and reads the arm angles stored by Idle__Animation_Setup,
	/// so it depends on setup having run for this state.
	/// </summary>
	public void Idle__Update ()
	{
		// 処理
		mag.character.state.standard.ground.Idle__Standard__Animation__Run (
			ply.image,
			ply.states._idle.animation,
			ref ply._animation.timer,
			ply._animation.arm.right.root.angle,
			ply._animation.arm.right.lower.angle,
			ply._animation.arm.left.root.angle,
			ply._animation.arm.left.lower.angle
		);
	}
	
	//--//
	
	public void Idle__Shy ()
	{
		// 初期処理
		state._Set (mag.character.state._id.idle.shy, 0, mag.character.state.common._shy.time);
		// Shy reuses the standard idle animation; only the state id and the duration passed to
		// _Set differ.
		Idle__Animation_Setup ();
	}
	
	public void Idle__Shy__Update ()
	{
		Idle__Update ();
		
		// When Term_Timer returns true for ply._sprite.timer against ply._sprite.time, shy ends
		// and the player returns to Idle with the combo timer zeroed.
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
		{
			// 終了判定
			
			Idle (false);
		}
	}
	
	//--//
	
	void Idle__Carry__Animation_Setup ()
	{
		// Carry setup fills only the right arm angles; the left arm values on ply._animation keep
		// whatever they held before.
		mag.character.state.standard.ground.Idle_Carry_Animation_Setup (
			ply.image,
			ply.dressing_Id,
			ref ply.states._idle.animation,
			ref ply._animation.timer,
			ref ply._animation.arm.right.root.angle,
			ref ply._animation.arm.right.lower.angle
		);
	}
	
	public void Idle__Carry (bool Move_Combo = false, int Direction = 0)
	{
		// 初期処理
		state.Set__Speed_Zero (mag.character.state._id.idle.carry);
		True (ref ply.phy.is_Refresh);
		// The carried objects are moved to the carry position and given the objects_Backs depth
		// for the player's current depth id.
		sprite.Objects_Position_Depth (mag.character.part.objects.position.carry, _Sprite.depth.player_Images[ply._sprite.depth_Id].objects_Backs);
		
		Idle__Move_Combo (Move_Combo, Direction);
		Idle__Carry__Animation_Setup ();
	}
	
	public void Idle__Carry__Update ()
	{
		mag.character.state.standard.ground.Idle_Carry_Animation_Run (
			ply.image,
			ply.states._idle.animation,
			ref ply._animation.timer,
			ply._animation.arm.right.root.angle,
			ply._animation.arm.right.lower.angle
		);
	}
	
	//--//
	
	public void Idle__Carry__Shy ()
	{
		// 初期処理
		state._Set (mag.character.state._id.idle.carry_Shy, 0, mag.character.state.common._shy.time);
		Idle__Carry__Animation_Setup ();
	}
	
	public void Idle__Carry__Shy__Update ()
	{
		Idle__Carry__Update ();
		
		// The carrying shy state ends the same way as plain shy, but returns to Idle__Carry.
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
		{
			// 終了判定
			
			Idle__Carry (false);
		}
	}
	
	//---------------//
	//スタン | スタン_
	
	public void Stun ()
	{
		// The four term checks are tried in order, and the first match picks the stun id. If the
		// current state matches none of them, Stun changes nothing and the camera does not shake.
		if (mag.character.state.standard.ground.Term_To_Stun_Standard_1 (ply.state))
		{
			// 通常 1
			
			Stun_ (mag.character.state._id.stun.standard._1);
		}
		else if (mag.character.state.standard.ground.Term_To_Stun_Standard_2 (ply.state))
		{
			// 通常 2
			
			Stun_ (mag.character.state._id.stun.standard._2);
		}
		else if (mag.character.state.standard.ground.Term_To_Stun_Carry_1 (ply.state))
		{
			// 運び 1
			
			Stun_ (mag.character.state._id.stun.carry._1);
		}
		else if (mag.character.state.standard.ground.Term_To_Stun_Carry_2 (ply.state))
		{
			// 運び 2
			
			Stun_ (mag.character.state._id.stun.carry._2);
		}
	}
	
	/// <summary>
	/// The state is set before the carry check. This way Stun__Carry and the id comparisons below
	/// see the new stun id, not the state the player was in before.
	/// </summary>
	void Stun_ (int State)
	{
		// 初期処理
		state._Set (State, 0, mag.character.state.standard.ground._stun.time);
		
		if (mag.character.state.term.standard.Stun__Carry (ply.state))
		{
			// 運び
			
			Vector2 Position = Vector2.zero;
			
			// If the carry check passes but neither carry id matches, Position stays Vector2.zero
			// and the objects are placed at that zero position.
			if (ply.state == mag.character.state._id.stun.carry._1)
			{
				// 1 番目
				
				Set (ref Position, mag.character.part.objects.position._stun._1);
			}
			else if (ply.state == mag.character.state._id.stun.carry._2)
			{
				// 2 番目
				
				Set (ref Position, mag.character.part.objects.position._stun._2);
			}
			
			sprite.Objects_Position (Position);
		}
		
		// The camera shakes on every stun, whether the player is carrying or not.
		mag.camera.Shake (
			mag.camera._shake.common.number,
			mag.camera._shake.common.position_Offset
		);
	}
	
	public void Stun__Update ()
	{
		// When the stun time ends, the kind of stun picks the exit. A carrying stun goes back
		// through Idle__Carry, which places the carried objects again.
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
		{
			// 終了判定
			
			if (mag.character.state.term.standard.Stun__Standard (ply.state))
			{
				// 終了: 通常
				
				Idle ();
			}
			else if (mag.character.state.term.standard.Stun__Carry (ply.state))
			{
				// 終了: 運び
				
				Idle__Carry ();
			}
		}
	}
	
	//---------------//
	//ピック | ピック_
	
	public void Pick__Update ()
	{
		// 共通処理
		common.Friction__Update ();
		
		// 終了判定
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
		{
			// 共通処理
			common.Action__End__State ();
		}
	}
	
	//--// ハンドヘルド //--//
	
	public bool Term__Pick__Handheld__Down (ref Vector2 Position_Origin, ref int Depth, ref int Down_Tile_Id, 
		ref bool Is_Change, ref int Up_Tile_Id, Vector2 Position_Check)
	{
		// Returns true when the held item can be placed or swapped at Position_Check, and fills
		// the ref outputs. Depth and Down_Tile_Id are written before the cell is tested, so they
		// hold values even when false is returned later.
		if (ply.Term_Handheld_Action (_Dressing._handheld.actions.pick_Down))
		{
			// 変換 ID
			int Down_Id = ply.handheld_Tile_Id;
			
			// A handheld with no stored tile id gets its tile id from the converter, using the
			// handheld dressing and the facing direction. Pick__Handheld__Up__Handheld_Tile_Id
			// leaves the id empty for tiles that skip the record.
			if (ply.handheld_Tile_Id == _Tile.id.empty)
			{
				// 変換 ID
				mag.converter.dressing.Pick_Down__Handheld_To_Tile (ref Down_Id, ply.dressing_Id[_Dressing._type.handheld], ply.phy.direction);
			}
			
			// 座標
			int X = (int)Position_Check.x;
			// The cast truncates, so 3.7 becomes cell 3. The cell is then looked up at the depth
			// of the tile being placed.
			int Y = (int)Position_Check.y;
			
			// 奥行き
			Set (ref Depth, _Tile.tiles[Down_Id].depth);
			
			// 下タイル ID
			Set (ref Down_Tile_Id, Down_Id);
			
			// 何も存在しない
			if (! mag.tile.tiles[X, Y, Depth].exist)
			{
				// 座標
				Set (ref Position_Origin, new Vector2 (X, Y));
				
				return true;
			}
			
			// For an occupied cell the checks use the origin of the occupying tile, so a tile that
			// covers several cells is judged by its origin id and origin position.
			Tile__Manager.Tile_Origin Origin = mag.tile.Origin (Position_Check, Depth);
			
			// The order matters. A tile accepted by the change rules wins first. A tile that
			// Interact__Pick__Change matches blocks the action. A plain pickable tile becomes a
			// swap that sets Up_Tile_Id and Is_Change.
			if (Term__Pick__Handheld__Down__Change (Origin.id))
			{
				// 座標
				Set (ref Position_Origin, Origin.position);
				
				return true;
			}
			
			else if (mag.tile.term.Interact__Pick__Change (Origin.id))
			{
				return false;
			}
			
			else if (mag.tile.term.Interact__Pick (Origin.id))
			{
				// 座標
				Set (ref Position_Origin, Origin.position);
				
				// 上タイル ID
				Set (ref Up_Tile_Id, Origin.id);
				
				True (ref Is_Change);
				
				return true;
			}
		}
		
		// This is also reached when the handheld action is not allowed, or when the origin tile
		// matches none of the rules.
		return false;
	}
	
	/// <summary>
	/// Pairs the current handheld dressing with tile Tile_Id. A flower or rose matches the listed
	/// drink vessels, the empty pot or the feces tile. A closed umbrella matches an empty rack, and
	/// a trumpet matches its stand. Any other pairing returns false.
	/// </summary>
	public bool Term__Pick__Handheld__Down__Change (int Tile_Id)
	{
		// ハンドヘルド
		int Handheld = ply.dressing_Id[_Dressing._type.handheld];
		
		if (mag.dressing.handheld.Term__Flower (Handheld) || 
			mag.dressing.handheld.Term__Rose (Handheld)
		)
		{
			if (mag.tile_Sprite._nature_Object.Term_Feces (Tile_Id) || 
				mag.tile_Sprite._home_Garden.Term_Potting_Empty (Tile_Id) || 
				mag.tile_Sprite._drink.Term_Cup_Mug (Tile_Id) || 
				mag.tile_Sprite._drink.Term_Cup_Tea (Tile_Id) || 
				mag.tile_Sprite._drink.Term_Cup_Eastern (Tile_Id) || 
				mag.tile_Sprite._drink.Term_Cup_Glass_Long (Tile_Id) || 
				mag.tile_Sprite._drink.Term_Cup_Beer (Tile_Id) || 
				mag.tile_Sprite._drink.Term_Cup_Glass_Wine (Tile_Id) || 
				mag.tile_Sprite._drink.Term_Cup_Glass_Juice (Tile_Id) || 
				mag.tile_Sprite._drink.Term_Bottle (Tile_Id)
			)
			{
				return true;
			}
		}
		else if (mag.dressing.handheld.Term__Umberlla__Close (Handheld))
		{
			if (mag.tile_Sprite._home_Entrance.Term_Umberlla_Rack_Empty (Tile_Id))
			{
				return true;
			}
		}
		else if (mag.dressing.handheld.Term__Trumpet (Handheld))
		{
			// トランペットスタンド
			if (mag.tile_Sprite._stage.Term_Trumpet_Stand (Tile_Id))
			{
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Takes the picked tile off the map, or replaces it with its converted id when
	/// Interact__Pick__Change holds. It records the edit and sends it to other players, then turns
	/// the tile into the handheld dressing.
	/// </summary>
	public void Pick__Handheld__Up_ (Vector2 Position, int Depth, int Tile_Id)
	{
		if (mag.tile.term.Interact__Pick__Change (Tile_Id))
		{
			// 変換処理
			
			// 変換 ID
			int Conv_Id = mag.converter.dressing.Pick_Up__Tile__Change (Tile_Id);
			
			// 記録
			mag.tile.record.Set_Change (Position, Tile_Id, string.Empty, Position, Conv_Id, string.Empty);
			
			// 図形 変換
			mag.tile.change.Remove (Position, Depth);
			// The converted tile is added at the same Position the original was removed from, and
			// Tile_Replace sends the converted id.
			mag.tile.change.Add (Position, Conv_Id, string.Empty);
			
			// 送信
			mag.multi.passage.Tile_Replace (Position, Depth, Conv_Id, off, true);
		}
		else
		{
			// 記録
			mag.tile.record.Set (mag.tile.record._states.remove, Position, Tile_Id, string.Empty);
			
			// 図形 削除
			mag.tile.change.Remove (Position, Depth);
			
			// 送信
			mag.multi.passage.Tile_Remove (Position, Depth, off, true);
		}
		
		// ハンドヘルドが空
		if (ply.Term_Handheld_Empty ())
		{
			// ハンドの ID
			Set (ref ply.handheld_Hand_Id, ply.dressing_Id[_Dressing._type.handheld]);
		}
		
		// 変換 ID
		int Conv_Handheld_Id = mag.converter.dressing.Pick_Up__Tile_To_Handheld (Tile_Id);
		
		// The bare hand id saved just above is what Pick__Handheld__Down_ later restores. It is
		// saved only when the handheld slot was empty, so a pick while already holding something
		// keeps the earlier value.
		ply.Handheld_Change (Conv_Handheld_Id);
		
		// ハンドヘルドのタイル ID
		Pick__Handheld__Up__Handheld_Tile_Id (Tile_Id);
	}
	
	void Pick__Handheld__Up__Handheld_Tile_Id (int Tile_Id)
	{
		// Tiles matched by Id__Pick__Handheld_Up__Skip_Record leave handheld_Tile_Id empty.
		// Term__Pick__Handheld__Down then derives the tile to put down from the dressing instead
		// of a stored id.
		if (! mag.tile.term.Id__Pick__Handheld_Up__Skip_Record (Tile_Id))
		{
			// 図形 ID
			Set (ref ply.handheld_Tile_Id, Tile_Id);
		}
		else
		{
			// 図形 ID
			Set (ref ply.handheld_Tile_Id, _Tile.id.empty);
		}
	}
	
	/// <summary>
	/// Places Tile_Id at Position. An empty cell simply gets the tile added. An occupied cell is
	/// handled through its origin tile, which is replaced only if
	/// Term__Pick__Handheld__Down__Change accepts it. Either way the handheld is reset to the saved
	/// hand id and the stored tile id is emptied.
	/// </summary>
	public void Pick__Handheld__Down_ (Vector2 Position, int Depth, int Tile_Id)
	{
		// 座標
		int X = (int)Position.x;
		int Y = (int)Position.y;
		
		if (! mag.tile.tiles[X, Y, Depth].exist)
		{
			// 記録
			mag.tile.record.Set (mag.tile.record._states.add, Position, Tile_Id, string.Empty);
			
			// 図形 追加
			mag.tile.change.Add (Position, Tile_Id, string.Empty);
			
			// 送信
			mag.multi.passage.Tile_Add (Position, Depth, Tile_Id, off, string.Empty, true);
		}
		else
		{
			// 座標
			int Origin_X = mag.tile.tiles[X, Y, Depth].origin.x;
			// Each cell stores its origin coordinates, and the change rules test the id found at
			// that origin cell.
			int Origin_Y = mag.tile.tiles[X, Y, Depth].origin.y;
			
			// 変換 ID
			int Origin_Id = mag.tile.tiles[Origin_X, Origin_Y, Depth].id;
			
			// 座標
			Vector2 Origin_Position = new Vector2 (Origin_X, Origin_Y);
			
			// The converter rewrites Tile_Id from the origin tile and the handheld. The origin
			// tile is removed at Origin_Position, and the new tile is added at Position rather
			// than at the origin.
			if (Term__Pick__Handheld__Down__Change (Origin_Id))
			{
				// 変換処理
				
				// 変換 ID
				mag.converter.dressing.Pick_Down__Change__Handheld_To_Tile (ref Tile_Id, Origin_Id, ply.dressing_Id[_Dressing._type.handheld]);
				
				// 記録
				mag.tile.record.Set_Change (Origin_Position, Origin_Id, string.Empty, Position, Tile_Id, string.Empty);
				
				// 図形 変換
				mag.tile.change.Remove (Origin_Position, Depth);
				mag.tile.change.Add (Position, Tile_Id, string.Empty);
				
				// 送信
				mag.multi.passage.Tile_Replace (Position, Depth, Tile_Id, off, true);
			}
		}
		
		// 変換処理
		ply.Handheld_Change (ply.handheld_Hand_Id);
		
		// 図形 ID
		Set (ref ply.handheld_Tile_Id, _Tile.id.empty);
	}
	
	/// <summary>
	/// Swaps tiles in place: Down_Tile_Id replaces Up_Tile_Id at Position, and Up_Tile_Id is
	/// converted into the new handheld. The arguments match what the Is_Change path of
	/// Term__Pick__Handheld__Down writes.
	/// </summary>
	public void Pick__Handheld__Change_ (Vector2 Position, int Depth, int Down_Tile_Id, int Up_Tile_Id)
	{
		// 記録
		mag.tile.record.Set_Change (Position, Up_Tile_Id, string.Empty, Position, Down_Tile_Id, string.Empty);
		
		// 図形 変換
		mag.tile.change.Remove (Position, Depth);
		mag.tile.change.Add (Position, Down_Tile_Id, string.Empty);
		
		// 送信
		mag.multi.passage.Tile_Replace (Position, Depth, Down_Tile_Id, off, true);
		
		// 変換 ID
		int Conv_Handheld_Id = mag.converter.dressing.Pick_Up__Tile_To_Handheld (Up_Tile_Id);
		
		// 変換処理
		ply.Handheld_Change (Conv_Handheld_Id);
		
		// ハンドヘルドのタイル ID
		Pick__Handheld__Up__Handheld_Tile_Id (Up_Tile_Id);
	}
	
	// まとめ
	void Pick__Handheld (int State)
	{
		// Runs after the tile edit, so the sprite refresh and the Dressing_Change_Self message see
		// the dressing Handheld_Change has already set.
		state._Set (State, 0, mag.character.state.standard.ground._pick.sprite.time);
		
		sprite.Handheld_Refresh ();
		
		mag.multi.passage.Dressing_Change_Self (_Dressing._type.handheld, ply.dressing_Id[_Dressing._type.handheld]);
		
		// 音
		mag.sound.Play (_Sound._id.se.pick);
	}
	
	// ハンドヘルド_上げ
	public void Pick__Handheld__Up (Vector2 Position, int Depth, int Tile_Id)
	{
		Pick__Handheld__Up_ (Position, Depth, Tile_Id);
		
		Pick__Handheld (mag.character.state._id.pick.handheld.up);
	}
	
	// ハンドヘルド_下げ
	public void Pick__Handheld__Down (Vector2 Position, int Depth, int Tile_Id)
	{
		Pick__Handheld__Down_ (Position, Depth, Tile_Id);
		
		Pick__Handheld (mag.character.state._id.pick.handheld.down);
	}
	
	// ハンドヘルド_変更
	public void Pick__Handheld__Change (Vector2 Position, int Depth, int Down_Tile_Id, int Up_Tile_Id)
	{
		Pick__Handheld__Change_ (Position, Depth, Down_Tile_Id, Up_Tile_Id);
		
		Pick__Handheld (mag.character.state._id.pick.handheld.change);
	}
	
	//--// 物 //--//
	
	// 上げ
	public void Pick__Objects__Up (bool Is_Speed_X)
	{
		// 初期処理
		state._Set (mag.character.state._id.pick.objects.up, 0, mag.character.state.standard.ground._pick.sprite.time);
		
		// When Is_Speed_X is false, the horizontal speed is zeroed; the vertical speed is kept in
		// both cases.
		if (! Is_Speed_X)
		{
			// 速力
			Zero (ref ply.phy.speed.x);
		}
		
		// Binding uses the temp script and object ids together with states._pick.id. Only when
		// binding succeeds is the object picked up, repositioned, sent and the pick id
		// incremented. The sound plays either way.
		if (ply.Objects_Bind (ply.objects.temp.script_Id, ply.objects.temp.object_Id, ply.states._pick.id))
		{
			// After a successful bind, the ply.objects fields are used rather than the temp ones.
			mag.objects.Pick_Up (
				ply.objects.script_Id,
				ply.objects.object_Id,
				ply.objects.parent_Name,
				ply.objects.parent_Id
			);
			
			// 物にフィールドの情報を送る
			ply.Objects_Bind_Position (mag.character.part.objects.position.pick);
			
			ply.objects.cls._Sprite_Depth_Array (_Sprite.depth.objects_Back);
			
			// 送信
			mag.multi.passage.Objects_Pick_Up (ply.objects.script_Id, ply.objects.object_Id, ply.objects.parent_Id);
			
			// ID
			ply.states._pick.id ++;
		}
		
		// 音
		mag.sound.Play (_Sound._id.se.pick);
	}
	
	/// <summary>
	/// Friction applies only while touching the ground; in the air the standard air transform runs
	/// instead. When the pick time ends, the player goes to carrying idle.
	/// </summary>
	public void Pick__Objects__Up__Update ()
	{
		// 摩擦
		if (ply.phy.contact.bottom)
		{
			// 共通処理
			common.Friction__Update ();
		}
		else
		{
			// 通常
			standard.air.Air__Transform__Run ();
		}
		
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
		{
			// 終了判定
			
			// 運び
			Idle__Carry ();
		}
	}
	
	// 下げ
	public void Pick__Objects__Down ()
	{
		// 初期処理
		state._Set (mag.character.state._id.pick.objects.down, 0, mag.character.state.standard.ground._pick.sprite.time);
		
		// If no object is held, nothing is unbound, but the state and sound still change.
		if (ply.objects.cls)
		{
			ply.Objects_Unbind ();
			
			ply.objects.cls._Sprite_Depth_Array (_Sprite.depth.objects_Back);
			
			// Lines up the dropped object using half the player collider width minus half the
			// object's. For example, a player width of 1.0 and an object width of 0.5 give 0.5 −
			// 0.25 = 0.25. That value is used as an x offset in Position_Offset.
			float Offset = Half (ply.phy.collider._size.width) - Half (ply.objects.cls.phy.collider._size.width);
			
			Vector2 Position = mag.physics.Position_Offset (ply.phy, new Vector2 (Offset, 0), 1, 1);
			
			mag.objects.Pick_Down (
				ply.objects.script_Id,
				ply.objects.parent_Name,
				ply.objects.parent_Id,
				Position,
				ply.phy.direction
			);
			
			// 送信
			mag.multi.passage.Objects_Pick_Down (
				ply.objects.script_Id,
				ply.objects.parent_Id,
				Position,
				ply.phy.direction
			);
			
			// Cleared last because Pick_Down and the network message above still read script_Id
			// and parent_Id from ply.objects.
			ply.Objects_Clear ();
		}
		
		// 音
		mag.sound.Play (_Sound._id.se.pick);
	}
	
	//---------------//
	//見上げる | 見上げる_
	
	public void Look_Up ()
	{
		// 初期処理
		state.Set__Speed_Zero (mag.character.state._id.look_Up.standard);
		// Looking up reuses the standing idle animation; the carry variants below reuse the carry
		// animation.
		Idle__Animation_Setup ();
	}
	
	public void Look_Up__Update ()
	{
		Idle__Update ();
	}
	
	//--//
	
	public void Look_Up__Shy ()
	{
		// 初期処理
		state._Set (mag.character.state._id.look_Up.shy, 0, mag.character.state.common._shy.time);
		Idle__Animation_Setup ();
	}
	
	public void Look_Up__Shy__Update ()
	{
		Idle__Update ();
		
		// Shy look-up ends back in plain Look_Up once the shy timer fires.
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
		{
			// 終了判定
			
			Look_Up ();
		}
	}
	
	//--//
	
	public void Look_Up__Carry ()
	{
		// 初期処理
		state.Set__Speed_Zero (mag.character.state._id.look_Up.carry);
		Idle__Carry__Animation_Setup ();
	}
	
	public void Look_Up__Carry__Update ()
	{
		Idle__Carry__Update ();
	}
	
	//--//
	
	public void Look_Up__Carry__Shy ()
	{
		// 初期処理
		state._Set (mag.character.state._id.look_Up.carry_Shy, 0, mag.character.state.common._shy.time);
		Idle__Carry__Animation_Setup ();
	}
	
	public void Look_Up__Carry__Shy__Update ()
	{
		Idle__Carry__Update ();
		
		// Carrying shy look-up ends in Look_Up__Carry.
		if (Term_Timer (ref ply._sprite.timer, ply._sprite.time))
		{
			// 終了判定
			
			Look_Up__Carry ();
		}
	}
	
	//--//
	
	public void Look_Up__Throw_Charge ()
	{
		// 初期処理
		state.Set__Speed_Zero (mag.character.state._id.look_Up.throw_Charge);
	}
	
	//---------------//
	//しゃがむ | しゃがむ_
	
	public void Down ()
	{
		// 初期処理
		state.Set__Speed_Zero (mag.character.state._id.down);
		// Sets a zero-speed crouch state and plays mag.sound.Ball; no animation setup runs here.
		mag.sound.Ball ();
	}
}
