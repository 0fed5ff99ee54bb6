/*
 * Sizes and places three background bands behind the tiles: cloud above the world's top row, earth
 * crust below row 0 and soil below the horizon. Init sets their sprite depths, widths and empty
 * inside heights once. Refresh reads the display and world tile bounds in mag.graphic, works out
 * how many display rows fall in each band, and shows, moves and stretches the matching root and
 * inside sprites. Refresh reaches the sprites through mag.tile.standard, and Init must have run
 * before it.
 */
using UnityEngine;

public class Tile__Standard : MyBehaviour
{
    // Others
    public Manager mag;
    public Tile__Manager tile;

    // Cloud
    public GameObject cloud_Root, cloud_Surface_Front_Obj;
    public UISprite cloud_Surface_Front_Sprite;
    public UISprite cloud_Surface_Back_Sprite;
    public UISprite cloud_Inside_Front_Sprite;
    public UISprite cloud_Inside_Back_Sprite;

    // Earth crust
    public GameObject earth_Crust_Root;
    public UISprite earth_Crust_Surface_Front_Sprite;
    public UISprite earth_Crust_Surface_Back_Sprite;
    public UISprite earth_Crust_Inside_Front_Sprite;
    public UISprite earth_Crust_Inside_Back_Sprite;

    // Soil
    public GameObject soil_Root;
    public UISprite soil_Surface_Front_Sprite;
    public UISprite soil_Surface_Back_Sprite;
    public UISprite soil_Inside_Front_Sprite;
    public UISprite soil_Inside_Back_Sprite;

    public void Init()
    {
        // Cloud
        {
            Sprite_Depth(ref cloud_Surface_Front_Sprite, _Sprite.depth.cloud.front.surface);
            Sprite_Depth(ref cloud_Surface_Back_Sprite, _Sprite.depth.cloud.back.surface);
            Sprite_Depth(ref cloud_Inside_Front_Sprite, _Sprite.depth.cloud.front.inside);
            Sprite_Depth(ref cloud_Inside_Back_Sprite, _Sprite.depth.cloud.back.inside);

            // Each band is as wide as MyExtension.TPS of display_Size.width plus 4.
            int tiles_Size_Width = MyExtension.TPS(tile.display_Size.width + 4);
            cloud_Surface_Front_Sprite.width = tiles_Size_Width;
            cloud_Surface_Back_Sprite.width = tiles_Size_Width;
            cloud_Inside_Front_Sprite.width = tiles_Size_Width;
            cloud_Inside_Back_Sprite.width = tiles_Size_Width;

            // Inside heights start at 0. Refresh sets them to the rows the band covers.
            cloud_Inside_Front_Sprite.height = 0;
            cloud_Inside_Back_Sprite.height = 0;
        }
        // Earth crust
        {
            // The root is switched on while it is set up and off again at the end, leaving its
            // visibility to Refresh.
            Active(earth_Crust_Root, true);
            PosSetX(earth_Crust_Root, 0);

            Sprite_Depth(ref earth_Crust_Surface_Front_Sprite, _Sprite.depth.earth_Crust.front.surface);
            Sprite_Depth(ref earth_Crust_Surface_Back_Sprite, _Sprite.depth.earth_Crust.back.surface);
            Sprite_Depth(ref earth_Crust_Inside_Front_Sprite, _Sprite.depth.earth_Crust.front.inside);
            Sprite_Depth(ref earth_Crust_Inside_Back_Sprite, _Sprite.depth.earth_Crust.back.inside);

            int tiles_Size_Width = MyExtension.TPS(tile.display_Size.width + 4);
            earth_Crust_Surface_Front_Sprite.width = tiles_Size_Width;
            earth_Crust_Surface_Back_Sprite.width = tiles_Size_Width;
            earth_Crust_Inside_Front_Sprite.width = tiles_Size_Width;
            earth_Crust_Inside_Back_Sprite.width = tiles_Size_Width;

            earth_Crust_Inside_Front_Sprite.height = 0;
            earth_Crust_Inside_Back_Sprite.height = 0;

            Active(earth_Crust_Root, false);
        }
        // Soil
        {
            Active(soil_Root, true);
            PosSetX(soil_Root, 0);

            Sprite_Depth(ref soil_Surface_Front_Sprite, _Sprite.depth.soil.front.surface);
            Sprite_Depth(ref soil_Surface_Back_Sprite, _Sprite.depth.soil.back.surface);
            Sprite_Depth(ref soil_Inside_Front_Sprite, _Sprite.depth.soil.front.inside);
            Sprite_Depth(ref soil_Inside_Back_Sprite, _Sprite.depth.soil.back.inside);

            int _Width = MyExtension.TPS(tile.display_Size.width + 4);
            // Soil sprites are one unit wider than the cloud and crust sprites.
            soil_Surface_Front_Sprite.width = _Width + 1;
            soil_Surface_Back_Sprite.width = _Width + 1;
            soil_Inside_Front_Sprite.width = _Width + 1;
            soil_Inside_Back_Sprite.width = _Width + 1;

            soil_Inside_Front_Sprite.height = 0;
            soil_Inside_Back_Sprite.height = 0;

            Active(soil_Root, false);
        }
    }
    public void Refresh()
    {
        int x_Min = 0;

        // Tolal Y player at top of screen
        int tolal_Y = (int)(mag.graphic.tile.display.top_Right.y + mag.graphic.tile.world.bottom_Left.y);

        mag.graphic.Tile_Loop
        (ref x_Min, ref tolal_Y,
        (int)mag.graphic.tile.display.bottom_Left.x,
        (int)mag.graphic.tile.display.top_Right.y,
        (int)mag.graphic.tile.world.bottom_Left.x,
        (int)mag.graphic.tile.world.bottom_Left.y);

        int display_Size_Y = 0;

        // Cloud
        if (tolal_Y >= mag.tile.world_Size.height)
        {
            // Active
            Active(mag.tile.standard.cloud_Root, true);

            // An odd player tile x shifts the cloud root left by TPS(1). An odd y adds one row
            // when the height is capped.
            int parity_X = (int)mag.player.phy.position.tile.x % 2;
            int parity_Y = (int)mag.player.phy.position.tile.y % 2;

            // Height  
            int sprite_Height = tolal_Y - mag.tile.world_Size.height;
            Set(ref display_Size_Y, (int)(mag.graphic.tile.display.top_Right.y - mag.graphic.tile.display.bottom_Left.y));
            // Example: world height 100, tolal_Y 110 and a display height of 20 give 10 cloud
            // rows. With tolal_Y 130 the 30 rows are capped to 20 plus parity_Y.
            if (sprite_Height > display_Size_Y)
            {
                sprite_Height = display_Size_Y + parity_Y;
            }

            // The root is placed sprite_Height rows below the display top, and the inside sprites
            // get that many rows of height.
            PosSet(mag.tile.standard.cloud_Root, parity_X * -MyExtension.TPS(1),
            MyExtension.TPS(mag.graphic.tile.display.top_Right.y - sprite_Height));
            mag.tile.standard.cloud_Inside_Front_Sprite.height = MyExtension.TPS(sprite_Height);
            mag.tile.standard.cloud_Inside_Back_Sprite.height = MyExtension.TPS(sprite_Height);
        }
        else
        {
            // Active
            Active(mag.tile.standard.cloud_Root, false);
        }

        // Tolal Y player at bottom of screen
        tolal_Y = (int)(mag.graphic.tile.display.bottom_Left.y + mag.graphic.tile.world.bottom_Left.y);

        int subtraction_Height = 0;
        // Recomputed with one extra row for the lower bands. tolal_Y now comes from the display
        // bottom plus the world bottom-left y, without Tile_Loop.
        Set(ref display_Size_Y, (int)(mag.graphic.tile.display.top_Right.y - mag.graphic.tile.display.bottom_Left.y + 1));

        // Earth crust
        if (tolal_Y <= 0)
        {
            // Active
            Active(mag.tile.standard.earth_Crust_Root, true);

            // Height 
            Set(ref subtraction_Height, -tolal_Y);
            // Example: tolal_Y -5 gives 5 rows below row 0, limited by Check_Limit_Bigger against
            // display_Size_Y. The root goes 5 rows above the display bottom and the inside sprites
            // get TPS(5).
            Check_Limit_Bigger(ref subtraction_Height, display_Size_Y);
            int Position_Height = (int)(mag.graphic.tile.display.bottom_Left.y + subtraction_Height);
            PosSetY(mag.tile.standard.earth_Crust_Root, MyExtension.TPS(Position_Height));
            mag.tile.standard.earth_Crust_Inside_Front_Sprite.height = MyExtension.TPS(subtraction_Height);
            mag.tile.standard.earth_Crust_Inside_Back_Sprite.height = MyExtension.TPS(subtraction_Height);
        }
        else
        {
            // Active
            Active(mag.tile.standard.earth_Crust_Root, false);
        }

        // Soil
        if (tolal_Y <= mag.tile.world_Size.horizon &&
            subtraction_Height <= (int)(mag.graphic.tile.display.top_Right.y - mag.graphic.tile.display.bottom_Left.y))
        {
            // Active
            Active(mag.tile.standard.soil_Root, true);

            // Height
            int sprite_Height = mag.tile.world_Size.horizon - tolal_Y;
            // Soil needs tolal_Y at or below the horizon and a crust height no larger than the
            // display. subtraction_Height stays 0 when the crust is hidden.
            Check_Limit_Bigger(ref sprite_Height, display_Size_Y);

            int Position_Height = (int)(mag.graphic.tile.display.bottom_Left.y + sprite_Height);
            PosSetY(mag.tile.standard.soil_Root, MyExtension.TPS(Position_Height));
            // Example: horizon 20 and tolal_Y -5 give 25 rows. The crust takes 5 of them, so the
            // soil inside height is TPS(20).
            int height = MyExtension.TPS(sprite_Height - subtraction_Height);
            mag.tile.standard.soil_Inside_Front_Sprite.height = height;
            mag.tile.standard.soil_Inside_Back_Sprite.height = height;
        }
        else
        {
            // Active
            Active(mag.tile.standard.soil_Root, false);
        }
    }
}
