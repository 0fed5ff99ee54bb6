/*
 * Runs the unlock shop for tiles and dressing items. It shows a menu offering to buy everything or
 * one type, a type picker, and a purchase confirmation, each built from a prefab under the shared
 * menu root when first needed. Long scans over the tile and dressing tables run in pieces: each
 * Update method handles at most _progress.item_Per_Frame entries per call, resumes from
 * _progress.item, and finishes by advancing step, which stops further scanning. Buying has three
 * stages. An entry method shows a message and clears the collection, an Update pass gathers locked
 * ids and totals their price, and an Input_*_Buy method checks candy, charges it and switches
 * mag.main.state to a progress state whose Buy_Update method unlocks the ids and then reopens a
 * menu. Every flow shares step, price and _progress, so starting one flow resets the counters of
 * any other.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Random = UnityEngine.Random;

public class UI_Menu_Unlock : MyBehaviour
{
    /// <summary>
    /// Manager through which every UI, data, sound and state call in this class is routed.
    /// </summary>
    public Manager mag;

    public GameObject menu_Prefab;
    /// <summary>
    /// Live instance of menu_Prefab. It is null until Menu_Instantiate runs. Once Menu_Destory
    /// destroys it, Unity's null check treats it as null again, so the menu can be rebuilt.
    /// </summary>
    private GameObject menu_Obj;
    [NonSerialized]
    public UI_Menu_Unlock_Menu_Prefab menu_Cls;

    public GameObject tile_Prefab;
    private GameObject tile_Obj;
    [NonSerialized]
    public UI_Menu_Unlock_Tile_Prefab tile_Cls;

    public GameObject dressing_Prefab;
    private GameObject dressing_Obj;
    [NonSerialized]
    public UI_Menu_Unlock_Dressing_Prefab dressing_Cls;

    /// <summary>
    /// _types and _button hold small integer indices that Init_Array fills in. The type field
    /// records which of the two shop kinds the unlock menu is showing.
    /// </summary>
    public _Types _types = new _Types();
    public _Button _button = new _Button();
    /// <summary>
    /// Every incremental scan and unlock pass below shares _progress. Each entry method resets the
    /// counters it needs before the matching Update method runs.
    /// </summary>
    public _Progress _progress = new _Progress();
    public _Loading _loading = new _Loading();

    public __Tile __tile = new __Tile();
    public __Dressing __dressing = new __Dressing();

    /// <summary>
    /// Set to _types.tile or _types.dressing when an unlock menu opens.
    /// </summary>
    private int type;
    /// <summary>
    /// Stays 0 while the current scan runs. Each scan increments it on completion, after which
    /// every step-gated Update method does nothing until an entry method zeroes it again. The
    /// Buy_Update unlock passes do not check step.
    /// </summary>
    private int step;
    /// <summary>
    /// Running candy total of the items collected by the latest buy scan. The Input_*_Buy methods
    /// compare it with Global.currency.candy and charge it.
    /// </summary>
    [NonSerialized]
    public int price;

    public void Init()
    {
        // Must run before any menu opens, because Init_Common sizes the dressing arrays that the
        // scans and unlock passes index into.
        Init_Array();
        Init_Common();
    }

    private void Init_Array()
    {
        // Order is called with a shared counter that starts at -1. The counter restarts at -1 for
        // the button indices, which later index menu_Cls.button_Text_Objs and button_Text_Labels.
        int No = -1;

        Order(ref No, ref _types.tile);
        Order(ref No, ref _types.dressing);

        No = -1;

        Order(ref No, ref _button.all);
        Order(ref No, ref _button.type);
    }

    private void Init_Common()
    {
        //dressingtype
        __dressing.type.is_On = new bool[mag.ui.menu.dressing.type._page.number][];
        // One flag array per dressing picker page, each as long as that page's slot list. This
        // keeps is_On[page][slot] aligned with the slots that Dressing_Type_Update scans.
        __dressing.type.is_On[mag.ui.menu.dressing.type._page.shape] = new bool[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing.type._page.shape].Length];
        __dressing.type.is_On[mag.ui.menu.dressing.type._page.handheld] = new bool[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing.type._page.handheld].Length];
        __dressing.type.is_On[mag.ui.menu.dressing.type._page._color] = new bool[mag.ui.menu.dressing.type_Slot_Objs[mag.ui.menu.dressing.type._page._color].Length];

        // One id list per dressing type, filled by the buy scans and consumed by the unlock
        // passes. The index is the dressing type, not a page slot.
        __dressing.types = new __Dressing.Types[_Dressing._type.number];
        
        for (int Loop = 0; Loop < __dressing.types.Length; Loop++)
        {
            __dressing.types[Loop] = new __Dressing.Types();
        }
    }

    //Instantiate
    private void Menu_Instantiate()
    {
        // Builds the menu only while no instance exists, so opening the tile and dressing menus in
        // turn reuses one object.
        if (menu_Obj == null)
        {
            menu_Obj = Instantiate(menu_Prefab);
            menu_Obj.name = "Unlock_Menu";

            ParentSet(menu_Obj, mag.ui.menu.root);
            Obj_Reset(menu_Obj);

            menu_Cls = menu_Obj.GetComponent<UI_Menu_Unlock_Menu_Prefab>();
            // The button text arrays are combined for button_Objs.Length buttons.
            // Tile_Menu_Standard and Dressing_Menu_Standard later write captions into them by
            // _button index.
            Language_Combine(ref menu_Cls.button_Text_Objs, ref menu_Cls.button_Text_Labels, ref menu_Cls.button_Text_Bitmap_Objs,
                ref menu_Cls.button_Text_Bitmap_Labels, ref menu_Cls.button_Text_Dynamic_Objs, ref menu_Cls.button_Text_Dynamic_Labels,
                menu_Cls.button_Objs.Length);
        }
    }

    public void Menu_Destory()
    {
        if (menu_Obj != null)
        {
            // The component is destroyed before its GameObject. Both calls are skipped when the
            // menu was never built.
            Destroy(menu_Cls);
            Destroy(menu_Obj);
        }
    }

    public void Menu_Back()
    {
        // Menu_Back, Menu_Close and Menu_To_Get_Candy all tear the menu down first. They then hand
        // control to the shop, the closed menu or the candy screen.
        Menu_Destory();
        mag.ui.menu.main.Shop();
    }

    public void Menu_Close()
    {
        Menu_Destory();
        mag.ui.menu.Close();
    }

    public void Menu_To_Get_Candy(int State)
    {
        Menu_Destory();
        mag.ui.menu.get_Candy.Activate(State);
    }

    //Tile
    public void Tile_Menu()
    {
        // Configures the shared menu frame for the unlock menu. It then starts a step-0 scan that
        // Tile_Menu_Update finishes, choosing between the buy buttons and the sold-out text.
        mag.ui.message.Disable(_State.menu.unlock.tile.menu, true);

        Menu_Instantiate();

        mag.ui.currency.Enable();
        mag.ui.menu.Enable(mag.ui.menu._id.unlock_Menu);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(__tile.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        // The item page strip is hidden because this menu has no pages. The type pickers set it up
        // again through Item_Page_Setup.
        Active(mag.ui.menu.item_Page_Root, false);

        Set(ref type, _types.tile);
        Zero(ref step);

        Tile_Menu_Refresh();

        mag.sound.Tap();
    }

    private void Tile_Menu_Refresh()
    {
        // The text and the buttons stay hidden until the scan decides which to show. The scan
        // restarts from tile index 0.
        Active(menu_Cls.text_Obj, false);
        Actives(menu_Cls.button_Objs, false);

        Zero(ref _progress.item);
    }

    public void Tile_Menu_Update()
    {
        if (step == 0)
        {
            // Checks at most item_Per_Frame tiles per call, starting where the last call stopped,
            // and stops at the first locked tile. Hidden tiles are not excluded here. Example with
            // 250 tiles all unlocked: the calls cover 0–99, 100–199 and 200–249, and
            // Term_Progress_End reports the end when item reaches 250.
            int Start = _progress.item;
            for (int Loop = Start; Loop < Start + _progress.item_Per_Frame; Loop++)
            {
                if (_Tile.tiles[Loop].unlock == false)
                {
                    Tile_Menu_Standard();

                    break;
                }

                if (Term_Progress_End(_Tile.id.number))
                {
                    Tile_Menu_Sold_Out();

                    break;
                }
            }
        }
    }

    private void Tile_Menu_Standard()
    {
        // Incrementing step ends the scan, so later Update calls leave the buttons as they are.
        step++;
        Actives(menu_Cls.button_Objs, true);

        Language_Set(menu_Cls.button_Text_Objs[_button.all], ref menu_Cls.button_Text_Labels[_button.all], __tile.texts.buy_All);
        Language_Set(menu_Cls.button_Text_Objs[_button.type], ref menu_Cls.button_Text_Labels[_button.type], __tile.texts.buy_Type);
    }

    private void Tile_Menu_Sold_Out()
    {
        step++;
        Active(menu_Cls.text_Obj, true);

        Language_Set(menu_Cls.text_Objs, ref menu_Cls.text_Labels, __tile.texts.sold_Out);
    }

    public void Tile_Menu_To_Type()
    {
        Menu_Destory();
        Tile_Type();
    }

    //Tile_Buy_All
    public void Tile_Buy_All()
    {
        // Starts the buy-all flow. The Plane message is shown for the confirm state while
        // Tile_Buy_All_Update collects. ids and price are cleared so a repeated attempt does not
        // add to an old total.
        mag.ui.message.Plane(_State.menu.unlock.tile._all.confirm);

        Zero(ref step);

        __tile.ids.Clear();
        Zero(ref price);

        Zero(ref _progress.item);

        mag.sound.Tap();
    }

    public void Tile_Buy_All_Update()
    {
        if (step == 0)
        {
            // Collects every tile that is locked and not hidden, adding its index to __tile.ids
            // and its price to price, 100 tiles per call. When the scan passes the last tile, the
            // Buy message is shown for the same confirm state.
            int Start = _progress.item;
            for (int Loop = Start; Loop < Start + _progress.item_Per_Frame; Loop++)
            {
                //Not_Unlock Addition
                if (_Tile.tiles[Loop].unlock == false &&
                    _Tile.tiles[Loop].slot.hide == false)
                {
                    __tile.ids.Add(Loop);
                    price += _Tile.tiles[Loop].price;
                }

                if (Term_Progress_End(_Tile.id.number))
                {
                    Tile_Buy_All_Update_End();

                    break;
                }
            }
        }
    }

    private void Tile_Buy_All_Update_End()
    {
        step++;

        mag.ui.message.Buy(_State.menu.unlock.tile._all.confirm);
    }

    public void Input_Tile_Buy_All_Buy()
    {
        // Buying goes ahead only when candy covers the whole total. Otherwise the not-enough
        // message opens and nothing is charged.
        if (Global.currency.candy >= price)
        {
            // The full price is charged through currency.Change with price.Opposite() before any
            // tile is unlocked. The state switch then leads to Tile_Buy_All_Buy_Update.
            mag.ui.currency.Change(price.Opposite(), true);
            Set(ref mag.main.state, _State.menu.unlock.tile._all.progress);

            // The unlock pass uses _progress.item as an index into __tile.ids, so it must start at
            // 0.
            Zero(ref _progress.item);
        }
        else
        { Tile_Buy_All_Candy_Not_Enough(); }
    }

    public void Tile_Buy_All_Buy_Update()
    {
        // Unlocks the collected tiles in batches of item_Per_Frame and is not gated by step. After
        // the last one it reopens the unlock menu, which rescans and may now show the sold-out
        // text.
        int Start = _progress.item;
        for (int Loop = Start; Loop < Start + _progress.item_Per_Frame; Loop++)
        {
            mag.data.unlock.Tile(__tile.ids[Loop]);

            if (Term_Progress_End(__tile.ids.Count))
            { Tile_Menu(); break; }
        }
    }

    private void Tile_Buy_All_Candy_Not_Enough()
    {
        mag.ui.message.Confirm(_State.menu.unlock.tile._all.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title, 
            mag.ui.message.unlock.texts.candy_Not_Enough.content);

        mag.sound.Tap();
    }

    public void Tile_Buy_All_Candy_Not_Enough_Yes()
    {
        // Yes opens the candy screen with the tile buy-all state. No restarts the buy-all flow,
        // which rebuilds ids and price from zero.
        mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.unlock.tile.buy_All);

        mag.sound.Tap();
    }

    public void Tile_Buy_All_Candy_Not_Enough_No()
    {
        Tile_Buy_All();

        mag.sound.Tap();
    }

    //Tile_Type
    public void Tile_Type()
    {
        // Opens the tile type picker. It uses the same menu frame as Tile_Menu, but with the
        // unlock_Type id and the item page strip set up; Tile_Type_Refresh then starts the
        // per-slot scan on page 1.
        mag.ui.message.Disable(_State.menu.unlock.tile.type, true);

        Tile_Type_Instantiate();

        mag.ui.currency.Enable();
        mag.ui.menu.Enable(mag.ui.menu._id.unlock_Type);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(__tile.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        mag.ui.menu.Item_Page_Setup(mag.ui.menu.tile._layout.item.position_X.ui_Page, true);

        Tile_Type_Refresh();

        mag.sound.Tap();
    }

    private void Tile_Type_Instantiate()
    {
        if (tile_Obj == null)
        {
            //Instantiate
            tile_Obj = Instantiate(tile_Prefab);
            // The prefab is built only once while it exists. Its slot count and page count are
            // fixed at that point.
            tile_Obj.name = "Unlock_Tile_Type";

            ParentSet(tile_Obj, mag.ui.menu.root);
            Obj_Reset(tile_Obj);

            tile_Cls = tile_Obj.GetComponent<UI_Menu_Unlock_Tile_Prefab>();

            // slot_Number is the number of slots on one page. page.number comes from Page_Max_Set,
            // given all slot types and the page's slot objects.
            Set(ref __tile.type.slot_Number, tile_Cls.slot_Objs.Length);
            Set(ref __tile.type.page.number, mag.ui.menu.Page_Max_Set(_Tile.slot_Types.Length, tile_Cls.slot_Objs));

            // The sprite arrays are sized to the slot count, so entry i belongs to slot_Objs[i].
            // Each slot gets border and background depths inside the menu tile depth range, plus
            // its own tile sprite on the UI layer.
            tile_Cls.slot_Sprite_Roots = new GameObject[tile_Cls.slot_Objs.Length];
            tile_Cls.slot_Sprites = new Tile__Prefab[tile_Cls.slot_Objs.Length];

            for (int Loop = 0; Loop < tile_Cls.slot_Objs.Length; Loop++)
            {
                Sprite_Depth(ref tile_Cls.slot_Border_Sprites[Loop], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.border);
                Sprite_Depth(ref tile_Cls.slot_Bg_Sprites[Loop], _Sprite.depth.menu.tile.start + _Sprite.depth.menu.tile.bg);

                mag.tile.Tile_Instantiate(tile_Cls.slot_Objs[Loop], ref tile_Cls.slot_Sprite_Roots[Loop], ref tile_Cls.slot_Sprites[Loop],
                    _Sprite.layer.ui, _Sprite.depth.menu.tile.start, _Sprite.depth.menu.tile.tiles, _Sprite.depth.menu.tile.tile_String);

                PosSet(tile_Cls.slot_Sprite_Roots[Loop], -0.5f.TPS(), 0.5f.TPS());
            }

            // tile_Cls.Init runs only after its sprite arrays are filled in.
            tile_Cls.Init();
        }
    }

    public void Tile_Type_Destory()
    {
        if (tile_Obj != null)
        {
            Destroy(tile_Cls);
            Destroy(tile_Obj);
        }
    }

    public void Tile_Type_Back()
    {
        // Returning destroys the picker; Tile_Menu rebuilds the unlock menu and rescans.
        Tile_Type_Destory();
        Tile_Menu();
    }

    public void Tile_Type_Close()
    {
        Tile_Type_Destory();
        mag.ui.menu.Close();
    }

    public void Tile_Type_To_Get_Candy(int State)
    {
        Tile_Type_Destory();
        mag.ui.menu.get_Candy.Activate(State);
    }

    private void Tile_Type_Refresh()
    {
        Language_Set(tile_Cls.text_Objs, ref tile_Cls.text_Labels, __tile.texts.select_Type);

        // Pages are numbered from 1 here. The dressing picker's page field starts at 0 instead.
        One(ref __tile.type.page.select);
        Tile_Type_Page_Refresh();
    }

    //Page
    private void Tile_Type_Page_Refresh()
    {
        // Updates the page indicator and page buttons, hides the slots until the scan finishes,
        // and resets every counter.
        mag.ui.menu.Item_Page_Set(__tile.type.page.select, __tile.type.page.number);

        mag.ui.menu.Page_Button_Check(__tile.type.page.select, __tile.type.page.number, tile_Cls.button__Page__Roots);

        Active(tile_Cls.slot_Root, false);

        Zero(ref step);

        Zero(ref _progress.item);
        Zero(ref _progress.type);
        // type_Max is Slot_To_Id for an index one past the last slot. The scan uses it as its
        // stopping id for this page.
        Set(ref _progress.type_Max, mag.ui.menu.Slot_To_Id(__tile.type.page.select, tile_Cls.slot_Objs, tile_Cls.slot_Objs.Length));

        // is_On is emptied so it refills in slot order during the scan.
        __tile.type.is_On.Clear();
    }

    public void Tile_Type_Update()
    {
        if (step == 0)
        {
            // Handles one slot per pass: _progress.type is the slot index on the page, mapped here
            // to a tile type. The pass scans that type's tiles from its start, records true as
            // soon as a tile is locked and visible, and records false once all number tiles are
            // checked. Example: a type of 3 unlocked tiles moves item to 1, 2 and 3, then appends
            // false.
            int Type = mag.ui.menu.Slot_To_Id(__tile.type.page.select, tile_Cls.slot_Objs, _progress.type);
            int Start = _Tile.slot_Types[Type].start + _progress.item;
            for (int Loop = Start; Loop < Start + _progress.item_Per_Frame; Loop++)
            {
                if (_Tile.tiles[Loop].unlock == false &&
                    _Tile.tiles[Loop].slot.hide == false)
                {
                    __tile.type.is_On.Add(true);

                    Tile_Type_Update_Type_End();

                    break;
                }

                _progress.item++;
                if (_progress.item >= _Tile.slot_Types[Type].number)
                {
                    __tile.type.is_On.Add(false);

                    Tile_Type_Update_Type_End();

                    break;
                }
            }
        }
    }

    /// <summary>
    /// Moves on to the next slot with item back at 0. The scan ends when the next id is past the
    /// last tile type or reaches type_Max, the id after this page's final slot.
    /// </summary>
    private void Tile_Type_Update_Type_End()
    {
        Zero(ref _progress.item);

        _progress.type++;
        int Type = mag.ui.menu.Slot_To_Id(__tile.type.page.select, tile_Cls.slot_Objs, _progress.type);
        if (Type >= _Tile.slot_Types.Length ||
            Type >= _progress.type_Max)
        { Tile_Type_Update_End(); }
    }

    private void Tile_Type_Update_End()
    {
        step++;

        Active(tile_Cls.slot_Root, true);

        // Each slot that maps to an existing tile type shows the first tile of that type. A type
        // with nothing left to buy is drawn at icon_Alpha, and slots past the last type are
        // hidden. Reading is_On[Loop] relies on the scan having appended one entry per such slot,
        // in the same order.
        for (int Loop = 0; Loop < tile_Cls.slot_Objs.Length; Loop++)
        {
            int Type = mag.ui.menu.Slot_To_Id(__tile.type.page.select, tile_Cls.slot_Objs, Loop);
            if (Type < _Tile.slot_Types.Length)
            {
                Active(tile_Cls.slot_Objs[Loop], true);

                Sprite_Color(ref tile_Cls.slot_Bg_Sprites[Loop], mag.ui.item_Slot.bg_Color);

                //ValidTile
                if (__tile.type.is_On[Loop])
                {
                    mag.ui.item_Slot.Tile_Set(tile_Cls.slot_Sprite_Roots[Loop], tile_Cls.slot_Sprites[Loop], _Tile.slot_Types[Type].start);
                }
                //InvalidTile
                else
                {
                    mag.ui.item_Slot.Tile_Set(tile_Cls.slot_Sprite_Roots[Loop], tile_Cls.slot_Sprites[Loop], _Tile.slot_Types[Type].start,
                        __tile.type.off.icon_Alpha);
                }
            }
            else
            { Active(tile_Cls.slot_Objs[Loop], false); }
        }
    }

    public void Input_Tile_Type_Page(int Toggle)
    {
        // Toggle is added to the 1-based page index as given. The refresh then restarts the scan
        // for the new page.
        __tile.type.page.select += Toggle;
        Tile_Type_Page_Refresh();

        mag.sound.Tap();
    }

    public void Input_Tile_Type_Slot(int Id)
    {
        // Taps are ignored until the scan has produced an entry for the slot, and also while that
        // type has nothing to buy. The slot index is converted to the tile type id stored in
        // select.
        if (__tile.type.is_On.Count > Id && __tile.type.is_On[Id])
        {
            int Type = mag.ui.menu.Slot_To_Id(__tile.type.page.select, tile_Cls.slot_Objs, Id);

            Set(ref __tile.type.select, Type);

            Tile_Buy_Type();
        }
    }

    public void Tile_Buy_Type()
    {
        // Starts the single-type buy flow for __tile.type.select. ids and price are cleared before
        // Tile_Buy_Type_Update collects.
        mag.ui.message.Plane(_State.menu.unlock.tile._type.confirm);

        Zero(ref step);

        __tile.ids.Clear();
        Zero(ref price);

        Zero(ref _progress.item);

        mag.sound.Tap();
    }

    public void Tile_Buy_Type_Update()
    {
        if (step == 0)
        {
            // Walks only the selected type's range, starting at its first tile, and collects every
            // locked tile. Unlike the buy-all scan, it does not skip hidden tiles. It ends after
            // number tiles and shows the Buy message.
            int Start = _Tile.slot_Types[__tile.type.select].start + _progress.item;
            for (int Loop = Start; Loop < Start + _progress.item_Per_Frame; Loop++)
            {
                //Not_Unlock Addition
                if (_Tile.tiles[Loop].unlock == false)
                {
                    __tile.ids.Add(Loop);
                    price += _Tile.tiles[Loop].price;
                }

                if (Term_Progress_End(_Tile.slot_Types[__tile.type.select].number))
                {
                    Tile_Buy_Type_Update_End();

                    break;
                }
            }
        }
    }

    private void Tile_Buy_Type_Update_End()
    {
        step++;

        mag.ui.message.Buy(_State.menu.unlock.tile._type.confirm);
    }

    public void Input_Tile_Buy_Type_Buy()
    {
        // Same check and charge as the buy-all path. The progress state then leads to
        // Tile_Buy_Type_Buy_Update.
        if (Global.currency.candy >= price)
        {
            mag.ui.currency.Change(price.Opposite(), true);
            Set(ref mag.main.state, _State.menu.unlock.tile._type.progress);

            Zero(ref _progress.item);
        }
        else
        { Tile_Buy_Type_Candy_Not_Enough(); }
    }

    public void Tile_Buy_Type_Buy_Update()
    {
        // Unlocks the collected ids in batches, then reopens the type picker, which rescans so the
        // bought type can be drawn dimmed.
        int Start = _progress.item;
        for (int Loop = Start; Loop < Start + _progress.item_Per_Frame; Loop++)
        {
            mag.data.unlock.Tile(__tile.ids[Loop]);

            if (Term_Progress_End(__tile.ids.Count))
            { Tile_Type(); break; }
        }
    }

    private void Tile_Buy_Type_Candy_Not_Enough()
    {
        mag.ui.message.Confirm(_State.menu.unlock.tile._type.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title,
            mag.ui.message.unlock.texts.candy_Not_Enough.content);

        mag.sound.Tap();
    }

    public void Tile_Buy_Type_Candy_Not_Enough_Yes()
    {
        // Yes opens the candy screen with the tile buy-type state. No restarts the collection for
        // the same selected type.
        mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.unlock.tile.buy_Type);

        mag.sound.Tap();
    }

    public void Tile_Buy_Type_Candy_Not_Enough_No()
    {
        Tile_Buy_Type();

        mag.sound.Tap();
    }

    //Dressing
    //DressingMenu
    public void Dressing_Menu()
    {
        // Uses the same frame and two-outcome scan as Tile_Menu, but walks the dressing tables one
        // type at a time.
        mag.ui.message.Disable(_State.menu.unlock.dressing.menu, true);

        Menu_Instantiate();

        mag.ui.currency.Enable();
        mag.ui.menu.Enable(mag.ui.menu._id.unlock_Menu);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(__dressing.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);

        Set(ref type, _types.dressing);
        Zero(ref step);

        Dressing_Menu_Refresh();

        mag.sound.Tap();
    }

    private void Dressing_Menu_Refresh()
    {
        Active(menu_Cls.text_Obj, false);
        Actives(menu_Cls.button_Objs, false);

        Zero(ref _progress.item);
        Zero(ref _progress.type);
        // type_Max is the last valid type index, so the dressing scans stop once type exceeds it.
        Set(ref _progress.type_Max, _Dressing._type.number - 1);
    }

    public void Dressing_Menu_Update()
    {
        if (step == 0)
        {
            // item_Max is re-read from the current type's count on every call, because the scan
            // moves through types. The first locked item ends the scan with the buy buttons. If
            // every type completes, the sold-out text appears instead. Example with 3 types: type
            // becomes 1, 2, then 3, which exceeds type_Max 2.
            int Start = _progress.item;
            Set(ref _progress.item_Max, _Dressing._id.numbers[_progress.type]);
            for (int Loop = Start; Loop < Start + _progress.item_Per_Frame; Loop++)
            {
                if (_Dressing._commons[_progress.type][Loop].unlock == false)
                {
                    Dressing_Menu_Standard();

                    break;
                }

                if (Term_Progress_End(_progress.item_Max))
                {
                    Dressing_Menu_Update_Type_End();

                    break;
                }
            }
        }
    }

    private void Dressing_Menu_Update_Type_End()
    {
        Zero(ref _progress.item);

        _progress.type++;

        if (_progress.type > _progress.type_Max)
        { Dressing_Menu_Sold_Out(); }
    }

    private void Dressing_Menu_Standard()
    {
        step++;
        Actives(menu_Cls.button_Objs, true);

        Language_Set(menu_Cls.button_Text_Objs[_button.all], ref menu_Cls.button_Text_Labels[_button.all], __dressing.texts.buy_All);
        Language_Set(menu_Cls.button_Text_Objs[_button.type], ref menu_Cls.button_Text_Labels[_button.type], __dressing.texts.buy_Type);
    }

    private void Dressing_Menu_Sold_Out()
    {
        step++;
        Active(menu_Cls.text_Obj, true);

        Language_Set(menu_Cls.text_Objs, ref menu_Cls.text_Labels, __dressing.texts.sold_Out);
    }

    public void Dressing_Menu_To_Type()
    {
        Menu_Destory();
        Dressing_Type();
    }

    //Dressing_Buy_All
    public void Dressing_Buy_All()
    {
        // Clears every type's id list and the price, then restarts the collection at type 0, item
        // 0.
        mag.ui.message.Plane(_State.menu.unlock.dressing._all.confirm);

        Zero(ref step);

        for (int Loop = 0; Loop < __dressing.types.Length; Loop++)
        { __dressing.types[Loop].ids.Clear(); }

        Zero(ref price);

        Zero(ref _progress.item);
        Zero(ref _progress.type);
        Set(ref _progress.type_Max, _Dressing._type.number - 1);

        mag.sound.Tap();
    }

    public void Dressing_Buy_All_Update()
    {
        if (step == 0)
        {
            // Collects the locked items of each dressing type in turn into that type's id list,
            // adding their prices. After the last type, the Buy message appears.
            int Start = _progress.item;
            Set(ref _progress.item_Max, _Dressing._id.numbers[_progress.type]);
            for (int Loop = Start; Loop < Start + _progress.item_Per_Frame; Loop++)
            {
                //Not_Unlock Addition
                if (_Dressing._commons[_progress.type][Loop].unlock == false)
                {
                    price += _Dressing._commons[_progress.type][Loop].price;

                    __dressing.types[_progress.type].ids.Add(Loop);
                }

                if (Term_Progress_End(_progress.item_Max))
                {
                    Dressing_Buy_All_Update_Type_End();

                    break;
                }
            }
        }
    }

    private void Dressing_Buy_All_Update_Type_End()
    {
        Zero(ref _progress.item);

        _progress.type++;

        if (_progress.type > _progress.type_Max)
        { Dressing_Buy_All_Update_End(); }
    }

    private void Dressing_Buy_All_Update_End()
    {
        step++;

        mag.ui.message.Buy(_State.menu.unlock.dressing._all.confirm);
    }

    public void Input_Dressing_Buy_All_Buy()
    {
        if (Global.currency.candy >= price)
        {
            // Charges the total up front. type and type_Max are reset as well, because the unlock
            // pass walks the per-type lists in type order.
            mag.ui.currency.Change(price.Opposite(), true);
            Set(ref mag.main.state, _State.menu.unlock.dressing._all.progress);

            Zero(ref _progress.item);
            Zero(ref _progress.type);
            Set(ref _progress.type_Max, _Dressing._type.number - 1);
        }
        else
        { Dressing_Buy_All_Candy_Not_Enough(); }
    }

    public void Dressing_Buy_All_Buy_Update()
    {
        // Unlocks one type's collected ids per pass, in batches. A type with no collected ids is
        // skipped in a single call without indexing its list. After the last type, the dressing
        // menu reopens and rescans.
        if (__dressing.types[_progress.type].ids.Count > 0)
        {
            int Start = _progress.item;
            for (int Loop = Start; Loop < Start + _progress.item_Per_Frame; Loop++)
            {
                mag.data.unlock.Dressing(_progress.type, __dressing.types[_progress.type].ids[Loop]);

                if (Term_Progress_End(__dressing.types[_progress.type].ids.Count))
                { Dressing_Buy_All_Buy_Update_Type_End(); break; }
            }
        }
        else
        { Dressing_Buy_All_Buy_Update_Type_End(); }
    }

    private void Dressing_Buy_All_Buy_Update_Type_End()
    {
        Zero(ref _progress.item);

        _progress.type++;

        if (_progress.type > _progress.type_Max)
        { Dressing_Menu(); }
    }

    private void Dressing_Buy_All_Candy_Not_Enough()
    {
        mag.ui.message.Confirm(_State.menu.unlock.dressing._all.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title,
            mag.ui.message.unlock.texts.candy_Not_Enough.content);

        mag.sound.Tap();
    }

    public void Dressing_Buy_All_Candy_Not_Enough_Yes()
    {
        // Yes opens the candy screen with the dressing buy-all state. No rebuilds every type's
        // list and the price from zero.
        mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.unlock.dressing.buy_All);

        mag.sound.Tap();
    }

    public void Dressing_Buy_All_Candy_Not_Enough_No()
    {
        Dressing_Buy_All();

        mag.sound.Tap();
    }

    //Dressing_Type
    public void Dressing_Type()
    {
        // Opens the dressing picker with the same frame as the tile picker. Its page count comes
        // from mag.ui.menu.dressing rather than from the prefab.
        mag.ui.message.Disable(_State.menu.unlock.dressing.type, true);

        Dressing_Type_Instantiate();

        mag.ui.currency.Enable();
        mag.ui.menu.Enable(mag.ui.menu._id.unlock_Type);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(__dressing.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        mag.ui.menu.Item_Page_Setup(mag.ui.menu.tile._layout.item.position_X.ui_Page, true);

        Dressing_Type_Refresh();

        mag.sound.Tap();
    }

    private void Dressing_Type_Instantiate()
    {
        if (dressing_Obj == null)
        {
            dressing_Obj = Instantiate(dressing_Prefab);
            dressing_Obj.name = "Unlock_Dressing_Type";

            ParentSet(dressing_Obj, mag.ui.menu.root);
            Obj_Reset(dressing_Obj);

            dressing_Cls = dressing_Obj.GetComponent<UI_Menu_Unlock_Dressing_Prefab>();
            // mag is handed to the prefab component before its Init runs.
            dressing_Cls.mag = mag;

            dressing_Cls.Init();
        }
    }

    public void Dressing_Type_Destory()
    {
        if (dressing_Obj != null)
        {
            Destroy(dressing_Cls);
            Destroy(dressing_Obj);
        }
    }

    public void Dressing_Type_Back()
    {
        Dressing_Type_Destory();
        Dressing_Menu();
    }

    public void Dressing_Type_Close()
    {
        Dressing_Type_Destory();
        mag.ui.menu.Close();
    }

    public void Dressing_Type_To_Get_Candy(int State)
    {
        Dressing_Type_Destory();
        mag.ui.menu.get_Candy.Activate(State);
    }

    private void Dressing_Type_Refresh()
    {
        Language_Set(dressing_Cls.text_Objs, ref dressing_Cls.text_Labels, __dressing.texts.select_Type);

        Dressing_Type_Page_Refresh();
    }

    private void Dressing_Type_Page_Refresh()
    {
        //Page
        int Page_Select = __dressing.type.page + 1;
        // The page field is 0-based, while the page indicator and buttons take a 1-based index,
        // hence the +1 above. Only the page object matching the current page stays active.
        int Page_Number = mag.ui.menu.dressing.type._page.number;

        mag.ui.menu.Item_Page_Set(Page_Select, Page_Number);

        mag.ui.menu.Page_Button_Check(Page_Select, Page_Number, dressing_Cls.button__Page__Roots);

        //Slot
        for (int Loop = 0; Loop < dressing_Cls.page_Objs.Length; Loop++)
        {
            if (Loop == __dressing.type.page)
            { Active(dressing_Cls.page_Objs[Loop], true); }
            else
            { Active(dressing_Cls.page_Objs[Loop], false); }
        }

        Active(dressing_Cls.slot_Root, false);

        Zero(ref step);

        Zero(ref _progress.item);
        Zero(ref _progress.type);
        // type_Max is the last slot index on this page, an inclusive bound.
        Set(ref _progress.type_Max, mag.ui.menu.dressing.type_Slot_Objs[__dressing.type.page].Length - 1);

        // Term_Dressing_Type_End only ever sets flags to true, so the flags are reset through
        // Falsess before each new scan.
        Falsess(ref __dressing.type.is_On);
    }

    public void Dressing_Type_Update()
    {
        if (step == 0)
        {
            // Handles one slot of the current page per pass, and item_Max depends on the slot. A
            // body slot on the shape page covers the inclusive id range of its body slot type
            // (start 10, end 14 gives 5 items). A handheld slot covers its handheld range, and
            // other shape or color slots cover the whole dressing type.
            int Start = _progress.item;
            int Type = mag.ui.menu.dressing.Type_Select_To_Dressing_Type(__dressing.type.page, _progress.type);
            //Shape()
            if (__dressing.type.page == mag.ui.menu.dressing.type._page.shape &&
                mag.ui.menu.dressing.Term_Dressing_Type_Body(_progress.type))
            {
                int Body_Slot_Number = mag.ui.menu.dressing.Type_Select_To_Body_Slot_Type(_progress.type);

                Set(ref _progress.item_Max, _Dressing.body_Slot_Types[Body_Slot_Number].end - _Dressing.body_Slot_Types[Body_Slot_Number].start + 1);
            }
            //Handheld()
            else if (__dressing.type.page == mag.ui.menu.dressing.type._page.handheld)
            {
                Set(ref _progress.item_Max, _Dressing.handheld_Slot_Types[_progress.type].end - _Dressing.handheld_Slot_Types[_progress.type].start + 1);
            }
            //Shape(,Color)
            else if (__dressing.type.page == mag.ui.menu.dressing.type._page.shape ||
                __dressing.type.page == mag.ui.menu.dressing.type._page._color)
            {
                Set(ref _progress.item_Max, _Dressing._id.numbers[Type]);
            }

            for (int Loop = Start; Loop < Start + _progress.item_Per_Frame; Loop++)
            {
                //Body()
                int Number = Loop;
                // Number converts the position within the range into an id within the dressing
                // type; for example, body start 10 and Loop 2 give id 12. Other slots use Loop
                // directly.
                if (__dressing.type.page == mag.ui.menu.dressing.type._page.shape &&
                    mag.ui.menu.dressing.Term_Dressing_Type_Body(_progress.type))
                {
                    int Body_Slot_Number = mag.ui.menu.dressing.Type_Select_To_Body_Slot_Type(_progress.type);

                    Set(ref Number, _Dressing.body_Slot_Types[Body_Slot_Number].start + Loop);
                }
                //Handheld()
                else if (__dressing.type.page == mag.ui.menu.dressing.type._page.handheld)
                {
                    Set(ref Number, _Dressing.handheld_Slot_Types[_progress.type].start + Loop);
                }

                // The slot ends at its first locked item, which marks it buyable, or when the
                // range runs out. Because || short-circuits, item is not advanced for the locked
                // item, but Dressing_Type_Update_Type_End zeroes it either way.
                if (Term_Dressing_Type_End(Type, Number) || Term_Progress_End(_progress.item_Max))
                {
                    Dressing_Type_Update_Type_End();

                    break;
                }
            }
        }
    }

    /// <summary>
    /// Marks the current slot of the current page as buyable when the item is still locked. The
    /// true result tells the caller the slot's scan can stop.
    /// </summary>
    private bool Term_Dressing_Type_End(int Type, int Id)
    {
        if (_Dressing._commons[Type][Id].unlock == false)
        {
            True(ref __dressing.type.is_On[__dressing.type.page][_progress.type]);

            return true;
        }

        return false;
    }

    private void Dressing_Type_Update_Type_End()
    {
        Zero(ref _progress.item);

        _progress.type++;

        if (_progress.type > _progress.type_Max)
        { Dressing_Type_Update_End(); }
    }

    private void Dressing_Type_Update_End()
    {
        step++;

        Active(dressing_Cls.slot_Root, true);

        // Draws every slot of the current page from its flag. Buyable slots use the sprite name
        // plus str_On, and others use str_Off. On the color page, the color swatch is shown at
        // full alpha or at the button off alpha.
        for (int Loop = 0; Loop < __dressing.type.is_On[__dressing.type.page].Length; Loop++)
        {
            //ValidDressing
            if (__dressing.type.is_On[__dressing.type.page][Loop])
            {
                Sprite_Refresh(ref dressing_Cls.slot_Bg_Sprites[__dressing.type.page][Loop], __dressing.sprite_Name + str_On);

                //Color
                if (__dressing.type.page == mag.ui.menu.dressing.type._page._color)
                { Sprite_Alpha(ref dressing_Cls.slot_Color_Sprites[Loop], 1.0f); }
            }
            //InvalidDressing
            else
            {
                Sprite_Refresh(ref dressing_Cls.slot_Bg_Sprites[__dressing.type.page][Loop], __dressing.sprite_Name + str_Off);

                //Color
                if (__dressing.type.page == mag.ui.menu.dressing.type._page._color)
                { Sprite_Alpha(ref dressing_Cls.slot_Color_Sprites[Loop], mag.ui.button.alpha.off); }
            }
        }
    }

    public void Input_Dressing_Type_Page(int Toggle)
    {
        // Toggle changes the 0-based page index directly, then the page is refreshed and
        // rescanned.
        __dressing.type.page += Toggle;
        Dressing_Type_Page_Refresh();

        mag.sound.Tap();
    }

    public void Input_Dressing_Type_Slot(int Id)
    {
        // Only slots that the scan flagged as buyable respond. select stores the slot index on the
        // page; each use converts it to a dressing type.
        if (__dressing.type.is_On[__dressing.type.page][Id])
        {
            Set(ref __dressing.type.select, Id);

            Dressing_Buy_Type();
        }
    }

    public void Dressing_Buy_Type()
    {
        // Starts the single-type dressing buy. It clears that type's id list and the price, and
        // sets item_Max with the same three-way rule as Dressing_Type_Update, so the collection
        // covers exactly the slot's range.
        mag.ui.message.Plane(_State.menu.unlock.dressing._type.confirm);

        Zero(ref step);

        //Clear
        int Type = mag.ui.menu.dressing.Type_Select_To_Dressing_Type(__dressing.type.page, __dressing.type.select);
        __dressing.types[Type].ids.Clear();

        Zero(ref price);

        Zero(ref _progress.item);

        //Shape()
        if (__dressing.type.page == mag.ui.menu.dressing.type._page.shape &&
            mag.ui.menu.dressing.Term_Dressing_Type_Body(__dressing.type.select))
        {
            int Body_Slot_Number = mag.ui.menu.dressing.Type_Select_To_Body_Slot_Type(__dressing.type.select);

            Set(ref _progress.item_Max, _Dressing.body_Slot_Types[Body_Slot_Number].end - _Dressing.body_Slot_Types[Body_Slot_Number].start + 1);
        }
        //Handheld()
        else if (__dressing.type.page == mag.ui.menu.dressing.type._page.handheld)
        {
            Set(ref _progress.item_Max, _Dressing.handheld_Slot_Types[__dressing.type.select].end - _Dressing.handheld_Slot_Types[__dressing.type.select].start + 1);
        }
        //Shape(,Color)
        else if (__dressing.type.page == mag.ui.menu.dressing.type._page.shape ||
            __dressing.type.page == mag.ui.menu.dressing.type._page._color)
        {
            Set(ref _progress.item_Max, _Dressing._id.numbers[Type]);
        }

        mag.sound.Tap();
    }

    public void Dressing_Buy_Type_Update()
    {
        if (step == 0)
        {
            // Collects the locked items of the selected slot's range into the type's id list. Loop
            // is converted to an id with the same body and handheld offsets as the picker scan.
            // item is advanced here directly rather than through Term_Progress_End, with the same
            // effect.
            int Start = _progress.item;
            int Type = mag.ui.menu.dressing.Type_Select_To_Dressing_Type(__dressing.type.page, __dressing.type.select);
            for (int Loop = Start; Loop < Start + _progress.item_Per_Frame; Loop++)
            {
                //Body()
                int Number = Loop;
                if (__dressing.type.page == mag.ui.menu.dressing.type._page.shape && mag.ui.menu.dressing.Term_Dressing_Type_Body(__dressing.type.select))
                {
                    int Body_Slot_Number = mag.ui.menu.dressing.Type_Select_To_Body_Slot_Type(__dressing.type.select);

                    Set(ref Number, _Dressing.body_Slot_Types[Body_Slot_Number].start + Loop);
                }
                //Handheld()
                else if (__dressing.type.page == mag.ui.menu.dressing.type._page.handheld)
                {
                    Set(ref Number, _Dressing.handheld_Slot_Types[__dressing.type.select].start + Loop);
                }

                //Not_Unlock Addition
                if (_Dressing._commons[Type][Number].unlock == false)
                {
                    price += _Dressing._commons[Type][Number].price;

                    __dressing.types[Type].ids.Add(Number);
                }

                _progress.item++;
                if (_progress.item >= _progress.item_Max)
                {
                    Dressing_Buy_Type_Update_End();

                    break;
                }
            }
        }
    }

    private void Dressing_Buy_Type_Update_End()
    {
        step++;

        mag.ui.message.Buy(_State.menu.unlock.dressing._type.confirm);
    }

    public void Input_Dressing_Buy_Type_Buy()
    {
        if (Global.currency.candy >= price)
        {
            mag.ui.currency.Change(price.Opposite(), true);

            // The state is changed through mag.main.State__Set rather than by Set on
            // mag.main.state.
            mag.main.State__Set(_State.menu.unlock.dressing._type.progress);

            Zero(ref _progress.item);
        }
        else
        { Dressing_Buy_Type_Candy_Not_Enough(); }
    }

    public void Dressing_Buy_Type_Buy_Update()
    {
        // Unlocks the collected ids of the selected type in batches, then reopens the dressing
        // picker after the last one.
        int Start = _progress.item;
        int Type = mag.ui.menu.dressing.Type_Select_To_Dressing_Type(__dressing.type.page, __dressing.type.select);
        for (int Loop = Start; Loop < Start + _progress.item_Per_Frame; Loop++)
        {
            mag.data.unlock.Dressing(Type, __dressing.types[Type].ids[Loop]);

            _progress.item++;
            if (_progress.item >= __dressing.types[Type].ids.Count)
            { Dressing_Type(); break; }
        }
    }

    private void Dressing_Buy_Type_Candy_Not_Enough()
    {
        mag.ui.message.Confirm(_State.menu.unlock.dressing._type.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title,
            mag.ui.message.unlock.texts.candy_Not_Enough.content);

        mag.sound.Tap();
    }

    public void Dressing_Buy_Type_Candy_Not_Enough_Yes()
    {
        // Yes opens the candy screen with the dressing buy-type state. No restarts the collection
        // for the same slot.
        mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.unlock.dressing.buy_Type);

        mag.sound.Tap();
    }

    public void Dressing_Buy_Type_Candy_Not_Enough_No()
    {
        Dressing_Buy_Type();

        mag.sound.Tap();
    }

    /// <summary>
    /// Shared end test for the scans. It advances item by one and returns true once item reaches
    /// Limit, so the caller stops after handling index Limit-1. A caller that breaks on another
    /// condition first leaves item unadvanced for that entry.
    /// </summary>
    private bool Term_Progress_End(int Limit)
    {
        _progress.item++;
        if (_progress.item >= Limit)
        { return true; }

        return false;
    }

    /// <summary>
    /// Filled by Init_Array through Order; type is compared against these values.
    /// </summary>
    public class _Types
    {
        //Unlock
        public int tile;
        public int dressing;
    }

    /// <summary>
    /// Indices into the menu prefab's button text arrays, filled by Init_Array.
    /// </summary>
    public class _Button
    {
        //Unlock
        public int all;
        public int type;
    }

    /// <summary>
    /// Shared cursor for every incremental pass. item_Per_Frame bounds the entries handled per
    /// call. item_Max bounds item when a scan spans several ranges. type_Max is inclusive for the
    /// dressing scans but an exclusive id bound in the tile picker.
    /// </summary>
    public class _Progress
    {
        //Unlock
        public readonly int item_Per_Frame = 100;
        public int item;
        public int item_Max;
        public int type;
        public int type_Max;
    }

    public class _Loading
    {
        //Unlock
        public readonly int max = 100;
        public readonly float time_Rate = 2;
        public float timer;
    }


    /// <summary>
    /// Captions and scan state for the tile flows. ids holds the tile indices collected for
    /// purchase.
    /// </summary>
    public class __Tile
    {
        public string title = "BUY TILES";

        public Texts texts = new Texts();
        public class Texts
        {
            public string buy_All = "BUY ALL TILES";
            public string buy_Type = "BUY A TYPE OF TILE";
            public string sold_Out = "ALL TILES ARE SOLD OUT.";

            public string select_Type = "BUY WHAT TYPE OF TILE?";

            public string buy_All_Question = "BUY ALL TILES?";
            public string buy_Type_Question = "BUY THIS TYPE OF TILE?";
        }

        public Type type = new Type();
        public class Type
        {
            public int select;
            public int slot_Number;

            /// <summary>
            /// One flag per page slot, in slot order, set true when that tile type still has a
            /// locked, visible tile.
            /// </summary>
            public List<bool> is_On = new List<bool>();

            public Page page = new Page();
            public class Page
            {
                //Input
                public int select;

                /// <summary>
                /// Page count from Page_Max_Set; the select field above holds the 1-based current
                /// page.
                /// </summary>
                public int number;
            }

            public Off off = new Off();
            /// <summary>
            /// icon_Alpha is used to draw a tile type that has nothing left to buy.
            /// </summary>
            public class Off
            {
                //Obj
                public readonly float icon_Alpha = 0.35f;
            }
        }

        public List<int> ids = new List<int>();
    }

    public class __Dressing
    {
        /// <summary>
        /// One entry per dressing type, created in Init_Common.
        /// </summary>
        public Types[] types;

        public string title = "BUY IMAGES";

        public Texts texts = new Texts();
        public class Texts
        {
            public string buy_All = "BUY ALL IMAGES";
            public string buy_Type = "BUY A TYPE OF IMAGE";
            public string sold_Out = "ALL IMAGES ARE SOLD OUT.";

            public string select_Type = "BUY WHAT TYPE OF IMAGE?";

            public string buy_All_Question = "BUY ALL IMAGE ITEMS?";
            public string buy_Type_Question = "BUY THIS TYPE OF IMAGE ITEMS?";
        }

        //Sprite
        public string sprite_Name = "UI_Dressing_Type_Slot";

        public Type type = new Type();
        public class Type
        {
            /// <summary>
            /// Indexed [page][slot] and sized in Init_Common from
            /// mag.ui.menu.dressing.type_Slot_Objs.
            /// </summary>
            public bool[][] is_On;

            /// <summary>
            /// Current page, 0-based. select is a slot index on that page.
            /// </summary>
            public int page;
            public int select;
        }

        public class Types
        {
            /// <summary>
            /// Ids within this dressing type that were collected for purchase.
            /// </summary>
            public List<int> ids = new List<int>();
        }
    }
}
