using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Tile edit mode (single play only): drag over the world to select a rectangle of tiles, then
/// move, copy or cut it; a move or copy is placed by dragging, and OK applies it. Every tile that
/// leaves or enters the grid goes through Tile__Change, so the drawing and the save follow, and
/// through Tile__Record, so the edit can be undone tile by tile.
/// </summary>
public class UI_Gameplay_Tile_Edit : MyBehaviour
{
	public Manager mag;
	public UI_Gameplay gp;

	public GameObject prefab;

	private GameObject obj;

	[System.NonSerialized]
	public UI_Gameplay_Tile_Edit_Prefab cls;

	/// <summary>
	/// id numbers the buttons in cls.button_Objs; mode is the button now chosen.
	/// </summary>
	public _Button _button = new _Button();
	public class _Button
	{
		public Id id = new Id();
		public class Id
		{
			public int select, move, copy, cut;
		}

		public int mode;

		public Sprite_Names sprite_Names = new Sprite_Names();
		public class Sprite_Names
		{
			public readonly string select = "UI_Gameplay_Tile_Edit_Select";
			public readonly string move = "UI_Gameplay_Tile_Edit_Move";
			public readonly string copy = "UI_Gameplay_Tile_Edit_Copy";
			public readonly string cut = "UI_Gameplay_Tile_Edit_Cut";
		}
	}

	/// <summary>
	/// The selected rectangle in tile cells, inclusive; x is not wrapped here (the grid access
	/// wraps it), so a selection may run over the world's seam.
	/// </summary>
	public _Select _select = new _Select();
	public class _Select
	{
		public bool is_Selected;
		public int left, right, bottom, top;
	}

	/// <summary>
	/// start is the cell a drag began on; offset is where the move or copy will land, in cells
	/// from the selection, and offset_Start its value when the drag began.
	/// </summary>
	public _Drag _drag = new _Drag();
	public class _Drag
	{
		public bool active;
		public Vector2 start;
		public Vector2 offset;
		public Vector2 offset_Start;
		/// <summary>
		/// World minus input position at the last touch: input and world differ by this offset, so
		/// a cell's place on the screen is its world position less it.
		/// </summary>
		public Vector2 input_Offset;
	}

	public _Line _line = new _Line();
	public class _Line
	{
		/// <summary>
		/// The four lines of the dashed and the action rectangles, in this order.
		/// </summary>
		public readonly int top = 0, bottom = 1, left = 2, right = 3;
		public readonly int width = 1;
	}

	/// <summary>
	/// A tile found in the selection: its top-left cell (unwrapped), depth, id and string.
	/// </summary>
	public class _Tile_Entry
	{
		public Vector2 position;
		public int depth;
		public int id;
		public string _string;
	}

	public void Init()
	{
		int order = -1;
		Order(ref order, ref _button.id.select);
		Order(ref order, ref _button.id.move);
		Order(ref order, ref _button.id.copy);
		Order(ref order, ref _button.id.cut);

		Set(ref _button.mode, _button.id.select);
	}

	/// <summary>
	/// Tile edit can start in single play with no instrument open, as the storage buttons show.
	/// </summary>
	public bool Term_Start()
	{
		return gp.storage.Term_Button_Enable();
	}

	public void _Start()
	{
		if (Term_Start())
		{
			gp.window.Disable();
			gp.free_Candy.Disable();
			gp.Hide(_State.gameplay.tile_Edit, false);

			Instantiate();
			Clear();
			Refresh();

			// Tiles drawn only in edit mode (such as wires) show from now on.
			mag.tile.Change_Refresh();
		}
	}

	private void Instantiate()
	{
		if (Term__ObjInstantiate(ref obj, prefab, gp.root, "Tile_Edit"))
		{
			cls = obj.GetComponent<UI_Gameplay_Tile_Edit_Prefab>();
			Layout();
		}
	}

	private void Layout()
	{
		int d = Global.layout.direction;

		for (int i = 0; i < cls.anchor_Top_Objs.Length; i++) PosSetY(cls.anchor_Top_Objs[i], _Screen._anchor.height_Half);
		for (int i = 0; i < cls.anchor_Bottom_Objs.Length; i++) PosSetY(cls.anchor_Bottom_Objs[i], MyExtension.Opposite(_Screen._anchor.height_Half));
		for (int i = 0; i < cls.anchor_Left_Objs.Length; i++) PosSetX(cls.anchor_Left_Objs[i], MyExtension.Opposite(_Screen._anchor.width_Half));
		for (int i = 0; i < cls.anchor_Right_Objs.Length; i++) PosSetX(cls.anchor_Right_Objs[i], _Screen._anchor.width_Half);

		// The layout anchors and pivots follow the hand setting: left and right swap sides.
		for (int i = 0; i < cls.layout_Anchor_Left_Objs.Length; i++) PosSetX(cls.layout_Anchor_Left_Objs[i], MyExtension.Opposite(_Screen._anchor.width_Half) * d);
		for (int i = 0; i < cls.layout_Anchor_Right_Objs.Length; i++) PosSetX(cls.layout_Anchor_Right_Objs[i], _Screen._anchor.width_Half * d);
		for (int i = 0; i < cls.layout_Pivot_Left_Objs.Length; i++) ScaleSetX(cls.layout_Pivot_Left_Objs[i], d);
		for (int i = 0; i < cls.layout_Pivot_Right_Objs.Length; i++) ScaleSetX(cls.layout_Pivot_Right_Objs[i], d);
	}

	private void _Destroy()
	{
		if (obj != null)
		{
			Destroy(cls);
			Destroy(obj);
		}
	}

	private void Clear()
	{
		Set(ref _button.mode, _button.id.select);
		False(ref _select.is_Selected);
		False(ref _drag.active);
		Zero(ref _drag.offset);
	}

	// ------------------------------------------------------------------ Buttons

	public void Input_Quit()
	{
		_Destroy();
		gp.Hide(_State.gameplay.active, true);
		mag.tile.Change_Refresh();
		gp.free_Candy._Start();
	}

	/// <summary>
	/// One step back: from a move, copy or cut to the selection, or from a selection to none.
	/// </summary>
	public void Input_Return()
	{
		if (_button.mode != _button.id.select)
		{
			Set(ref _button.mode, _button.id.select);
			Zero(ref _drag.offset);
		}
		else
		{
			False(ref _select.is_Selected);
		}
		False(ref _drag.active);
		Refresh();
		mag.sound.Tap();
	}

	public void Input_Select_Button()
	{
		Mode(_button.id.select);
	}

	public void Input_Move_Button()
	{
		Mode(_button.id.move);
	}

	public void Input_Copy_Button()
	{
		Mode(_button.id.copy);
	}

	public void Input_Cut_Button()
	{
		Mode(_button.id.cut);
	}

	/// <summary>
	/// Move, copy and cut need a selection; a move or copy starts in place, one cell to the right
	/// for a copy so that it can be seen.
	/// </summary>
	private void Mode(int Mode_)
	{
		if (Mode_ == _button.id.select || _select.is_Selected)
		{
			Set(ref _button.mode, Mode_);
			False(ref _drag.active);
			if (Mode_ == _button.id.copy) Set(ref _drag.offset, new Vector2(Width(), 0));
			else Zero(ref _drag.offset);
			Refresh();
			mag.sound.Tap();
		}
	}

	public void Input_Ok()
	{
		if (!Term_Ok())
		{
			return;
		}

		List<_Tile_Entry> entries = Collect();

		if (_button.mode == _button.id.cut)
		{
			Remove(entries);
			False(ref _select.is_Selected);
		}
		else if (_button.mode == _button.id.move)
		{
			Remove(entries);
			bool is_Moved = false;
			for (int i = 0; i < entries.Count; i++)
			{
				Vector2 target = entries[i].position + _drag.offset;
				// A tile with no room at the target goes back where it was; the selection follows
				// only tiles that moved.
				if (Add(entries[i], target))
				{
					True(ref is_Moved);
				}
				else
				{
					Add(entries[i], entries[i].position);
				}
			}
			if (is_Moved)
			{
				Select_Offset();
			}
		}
		else if (_button.mode == _button.id.copy)
		{
			// The selection follows the copy only when some tile of it fits.
			bool is_Copied = false;
			for (int i = 0; i < entries.Count; i++)
			{
				if (Add(entries[i], entries[i].position + _drag.offset))
				{
					True(ref is_Copied);
				}
			}
			if (is_Copied)
			{
				Select_Offset();
			}
		}

		Set(ref _button.mode, _button.id.select);
		Zero(ref _drag.offset);
		Refresh();

		mag.sound.Tile__Add();
	}

	private bool Term_Ok()
	{
		if (!_select.is_Selected || _button.mode == _button.id.select)
		{
			return false;
		}
		if (_button.mode == _button.id.cut)
		{
			return true;
		}
		return _drag.offset != Vector2.zero || _button.mode == _button.id.copy;
	}

	// ------------------------------------------------------------------ Touch

	/// <summary>
	/// A touch down on the world: the drag that follows starts from its cell.
	/// </summary>
	public void Input_Began(Vector2 World_Position)
	{
		True(ref _drag.active);
		Set(ref _drag.start, Cell(World_Position));
		Set(ref _drag.offset_Start, _drag.offset);
	}

	/// <summary>
	/// Called each frame a touch that hit no UI is held: in select mode it draws the selection from
	/// the cell the drag began on, in move and copy mode it drags the target.
	/// </summary>
	public void Input_Stationary(Vector2 Input_Position, Vector2 World_Position)
	{
		Set(ref _drag.input_Offset, World_Position - Input_Position);
		Vector2 cell = Cell(World_Position);

		if (!_drag.active)
		{
			Input_Began(World_Position);
		}

		if (_button.mode == _button.id.select)
		{
			True(ref _select.is_Selected);
			Set(ref _select.left, (int)System.Math.Min(_drag.start.x, cell.x));
			Set(ref _select.right, (int)System.Math.Max(_drag.start.x, cell.x));
			Set(ref _select.bottom, (int)System.Math.Min(_drag.start.y, cell.y));
			Set(ref _select.top, (int)System.Math.Max(_drag.start.y, cell.y));
		}
		else if (_button.mode == _button.id.move || _button.mode == _button.id.copy)
		{
			Set(ref _drag.offset, _drag.offset_Start + (cell - _drag.start));
		}

		Refresh();
	}

	public void Input_Ended(Vector2 Input_Position, Vector2 World_Position)
	{
		if (_drag.active)
		{
			False(ref _drag.active);
			Refresh();
		}
	}

	/// <summary>
	/// The cell under a world point, with the grid's rounding (Converter) but x left unwrapped.
	/// </summary>
	private Vector2 Cell(Vector2 World_Position)
	{
		return new Vector2(Mathf.FloorToInt(World_Position.x / _Tile.pixel_Size), Mathf.CeilToInt(World_Position.y / _Tile.pixel_Size) - 1);
	}

	private int Width()
	{
		return _select.right - _select.left + 1;
	}

	private int Height()
	{
		return _select.top - _select.bottom + 1;
	}

	private void Select_Offset()
	{
		_select.left += (int)_drag.offset.x;
		_select.right += (int)_drag.offset.x;
		_select.bottom += (int)_drag.offset.y;
		_select.top += (int)_drag.offset.y;
	}

	// ------------------------------------------------------------------ Tiles

	/// <summary>
	/// Every tile whose top-left cell is inside the selection, at every depth; tiles in use by a
	/// character (locked) stay out.
	/// </summary>
	private List<_Tile_Entry> Collect()
	{
		List<_Tile_Entry> entries = new List<_Tile_Entry>();

		for (int y = _select.bottom; y <= _select.top; y++)
		{
			if (!mag.tile.Inside_World_Y(y)) { continue; }

			for (int x = _select.left; x <= _select.right; x++)
			{
				int wx = x;
				mag.tile.X_Loop(ref wx);

				for (int d = 0; d < _Tile.depth.number; d++)
				{
					Tile__Manager.Tiles cell = mag.tile.tiles[wx, y, d];
					if (cell.exist && cell.origin.x == wx && cell.origin.y == y && !cell._lock)
					{
						_Tile_Entry entry = new _Tile_Entry();
						entry.position = new Vector2(x, y);
						entry.depth = d;
						entry.id = cell.id;
						entry._string = cell._string;
						entries.Add(entry);
					}
				}
			}
		}
		return entries;
	}

	private void Remove(List<_Tile_Entry> Entries)
	{
		for (int i = 0; i < Entries.Count; i++)
		{
			Vector2 position = Wrap(Entries[i].position);
			mag.tile.record.Set(mag.tile.record._states.remove, position, Entries[i].id, Entries[i]._string);
			mag.tile.change.Remove(position, Entries[i].depth);
		}
	}

	/// <summary>
	/// Adds the tile with Position as its top-left cell when its footprint is free there.
	/// </summary>
	private bool Add(_Tile_Entry Entry, Vector2 Position)
	{
		Vector2 position = Wrap(Position);
		if (mag.tile.change.Check_Add(Entry.id, Entry.depth, position))
		{
			mag.tile.record.Set(mag.tile.record._states.add, position, Entry.id, Entry._string);
			mag.tile.change.Add(position, Entry.id, Entry._string);
			return true;
		}
		return false;
	}

	private Vector2 Wrap(Vector2 Position)
	{
		int x = (int)Position.x;
		mag.tile.X_Loop(ref x);
		return new Vector2(x, Position.y);
	}

	// ------------------------------------------------------------------ Drawing

	private void Refresh()
	{
		if (cls == null)
		{
			return;
		}

		// Buttons: move, copy and cut are dimmed without a selection; the cursor marks the mode.
		for (int i = 0; i < cls.button_Sprites.Length; i++)
		{
			if (i == _button.id.select || _select.is_Selected)
				Sprite_Alpha(ref cls.button_Sprites[i], mag.ui.button.alpha.on);
			else
				Sprite_Alpha(ref cls.button_Sprites[i], mag.ui.button.alpha.off);
		}
		if (_button.mode < cls.button_Objs.Length)
		{
			PosSet(cls.cursor_Obj, cls.button_Objs[_button.mode].PosXY());
		}

		Active(cls.button_Ok_Obj, Term_Ok());

		// The dashed rectangle shows the selection.
		Active(cls.select_Obj, _select.is_Selected);
		if (_select.is_Selected)
		{
			Rectangle(cls.select_Obj, cls.dash_Line_Objs, ref cls.dash_Line_Sprites, Vector2.zero);
		}

		// The action rectangle shows where a move or copy lands, or what a cut removes.
		bool is_Action = _select.is_Selected && _button.mode != _button.id.select;
		Active(cls.action_Obj, is_Action);
		if (is_Action)
		{
			Vector2 offset = _button.mode == _button.id.cut ? Vector2.zero : _drag.offset;
			Rectangle(cls.action_Obj, cls.action_Line_Objs, ref cls.action_Line_Sprites, offset);
			Sprite_Size(ref cls.action_Color_Sprite, Width() * _Tile.pixel_Size, Height() * _Tile.pixel_Size);
			Sprite_Refresh(ref cls.action_Icon_Sprite, Action_Sprite_Name());
		}
	}

	/// <summary>
	/// Places Root at the centre of the selection moved by Offset cells, and its four lines on the
	/// edges.
	/// </summary>
	private void Rectangle(GameObject Root, GameObject[] Lines, ref UISprite[] Sprites, Vector2 Offset)
	{
		float w = Width() * _Tile.pixel_Size;
		float h = Height() * _Tile.pixel_Size;

		// Cell (x, y) covers x to x + 1 and y to y + 1 tiles in world units.
		Vector2 world_Centre = new Vector2((_select.left + Offset.x) * _Tile.pixel_Size + MyExtension.Half(w), (_select.bottom + Offset.y) * _Tile.pixel_Size + MyExtension.Half(h));
		PosSet(Root, world_Centre - _drag.input_Offset);

		if (Lines.Length > _line.right)
		{
			PosSet(Lines[_line.top], 0, MyExtension.Half(h));
			PosSet(Lines[_line.bottom], 0, MyExtension.Opposite(MyExtension.Half(h)));
			PosSet(Lines[_line.left], MyExtension.Opposite(MyExtension.Half(w)), 0);
			PosSet(Lines[_line.right], MyExtension.Half(w), 0);
		}
		if (Sprites.Length > _line.right)
		{
			Sprite_Size(ref Sprites[_line.top], (int)w, _line.width);
			Sprite_Size(ref Sprites[_line.bottom], (int)w, _line.width);
			Sprite_Size(ref Sprites[_line.left], _line.width, (int)h);
			Sprite_Size(ref Sprites[_line.right], _line.width, (int)h);
		}
	}

	private string Action_Sprite_Name()
	{
		if (_button.mode == _button.id.move) return _button.sprite_Names.move;
		if (_button.mode == _button.id.copy) return _button.sprite_Names.copy;
		if (_button.mode == _button.id.cut) return _button.sprite_Names.cut;
		return _button.sprite_Names.select;
	}
}
