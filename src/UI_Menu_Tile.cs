/*
 * Runs the tile-picking menu: a row of seven type slots picks a tile category, and two rows of
 * nine item slots show that category's tiles, eighteen per page. Init must run once first, to
 * build the slot sprites and set their positions. Open then turns the current selection into a
 * type and a page, mirrors X positions through Layout and draws both rows through Refresh. An
 * unlocked item writes its id into the toolbar slot that Open recorded and then saves. A
 * string-type item first takes one character from the touch keyboard that Keyboard_Update polls,
 * and a locked item starts the buy flow that ends in Input_Buy.
 */
using UnityEngine;
using _ = MyExtension;

public class UI_Menu_Tile : MyBehaviour
{
    /// <summary>
    /// select is an absolute index into _Tile.slot_Types, not a slot position; page is 1-based and
    /// page_Max is computed in Init.
    /// </summary>
    public class Type
    {
        public int select,
                        page,
                        page_Max;

        public readonly int slot_Number = 7;

        /// <summary>
        /// Holds the first and last tile id of the selected type, copied from _Tile.slot_Types in
        /// Item_Refresh.
        /// </summary>
        public class Id
        {
            public int  start,
                            end;
        }   public Id id = new Id();
    }   public Type type = new Type();

    /// <summary>
    /// select_Id is a tile id, slot_Id the last clicked slot (used by Input_Buy to place its
    /// effect), buy_Id the tile waiting for purchase, keyboard_Id the string tile waiting for typed
    /// text.
    /// </summary>
    public class Item
    {
        public int  select_Id,
                        slot_Id,
                        buy_Id,
                        keyboard_Id;

        /// <summary>
        /// select is the 1-based current page; number is the page count for the selected type.
        /// </summary>
        public class Page
        {
            public int  select,
                            number;
        }   public Page page = new Page();

        public readonly int slot_Number = 18;
        public readonly int position_Y = 12;
        public readonly string string_Standard = "寫"; 
    }   public Item item = new Item();

    public class _Layout
    {
        public int position_X_Interval;

        public class Type
        {
            public class Position_X
            {
                public readonly int page_Button = 69;
            }   public Position_X position_X = new Position_X();
        }   public Type type = new Type();

        public class Item
        {
            public class Position_X
            {
                /// <summary>
                /// Readonly with no initializer, so it holds 0 when Open passes it to
                /// Item_Page_Setup.
                /// </summary>
                public readonly int     ui_Page;
                public readonly int     page_Button = 86;
            }   public Position_X position_X = new Position_X();
        }   public Item item = new Item();
    }   public _Layout _layout = new _Layout();

    public Manager mag;

    public GameObject   type_Slot_Root;
    public GameObject[] type_Slot_Objs;
    public UISprite[]   type_Slot_Border_Sprites,
                        type_Slot_Bg_Sprites;
    [System.NonSerialized]
    public GameObject[] type_Slot_Sprite_Roots;
    [System.NonSerialized]
    public Tile__Prefab[]   type_Slot_Class;

    public GameObject   type_Cursor_Obj;
    public UISprite     type_Cursor_Sprite;

    public GameObject[] type__Button__Page__Roots,
                        type__Button__Page__Objs;

    public GameObject   item_Root;
    public GameObject   item_Slot_Root;
    public GameObject[] 
                        item_Slot_Objs;
    public UISprite[]   item_Slot_Border_Sprites,
                        item_Slot_Bg_Sprites;
    [System.NonSerialized]
    public GameObject[] item_Slot_Sprite_Roots;
    [System.NonSerialized]
    public Tile__Prefab[]   item_Slot_Sprites;
    public GameObject[] item_Slot_Currency_Objs,
                        item_Slot_Lock_Objs;
    public UILabel[]    item_Slot_Price_Labels;

    public GameObject[] item__Button__Page__Roots,
                        item__Button__Page__Objs;

    [System.NonSerialized]
    public int tile_Menu_Slot_Select;

    #region - Start -

    public void Init()
    {
        // Must run before Open. The type row starts slot_Number/2 = 3 intervals out on the
        // Opposite side, so slot i sits at that start plus i intervals.
        Set(ref _layout.position_X_Interval, mag.ui.menu.layout.slot.position_X_Interval);
        // Type.

        float   type_Position_X = (type.slot_Number / 2) * _.Opposite(_layout.position_X_Interval);

        // Type. Cursor.
        Sprite_Depth(ref type_Cursor_Sprite, _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.cursor);
        // Type. Slot.
        type_Slot_Sprite_Roots  = new GameObject[type.slot_Number];
        // These arrays are sized by slot_Number, but the loop runs over type_Slot_Objs.Length, so
        // the inspector array must hold exactly seven entries.
        type_Slot_Class         = new Tile__Prefab[type.slot_Number];

        for (int i = 0; i < type_Slot_Objs.Length; i ++)
        {
            // Type. Slot.
            PosSetX(type_Slot_Objs[i], type_Position_X + _layout.position_X_Interval * i);
            Sprite_Depth(ref type_Slot_Border_Sprites[i], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.border);
            Sprite_Depth(ref type_Slot_Bg_Sprites[i], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.bg);
            // Fills the ref entries of the two NonSerialized arrays, which Type_Refresh later
            // draws into.
            mag.tile.Tile_Instantiate(type_Slot_Objs[i], ref type_Slot_Sprite_Roots[i], ref type_Slot_Class[i], _Sprite.layer.ui, _Sprite.depth.menu.tile.start, _Sprite.depth.menu.tile.tiles, _Sprite.depth.menu.tile.tile_String);
            PosSet(type_Slot_Sprite_Roots[i], -_.TPS(0.5f), _.TPS(0.5f));
        }

        // Type. Page Button.
        Set(ref type.page_Max, 1 + (_Tile.slot_Types.Length - 1) / type.slot_Number);
        // page_Max above is a ceiling division: 15 types give 1 + 14/7 = 3 pages. These lines
        // place the item row's previous and next page roots at the Opposite and the plain
        // page_Button offset.
        PosSetX(item__Button__Page__Roots[page_Prev], _.Opposite(_layout.item.position_X.page_Button));
        PosSetX(item__Button__Page__Roots[page_Next], _layout.item.position_X.page_Button);
        // Item.
        Set(ref type_Position_X, _.Half(item.slot_Number/2-1) * _.Opposite(_layout.position_X_Interval));

        // type_Position_X is reused here as the start X of the item rows; these arrays must match
        // item_Slot_Objs.Length.
        item_Slot_Sprite_Roots  = new GameObject[item.slot_Number];
        item_Slot_Sprites       = new Tile__Prefab[item.slot_Number];

        for (int i = 0; i < item_Slot_Objs.Length; i ++)
        {
            int index = i;

            // Slots 9..17 wrap back to columns 0..8, so i = 12 lands in column 3 of the lower row.
            if (index >= item.slot_Number/2) index -= item.slot_Number/2;

            float   x = type_Position_X + _layout.position_X_Interval * index;

            float   y = 0;

            // i from 0 to 8 gives the upper row at +position_Y; the rest sit at its Opposite.
            if (i+1 <= item.slot_Number/2) y = mag.ui.menu.layout.slot.position_Y;
            else    y = _.Opposite(mag.ui.menu.layout.slot.position_Y);

            PosSet(item_Slot_Objs[i], x, y);
            Sprite_Depth(ref item_Slot_Border_Sprites[i], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.border);
            Sprite_Depth(ref item_Slot_Bg_Sprites[i], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.bg);
            PosSet(item_Slot_Lock_Objs[i], mag.ui.item_Slot.lock_Position);
            mag.tile.Tile_Instantiate(item_Slot_Objs[i], ref item_Slot_Sprite_Roots[i], ref item_Slot_Sprites[i], _Sprite.layer.ui, _Sprite.depth.menu.tile.start, _Sprite.depth.menu.tile.tiles, _Sprite.depth.menu.tile.tile_String);
            PosSet(item_Slot_Sprite_Roots[i], -_.TPS(0.5f), _.TPS(0.5f));
        }
    }

    public void Open(int I)
    {
        mag.ui.message.Disable(_State.menu.tile, true);
        mag.ui.gameplay.Enable(false);
        mag.ui.menu.Enable(mag.ui.menu._id.tile);
        mag.ui.menu.Item_Page_Setup(_layout.item.position_X.ui_Page, true);

        #region   Tile.

        Set(ref mag.ui.gameplay.toolbar._input.slot, mag.ui.gameplay.toolbar.slot.id._null);

        // A null slot id falls back to slot 0, so tile_Menu_Slot_Select can always index
        // toolbar.slots.
        if (I == mag.ui.gameplay.toolbar.slot.id._null) Set(ref I, 0);

        Set(ref tile_Menu_Slot_Select, I);
        // A keyboard already read is not read again.
        keyboard = null;

        #endregion
        
        #region   Reset-ID.
        
        // An empty selection defaults to a fixed tile id, so the type search below has something
        // to match.
        if (item.select_Id == _Tile.id.empty) Set(ref item.select_Id, _Tile.id.nature.element.land.plane.grass.light);
        
        #endregion

        #region   Type & Item.

        // Takes the first type that Term_Slot_Type_Menu accepts for select_Id; if none matches,
        // type.select keeps its earlier value.
        for (int i = 0; i < _Tile.slot_Types.Length; i ++)
        {
            if (_Tile.Term_Slot_Type_Menu(item.select_Id, i))
            {
                Set(ref type.select, i);
                break;
            }
        }
        
        // Page from the absolute index: select 9 gives 1 + 9/7 = 2.
        Set(ref type.page, 1 + type.select / type.slot_Number);
        
        #endregion
        
        // Layout runs before Refresh, so positions are mirrored before the sprites are drawn.
        Layout();

        Refresh();
        
        mag.sound.Tap();
    }
    #endregion  - Start -
    
    #region - Loop -

    void Layout()
    {
        // d multiplies every X offset; Layout rewrites only X, so the item Y rows set in Init stay
        // as they are.
        int d = Global.layout.direction;

        #region   Page-Button.

        Layout_Page_Button(type__Button__Page__Roots, type__Button__Page__Objs, _layout.type.position_X.page_Button);

        #endregion

        #region   Type.

        // Same start as in Init, scaled by d.
        float   type_Position_X = (type.slot_Number / 2) * _.Opposite(_layout.position_X_Interval) * d;

        for (int i = 0; i < type_Slot_Objs.Length; i ++)
        {
            PosSetX(type_Slot_Objs[i], type_Position_X + _layout.position_X_Interval * i * d);
        }
        
        #endregion
        
        #region   Type & Item.

        Layout_Page_Button(item__Button__Page__Roots, item__Button__Page__Objs, _layout.item.position_X.page_Button);

        Set(ref type_Position_X, _.Half(item.slot_Number/2-1) * _.Opposite(_layout.position_X_Interval) * d);

        for (int i = 0; i < item_Slot_Objs.Length; i ++)
        {
            int index = i;

            if (index >= item.slot_Number/2) index -= item.slot_Number/2;

            float   x = type_Position_X + _layout.position_X_Interval * index * d;

            PosSetX(item_Slot_Objs[i], x);
        }
        #endregion
    }

    void Refresh()
    {
        Type_Refresh();
        Item_Refresh();
    }
    #endregion  - Loop -
    
    #region - Control -

    void Type_Refresh()
    {
        bool    cursor = false;

        // Page 2 starts at type index 7.
        int     start = (type.page-1) * type.slot_Number;

        for (int s = 0; s < type.slot_Number; s ++)
        {
            int index = start + s;

            // Slots past the last type on the final page are hidden.
            if (index < _Tile.slot_Types.Length)
            {
                Active(type_Slot_Objs[s], true);

                // The slot icon is the tile id stored in the type's slot field.
                int    I = _Tile.slot_Types[index].slot;

                mag.ui.item_Slot.Tile_Set(type_Slot_Sprite_Roots[s], type_Slot_Class[s], I);

                if (type.select == index)
                {
                    Active(ref cursor, true);
                    Active(type_Cursor_Obj, true);
                    // The cursor is moved under the selected slot and reset there; if the selected
                    // type is on another page, it is hidden below.
                    ParentSet(type_Cursor_Obj, type_Slot_Objs[s]);
                    Obj_Reset(type_Cursor_Obj);
                }
            }
            else Active(type_Slot_Objs[s], false);
        }

        if (! cursor) Active(type_Cursor_Obj, false);

        #region   Page-Button.

        mag.ui.menu.Page_Button_Check(type.page, type.page_Max, type__Button__Page__Roots);
            
        #endregion
    }

    public void Input_Type_Set(int Slot)
    {
        // Slot is relative to the page: slot 2 on page 2 gives type 9.
        Set(ref type.select, Slot + (type.page-1) * type.slot_Number);
        // Selection jumps to the type's first tile, so Item_Refresh opens on page 1.
        Set(ref item.select_Id, _Tile.slot_Types[type.select].start);
        Refresh();
        
        mag.sound.Tap();
    }

    public void Input_Type_Page(int Toggle)
    {
        // No clamp here; the page stays valid only while Toggle keeps it between 1 and page_Max.
        type.page += Toggle;
        Refresh();
        
        mag.sound.Tap();
    }

    void Item_Refresh()
    {
        Set(ref type.id.start, _Tile.slot_Types[type.select].start);
        Set(ref type.id.end, _Tile.slot_Types[type.select].end);
        // Ceiling of the inclusive count: start 100, end 136 is 37 tiles, and (36 + 18) / 18 = 3
        // pages.
        Set(ref item.page.number, (type.id.end - type.id.start + item.slot_Number) / item.slot_Number);
        // With start 100, select_Id 118 gives (18 + 18) / 18 = 2.
        Set(ref item.page.select, (item.select_Id - type.id.start + item.slot_Number) / item.slot_Number);
        Item_Page_Refresh();
    }

    void Item_Page_Refresh()
    {
        #region   Page.

        mag.ui.menu.Item_Page_Set(item.page.select, item.page.number);
        mag.ui.menu.Item_Page_Active(item.page.select, item.page.number, item__Button__Page__Roots, mag.ui.menu.item__Page__Button__Double__Roots);

        #endregion

        #region   Item-Set.
        
        // First tile id on the page: page 2 with start 100 begins at 118.
        int     start = type.id.start + item.slot_Number * (item.page.select-1);

        for (int s = 0; s < item.slot_Number; s ++)
        {
            // Set-Start.

            int index = start + s;

            // Inside-Range.

            if (_.Inside_Equal(index, type.id.start, type.id.end)) 
            {
                // Only ids that _.Inside_Equal places within start..end are shown; slots past end
                // on the last page are hidden.
                Active(item_Slot_Objs[s], true);
                mag.ui.item_Slot.Tile_Set(item_Slot_Sprite_Roots[s], item_Slot_Sprites[s], index);

                // Buy.
                if (! _Tile.tiles[index].unlock)
                {
                    // Locked tiles show the currency marker and their price.
                    Active(item_Slot_Currency_Objs[s], true);
                    Label_Text(ref item_Slot_Price_Labels[s], _Tile.tiles[index].price.ToString());
                }
                else Active(item_Slot_Currency_Objs[s], false);
            }
            else Active(item_Slot_Objs[s], false);
        }

        // After each redraw, select_Id moves to the page's first id, so the next Open returns to
        // this page but not to the exact tile.
        Set(ref item.select_Id, type.id.start + item.slot_Number * (item.page.select-1));
        
        #endregion
    }

    public void Input_Item_Set(int Slot)
    {
        Set(ref item.slot_Id, Slot);
        // Same page-start formula as Item_Page_Refresh, plus the clicked slot.
        int     I = type.id.start + item.slot_Number * (item.page.select-1) + Slot;

        if (_Tile.tiles[I].unlock) 
        {
            // This local type shadows the field, so inside this block type is the tile's category,
            // not the type-row state.
            int     type = _Tile.tiles[I].type;

            if      (type == _Tile.type.tile || type == _Tile.type.objects)
            {
                mag.ui.menu.Close();

                #region   Tile.

                Set(ref mag.ui.gameplay.toolbar.slot.id.select, tile_Menu_Slot_Select);
                // TemP is called after the toolbar selection is set and before tile_id is written.
                mag.ui.gameplay.toolbar.TemP();
                Set(ref mag.ui.gameplay.toolbar.slots[tile_Menu_Slot_Select].tile_id, I);
                // Clears any letter left from an earlier string tile in this toolbar slot.
                Set(ref mag.ui.gameplay.toolbar.slots[tile_Menu_Slot_Select]._string, string.Empty);
                mag.ui.gameplay.toolbar.Refresh();

                #endregion

                Set(ref item.select_Id, I);

                mag.data.Save__Block_Slot();

                mag.sound.Tap();
            }
            else if (type == _Tile.type._string)
            {
                // The letter is typed first; Keyboard_Update sets it into the toolbar.
                Set(ref item.keyboard_Id, I);
                // Stores the state to return to, which Keyboard_Update uses when the typed text is
                // empty.
                mag.main.State__Prev__Set__Main();
                keyboard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default, false, false, false, false);
            }
        }
        else
        {
            // slot_Id, already set above, lets Input_Buy place its unlock effect on this slot.
            Buy_Confirm(I);
            
            mag.sound.Tap();
        }
    }

    #region - String -

    /// <summary>
    /// Stays null until a string item is chosen; Open clears it.
    /// </summary>
    TouchScreenKeyboard  keyboard;
    
    /// <summary>
    /// Polled; does nothing until the keyboard reports done.
    /// </summary>
    public void Keyboard_Update()
    {
        if (keyboard != null && keyboard.done)
        {
            // With empty text, nothing is written and the state goes back to state_Prev.
            if (keyboard.text.Length > 0)
            {
                mag.ui.menu.Close();

                #region   Tile.
                
                Set(ref mag.ui.gameplay.toolbar.slot.id.select, tile_Menu_Slot_Select);
                mag.ui.gameplay.toolbar.TemP();
                Set(ref mag.ui.gameplay.toolbar.slots[tile_Menu_Slot_Select].tile_id, item.keyboard_Id);
                
                string  final_String = keyboard.text;

                // Keeps only the first character: "ab" becomes "a".
                if (final_String.Length > 1) Set(ref final_String, final_String.Substring(0, 1));

                Set(ref mag.ui.gameplay.toolbar.slots[tile_Menu_Slot_Select]._string, final_String);
                
                mag.ui.gameplay.toolbar.Refresh();

                #endregion

                Set(ref item.select_Id, item.keyboard_Id);

                mag.data.Save__Block_Slot();

                mag.sound.Tap();
            }
            else mag.main.State__Set(mag.main.state_Prev);
        }
    }
    #endregion

    public void Input_Item_Page(int Toggle)
    {
        // No clamp here, just as in Input_Type_Page.
        item.page.select += Toggle;
        Item_Page_Refresh();
        
        mag.sound.Tap();
    }

    public void Input_Item_Page_Double(int Toggle)
    {
        // Jumps double_Toggle pages in the Toggle direction, passing 1 and page.number as the
        // bounds.
        Check_Target_Inside(ref item.page.select, item.page.select + mag.ui.menu.page.double_Toggle * Toggle, 1, item.page.number);
        Item_Page_Refresh();

        mag.sound.Tap();
    }

    public void Buy_Confirm(int Id)
    {
        // buy_Id is kept for Input_Buy and for showing the dialog again from
        // Candy_Not_Enough_Confirm_No.
        Set(ref item.buy_Id, Id);
        mag.ui.message.Buy(_State.menu._tile.buy);
    }

    public void Input_Buy()
	{
		// A balance exactly equal to the price is enough.
		if (Global.currency.candy >= _Tile.tiles[item.buy_Id].price) 
		{
			// Deducts by passing the Opposite of the price.
			mag.ui.currency.Change(_.Opposite(_Tile.tiles[item.buy_Id].price), true);
			mag.data.unlock.Tile(item.buy_Id, true);
			mag.ui.message.Disable(_State.menu.tile, true);
			// Redraws so the newly unlocked slot drops its currency marker.
			Item_Page_Refresh();

			// The effect position is the sum of the item root, slot root and slot local positions,
			// using slot_Id from the last Input_Item_Set.
			Vector2 pos = PosXY(item_Root) + PosXY(item_Slot_Root) + PosXY(item_Slot_Objs[item.slot_Id]);
			mag.ui.eff._Set(mag.ui.eff._id.unlock_Slot, pos);

			// Only a successful purchase plays this sound; a failed one goes to the candy dialog
			// instead.
			mag.sound.Tile__Add();
		}
		else Candy_Not_Enough_Confirm();
	}

	public void Input_Buy_Close()
	{
		mag.ui.message.Disable(_State.menu.tile, true);
        mag.sound.Tap();
	}

    void Candy_Not_Enough_Confirm()
    {
        mag.ui.message.Confirm(_State.menu._tile.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title, mag.ui.message.unlock.texts.candy_Not_Enough.content);
        
        mag.sound.Tap();
    }

    public void Candy_Not_Enough_Confirm_Yes()
    {
        mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.tile_Buy);

        mag.sound.Tap();
    }

    public void Candy_Not_Enough_Confirm_No()
    {
        // Declining shows the buy dialog again for the same tile.
        Buy_Confirm(item.buy_Id);

        mag.sound.Tap();
    }
    #endregion - Control -
}
