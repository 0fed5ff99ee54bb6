// The tile world's part of the main scene's table: the objects that take taps in building (the
// shovel, the undo and redo buttons, the toolbar's slots, the tile menu's types and items), and the tile atlases.
using UnityEngine;

public static partial class Scene_Tables
{
    static void Tile(Scene_Table t)
    {
        foreach (string f in new[] {
            "UI_Gameplay.button_Shovel_Root", "UI_Gameplay.button_Backward_Root", "UI_Gameplay.button_Forward_Root",
            "UI_Gameplay_Toolbar.slot_Objs", "UI_Menu_Tile.type_Slot_Objs", "UI_Menu_Tile.item_Slot_Objs" })
            t.colliders.Add(f);
        t.world_Point = Tile_Point;
    }

    // The screen point of world tile (x, y): the inverse of what a touch goes through
    // (Input__Manager's Screen_To_Local on the default camera, then Converter.Position__Input__To__Tile_World):
    // the display tile around the player's, its centre from the graphic root, then the camera's viewport.
    static Vector2 Tile_Point(Component root, Vector2 tile)
    {
        Manager mag = (Manager)root;
        float dx = tile.x - mag.player.phy.position.tile.x;
        float width = mag.tile.world_Size.width;
        dx -= (float)System.Math.Floor((dx + width / 2f) / width) * width;
        Vector2 display = new Vector2(dx + mag.tile.display_Size.width / 2, tile.y - mag.player.phy.position.tile.y + mag.tile.display_Size.height / 2);

        Vector2 local = (display + new Vector2(0.5f, 0.5f)) * _Tile.pixel_Size;
        local += MyExtension.PosXY(mag.graphic.root) - MyExtension.PosXY(mag.player.root) - MyExtension.PosXY(mag.camera.position_Obj);

        Camera camera = mag.camera.cameras[mag.camera._id._default];
        return new Vector2((local.x / (_Screen.width * camera.orthographicSize) + 0.5f) * Screen.width,
                           (local.y / (_Screen.height * camera.orthographicSize) + 0.5f) * Screen.height);
    }
}
