// The catalogues' part of the main scene's table: what the tile menu (opened from an empty toolbar
// slot) and the dressing menu (the toolbar's dressing button) need to be reached and to show their
// pages (read off UI_Gameplay_Toolbar, UI_Menu_Tile and UI_Menu_Dressing).
using System.Collections.Generic;

public static partial class Scene_Tables
{
    static void Catalogues(Scene_Table t)
    {
        // The tile atlases, one a _Tile.altas_Type from back.nature_Home to circuit (Init__Db__Tile's
        // Sprite_Depth_ numbers them; _Tile.altas_Type.number is 12).
        t.lengths["Init__Db__Tile.altas"] = 12;
        // One collider a toolbar slot (Init counts the slots off slot_Objs).
        t.lengths["UI_Gameplay_Toolbar.slot_Colliders"] = 3;
        // A price and a candy icon for each of the tile menu's 18 item slots.
        t.lengths["UI_Menu_Tile.item_Slot_Currency_Objs"] = 18;
        t.lengths["UI_Menu_Tile.item_Slot_Price_Labels"] = 18;
        // The price shows with its candy icon (Item_Page_Refresh turns the icon on for a locked tile).
        t.same_Object["UI_Menu_Tile.item_Slot_Price_Labels"] = "item_Slot_Currency_Objs";
        // What the menus' taps hit (Input__Began__Gameplay: the page buttons' roots, the type and item slots).
        foreach (string f in new[] { "type__Button__Page__Roots", "item__Button__Page__Roots", "type_Slot_Objs", "item_Slot_Objs" })
            t.colliders.Add("UI_Menu_Tile." + f);
        foreach (string f in new[] { "type__Button__Page__Roots", "item__Button__Page__Roots", "type_Slot_Page_Shape_Objs", "type_Slot_Page_Handheld_Objs",
            "type_Slot_Page_Color_Objs", "item_Slot_Roots" })
            t.colliders.Add("UI_Menu_Dressing." + f);
        // A dressing slot's parts, each under its type's root (roots[_Dressing._type.x], in Init__Database's
        // order), so that UI_Item_Slot.Dressing_Set shows the part of the slot's type alone.
        string[] parts = { "face", "head", "hat", "body", "handheld", "color_Head", "color_Body", "color_Hair", "color_Eyeball", "color_Eyelid",
            "color_Nose", "color_Mouth", "color_Background" };
        for (int i = 0; i < parts.Length; i++) t.parents["UI_Dressing_Slot." + parts[i]] = "roots[" + i + "]";
    }
}
