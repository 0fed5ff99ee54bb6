/*
 * Runs the gameplay tile toolbar: a row of slots that each hold a tile id and optional text, plus
 * dropper and eraser modes that share a single selection value. Init must run first to build slot
 * data, tile previews and cursor spacing, and Refresh redraws from that state. A touch goes
 * through Input_Start, then _Update each frame to detect a hold or drag, then Input_End, which
 * clears, swaps or selects slots and saves through mag.data.Save__Block_Slot.
 */
using UnityEngine;

public class UI_Gameplay_Toolbar : MyBehaviour
{
	public Manager mag;

	public GameObject root;
	public GameObject bg_Obj;
	public UISprite bg_Sprite;

	public GameObject   slot_Root;
	public GameObject[] slot_Objs;
	public UISprite[]       slot_Bg_Sprites;
	public BoxCollider[]    slot_Colliders;

	[System.NonSerialized] public GameObject[] slot_Tile_Objs;
	[System.NonSerialized] public Tile__Prefab[] slot_Tiles;

	public GameObject   cursor_Obj;
	public UISprite     cursor_Sprite;

	public GameObject   button_Dressing_Obj;
	public UISprite     button_Dressing_Sprite;
	public BoxCollider  button_Dressing_Collider;

	public GameObject   button_Dropper_Obj;
	public UISprite     button_Dropper_Sprite;
	public BoxCollider  button_Dropper_Collider;

	public GameObject   button_Eraser_Obj;
	public UISprite     button_Eraser_Sprite;
	public BoxCollider  button_Eraser_Collider;

	public class Position_X
	{
		public float start;
		public float interval;
	}
	public Position_X position_X = new Position_X();
	public class Slot
	{
		public int number = 3;

		public Temp  temp = new Temp();
		public class Temp{
			public int slot;
		}
		public Id    id   = new Id();
		public class Id{
			public int select;

			/// <summary>
			/// select holds either a slot index or one of these negative codes, so a slot choice
			/// and a tool mode cannot both be active: -1 is nothing, -2 the dropper, -3 the eraser.
			/// </summary>
			public readonly int _null   = -1;
			public readonly int dropper = -2;
			public readonly int eraser  = -3;
		}
	}
    public Slot slot = new Slot();
	public class Slots
	{
		public int tile_id;
		public string _string;
	}
	public Slots[] slots;

	public class _Input
	{
		public bool is_Active;
		public int  slot;
		public int  step;
		public float timer;

		/// <summary>
		/// time is the hold in seconds and range the move distance that turn a touch into a drag;
		/// step 0 means not yet dragging, 1 dragging.
		/// </summary>
		public readonly float time  = 0.2f;
		public readonly float range = 5;
		
		public Position position       = new Position();
		public class Position{
			public Vector2 start,currect;
		}
	}
	public _Input _input = new _Input();
	
	public void Init()
	{
		False(ref _input.is_Active);
		Set(ref slot.id.select,slot.id._null);

		Set(ref slot.number,slot_Objs.Length);
	
		slots = new Slots[slot.number];
		for(int i=0;i<slots.Length;i++)
		{
			slots[i] = new Slots();

			Zero(ref slots[i].tile_id);
			Set (ref slots[i]._string,string.Empty);
		}

		slot_Tile_Objs      = new GameObject[slot_Objs.Length];
		slot_Tiles          = new Tile__Prefab[slot_Objs.Length];
		for(int i=0;i<slot_Objs.Length;i++)
		{
			Sprite_Color        (ref slot_Bg_Sprites[i],_Palette.white,mag.ui.button.alpha.off);
			Sprite_Depth        (ref slot_Bg_Sprites[i],_Sprite.depth.menu.tile.start+_Sprite.depth.menu.tile.bg);

			mag.tile.Tile_Instantiate(slot_Objs[i],ref slot_Tile_Objs[i],ref slot_Tiles[i],
							          _Sprite.layer.ui,_Sprite.depth.menu.tile.start,
							          _Sprite.depth.menu.tile.tiles,_Sprite.depth.menu.tile.tile_String);
			PosSet              (slot_Tile_Objs[i],-0.5f.TPS(),0.5f.TPS());
			Active              (slot_Tile_Objs[i],false);
		}

		Set(ref position_X.start,MyExtension.PosX(slot_Root));
		// Spacing is read from the first two slot objects, so at least two are needed; slots at x
		// 10 and x 50 give an interval of 40.
		Set(ref position_X.interval,MyExtension.PosX(slot_Objs[1])-MyExtension.PosX(slot_Objs[0]));

		Sprite_Depth        (ref cursor_Sprite,_Sprite.depth.menu.tile.start+_Sprite.depth.menu.tile.cursor);
	}

	public void Refresh()
	{
		False               (ref _input.is_Active);
		
		for(int i=0;i<slot_Objs.Length;i++)
		{
			// A filled slot gets its preview parented back under the slot object, undoing the
			// reparenting done by Drag, before the item-slot code fills it in.
			if(slots[i].tile_id != _Tile.id.empty)
			{
				ParentSet       (slot_Tile_Objs[i],slot_Objs[i]);
				mag.ui.item_Slot.Tile_Set(slot_Tile_Objs[i],slot_Tiles[i],slots[i].tile_id,1,mag.ui.item_Slot._states.gameplay,i);
			}
			else Active         (slot_Tile_Objs[i],false);
		}
		
		// The cursor sits over the selected slot at start + interval × select ×
		// Global.layout.direction; with start 0, interval 40, select 2 and a direction of 1 it
		// lands at x 80.
		if(MyExtension.Inside(slot.id.select,slot.id._null,slot_Objs.Length))
		{
			Active      (cursor_Obj,true);
			Set         (ref position_X.start ,MyExtension.PosX(slot_Root));
			PosSetX     (cursor_Obj,position_X.start+position_X.interval*slot.id.select
                                                *Global.layout.direction);
		}
		else Active     (cursor_Obj,false);
		
		mag.graphic.Refresh_Now();
	}
	
	public void Input_Start(int Slot,int Touch_Id)
	{
		Set                 (ref _input.slot,Slot);
		Set                 (ref mag.input.touch_Id_Tile_Menu,Touch_Id);  
		Set                 (ref _input.position.start,mag.input._touch.ui[Touch_Id].position);
		Zero                (ref _input.step);
        Zero                (ref _input.timer);
		True                (ref _input.is_Active);
	}
	public void Input_End(int Slot)
	{
		if(_input.slot!=slot.id._null)
		{
			False               (ref _input.is_Active);

			int  src = _input.slot;
			int  dst = Slot;

			// A dst equal to slot.id._null (-1) is treated as a drop outside the row: the source
			// slot's tile id is emptied, its _string is left as it was, and a selection on that
			// slot is cleared.
			if(dst==slot.id._null)                              
			{
				Set         	(ref slots[src].tile_id,_Tile.id.empty);
		        
		        if(slot.id.select==_input.slot)
				{
					Set			(ref slot.id.select,slot.id._null);
				}

				TemP();

				mag.data.Save__Block_Slot();
			}
			else if(_input.slot!=dst)
			{
				int     _src_Tile_Id        = slots[src].tile_id;
				string  _src_String         = slots[src]._string;	

				int     _dst_Tile_Id        = slots[dst].tile_id;
				string  _dst_String         = slots[dst]._string;
				
				Set         (ref slots[src].tile_id,_dst_Tile_Id);
                Set         (ref slots[src]._string,_dst_String);
                
                Set         (ref slots[dst].tile_id,_src_Tile_Id);
                Set         (ref slots[dst]._string,_src_String);

                Set         (ref slot.id.select,dst);

                TemP();
                
                mag.data.Save__Block_Slot();
                mag.sound.Tap();
			}
            else if(_input.step==0&&src==dst)
            {
				if(slot.id.select==_input.slot) 
				{
					mag.ui.menu.tile.Open(_input.slot);
				}
				else
				{
					Set         (ref slot.id.select,_input.slot);
					mag.sound.Tap();
				}
				TemP();
			}

			Refresh         ();
		}
	}

    /// <summary>
    /// Ends a touch by selecting the touched slot, without the clear, swap or menu paths of
    /// Input_End.
    /// </summary>
    public void Input_End_Guide()
    {
		False           (ref _input.is_Active);

		Set             (ref slot.id.select,_input.slot);

		TemP();
		
		Refresh         ();

		mag.sound.Tap();
	}

	public void TemP()
	{
		Set             (ref slot.temp.slot,slot.id.select);
	}

	public void _Update()
	{
		if(_input.is_Active)
		{
		    Set             (ref _input.position.currect,mag.input._touch.ui[mag.input.touch_Id_Tile_Menu].position);

			if(_input.step==0)
			{
			    // Either the hold check in Term_Timer_Step against time (0.2) or a move of at
			    // least range (5) from the start point starts the drag; the move path increments
			    // step itself.
			    if(Term_Timer_Step(ref _input.step,ref _input.timer,_input.time))
            	{
            		Drag        ();
            	}
				else
				{
					float distance = Vector2.Distance(_input.position.start,_input.position.currect);

				    if(distance>=_input.range)
				    {
						_input.step++;
						Drag    ();
					}
				}
			}
			else if(_input.step==1)
			{
				PosSet(slot_Tile_Objs[_input.slot],_input.position.currect);
			}
		}
	}
	
	private void Drag()
	{
		// Reparenting under main_Root lets the preview move freely outside the slot row; Refresh
		// parents it back.
		ParentSet           (slot_Tile_Objs[_input.slot],mag.ui.gameplay.main_Root);

		PosSet              (slot_Tile_Objs[_input.slot],_input.position.currect);
	}
	
	public void Dropper()
	{
		// Toggles dropper mode the same way Eraser toggles eraser mode, with select becoming -2.
		if(slot.id.select!=slot.id.dropper)
		{
			Dropper_Enable  (true);
		}
		else
		{
			Dropper_Enable  (false);
		}

		mag.graphic.Refresh_Now();
		
		mag.sound.Tap				();
	}
	
	private void Dropper_Enable(bool is_Enable)
	{
		if(is_Enable)
		{
			Set                 (ref slot.id.select,slot.id.dropper);

			Active				(cursor_Obj,true);
			PosSetX				(cursor_Obj,MyExtension.PosX(button_Dropper_Obj));
		}
		else
		{
			Set                 (ref slot.id.select,slot.id._null);
			
			Active				(cursor_Obj,false);
		}
	}
	
	public void Input_Dropper(Vector3 Position_World,Vector3 Position_Input)
	{
		Vector2 old_Position = Vector2.zero;
        Vector2 new_Position = Vector2.zero;

        mag.converter.Position__Input__To__Tile_World__Tile_Display(ref old_Position,ref new_Position,Position_Input);

		int tile_Id = 0;

		// Objects are checked before tiles; a hit there wins and the tile search is skipped.
		if(mag.objects.Check_Dropper(ref tile_Id,(Vector2)Position_World))
		{	
			int _id = mag.converter.tile.Change__Dropper(tile_Id);
			
			Dropper_Set(_id);

			return;
		}

		// Layers are scanned from _Tile.depth.text down to 0, so the topmost existing tile at the
		// touched cell is picked. The id is read through the cell's origin, so a tile spanning
		// several cells resolves to the id stored at its origin cell.
		for(int z=_Tile.depth.text;z>=0;z--)
		{	
			int x = (int)old_Position.x;
			int y = (int)old_Position.y;										

			if(mag.tile.Inside_World_Y (y) && mag.tile.tiles[x,y,z].exist)
			{
				int origin_X         = mag.tile.tiles[x,y,z].origin.x;														
				int origin_Y         = mag.tile.tiles[x,y,z].origin.y;

				int _id 	  =  mag.tile.tiles[origin_X,origin_Y,z].id;

				int _dropper_Id = mag.converter.tile.Change__Dropper(_id);

				if(_Tile.Term_Slot_Type_All(_dropper_Id  ,_Tile.slot_Type.text._string))
				{
					Dropper_Set(_dropper_Id,true,mag.tile.tiles[origin_X,origin_Y,z]._string);
				}
				else
				{
					Dropper_Set(_dropper_Id);
				}

				return;
			}
		}
	}
	
	private void Dropper_Set(int Tile_Id,bool is_String = false,string String = "")
	{
		// Locked tiles are ignored. The first empty slot receives the tile; if none is empty, the
		// last slot is overwritten, so with three full slots slot 2 is replaced. The receiving
		// slot becomes the selection.
		if(_Tile.tiles[Tile_Id].unlock)
		{
			for(int i=0;i<slots.Length;i++)
			{
				if(slots[i].tile_id==_Tile.id.empty||i==(slots.Length-1))
				{
					Set     (ref slots[i].tile_id,Tile_Id);

					if(is_String)  {Set(ref slots[i]._string,String);}
					
					mag.data.Save__Block_Slot();

					Set     (ref slot.id.select,i);
										
					Refresh ();
					
					mag.sound.Tap();
					
					return;
				}
			}
		}
	}
	
	public void Eraser()
	{
		// Toggles eraser mode: the first call moves the cursor over the eraser button, and a
		// second call clears the selection and hides the cursor.
		if(slot.id.select!=slot.id.eraser)
		{
			Set                 (ref slot.id.select,slot.id.eraser);
			
			Active				(cursor_Obj,true);
			PosSetX			    (cursor_Obj,MyExtension.PosX(button_Eraser_Obj));
		}
		else
		{
			Set                 (ref slot.id.select,slot.id._null);
			
			Active				(cursor_Obj,false);
		}
		
		mag.graphic.Refresh_Now();
		
		mag.sound.Tap				();
	}
}
