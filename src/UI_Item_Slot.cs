/*
 * Sets up the UISprite and label widgets of item slots in menus and the toolbar. Tile_Set shows
 * one tile by turning on only its depth layer or its text object. The dressing path clones a slot
 * prefab, stacks its sprites in a depth band, then fills the slot for one dressing or portrait
 * choice. Dressing_Instantiate must run once per slot before Dressing_Set or Portrait_Set; both
 * turn a page and type-slot pair into a type index, keep only the root with that index active, and
 * hand off to a per-type filler. Those fillers read the player's current choices from
 * mag.ui.menu.dressing.dressing_Id, so a preview shows the colors already picked, and leave body,
 * face and handheld drawing to mag.character.sprite and the handheld helper.
 */
using UnityEngine;

/// <summary>
/// Keeps only the state values and fixed constants below. Slot objects and their components come in
/// as arguments, so one instance can fill every slot it is handed.
/// </summary>
public class UI_Item_Slot : MyBehaviour
{
    /// <summary>
    /// Root of the shared game state. It is read for the tile sprite helper, the toolbar slot
    /// strings, the dressing and portrait menus' current choices, and the character sprite helpers.
    /// </summary>
    public Manager                        mag;
    /// <summary>
    /// Fills the handheld root when Dressing_Set resolves to the handheld type.
    /// </summary>
    public UI_Item_Slot_Handheld          handheld;
    /// <summary>
    /// Template cloned by Dressing_Instantiate. It must carry a UI_Dressing_Slot component, because
    /// the result of GetComponent is dereferenced right away.
    /// </summary>
    public GameObject                     dressing_Slot_Prefab;

    /// <summary>
    /// Opaque mid gray: each channel is 137/255, about 0.537. Bg_Color applies it to a whole sprite
    /// array.
    /// </summary>
    public readonly Color                 bg_Color = new Color (137 / 255.0f, 137 / 255.0f, 137 / 255.0f, 1);
    public readonly Vector2               lock_Position = new Vector2 (5.5f, 7.25f);

    /// <summary>
    /// Menu and gameplay state values, assigned by Init_Array. Tile_Set compares its State argument
    /// with menu to choose the label text.
    /// </summary>
    public _States                        _states = new _States ();
    public _Position                      _position = new _Position ();
    /// <summary>
    /// Dressing constants: the head id set by Init_Dressing and the body pivot Y offset used by
    /// Dressing_Body.
    /// </summary>
    public __Dressing                     __dressing = new __Dressing ();

    /// <summary>
    /// Run this once before Tile_Set. Until Init_Array runs, _states.menu and _states.gameplay are
    /// both 0, and Tile_Set's default State is also 0.
    /// </summary>
    public void Init ()
    {
        Init_Array ();
        Init_Dressing ();
    }
    void Init_Array ()
    {
        int _plus = -1; // In order to extend another state as to add 1.
        // _plus is passed by ref to both calls, so whatever Order does to it in the first call
        // carries into the second. Swapping these two lines changes which values menu and gameplay
        // get.
        Order (ref _plus, ref _states.menu);
        Order (ref _plus, ref _states.gameplay);
    }
    /// <summary>
    /// Tints every sprite in the array with bg_Color. The array is passed on by ref, so the helper
    /// works on the caller's own variable.
    /// </summary>
    public void Bg_Color (ref UISprite[] Sprite)
    {
        Sprite_Color_Array (ref Sprite, bg_Color);
    }
    /// <summary>
    /// Sets each sprite's depth to Depth_Start plus the offset at the same index. With Depth_Start
    /// 100 and offsets {0, 2, 5}, three sprites get 100, 102 and 105. Depth_Offsets needs at least
    /// Sprites.Length entries or the loop throws IndexOutOfRangeException; extra offsets are
    /// ignored.
    /// </summary>
    public void Depth_Array (ref UISprite[] Sprites, int Depth_Start, int[] Depth_Offsets)
    {
        for (int i = 0; i < Sprites.Length; i++)
        {
            Sprite_Depth (ref Sprites[i], Depth_Start + Depth_Offsets[i]);
        }
    }
    /// <summary>
    /// Jagged form of Depth_Array: sprite [i][ii] gets Depth_Start + Depth_Offsets[i][ii]. The
    /// offset table must therefore match the sprite array's shape row by row, or it throws
    /// IndexOutOfRangeException.
    /// </summary>
    public void Depth_Array_Array (ref UISprite[][] Sprites, int Depth_Start, int[][] Depth_Offsets)
    {
        for (int i = 0; i < Sprites.Length; i++)
        {
            for (int ii = 0; ii < Sprites[i].Length; ii++)
            {
                Sprite_Depth (ref Sprites[i][ii], Depth_Start + Depth_Offsets[i][ii]);
            }
        }
    }
    /// <summary>
    /// Shows tile Id in Object using its entry in _Tile.tiles. The slot transform is set first,
    /// then the tile type chooses between the layered sprites in Cls.objs and the text label in
    /// Cls.string_Obj. Alpha goes to the visible sprite or label. State and Slot matter only for
    /// text tiles: State equal to _states.menu takes the tile's own name, and any other State takes
    /// the toolbar slot's string.
    /// </summary>
    public void Tile_Set (GameObject Object, Tile__Prefab Cls, int Id, float Alpha = 1, int State = 0, int Slot = 0)
    {
        Active (Object, true);

        // Slot scale and position are used as stored, while the sprite values below go through
        // MyExtension.TPS first.
        ScaleSet (Object, _Tile.tiles[Id].slot.scale);
        PosSet (Object, _Tile.tiles[Id].slot.position.x, _Tile.tiles[Id].slot.position.y);

        int _type = _Tile.tiles[Id].type;

        // Types other than tile, objects and _string match neither branch. The object is shown and
        // placed, but its layers and label keep whatever state an earlier call left them in.
        if (_type == _Tile.type.tile || _type == _Tile.type.objects)
        {
            // The tile's depth picks one layer of Cls.objs. If it lies outside 0 to objs.Length-1,
            // no layer matches and every layer is hidden.
            int _depth = _Tile.tiles[Id].depth;

            for (int i = 0; i < Cls.objs.Length; i++)
            {
                if (_depth == i)
                {
                    // Only the matching layer is shown and configured; the else branch hides all
                    // others. A slot reused for a tile of another depth therefore shows no stale
                    // layers.
                    Actives (Cls.objs[i], true);

                    for (int ii = 0; ii < Cls.objs[i].Length; ii++)
                    {
                        // Every object in the layer gets the same TPS-converted position, angle
                        // and scale, so the layer's sprites stay stacked on one spot.
                        PosSet (Cls.objs[i][ii], MyExtension.TPS (_Tile.tiles[Id].sprite.position.x), MyExtension.TPS (_Tile.tiles[Id].sprite.position.y));
                        AngleSet (Cls.objs[i][ii], _Tile.tiles[Id].sprite.angle);
                        ScaleSetXY (Cls.objs[i][ii], _Tile.tiles[Id].sprite.scale.x, _Tile.tiles[Id].sprite.scale.y);

                        // Every sprite except the first becomes fully transparent. Only index 0
                        // carries the tile color and the Alpha argument, and those are set after
                        // this loop.
                        if (ii != 0)
                        {
                            Sprite_Alpha (ref Cls.sprites[i][ii], 0);
                        }

                        // Width and height are written to every sprite in the layer, hidden ones
                        // included, so they keep the same size as index 0.
                        Cls.sprites[i][ii].width = MyExtension.TPS (_Tile.tiles[Id].sprite.size.width);
                        Cls.sprites[i][ii].height = MyExtension.TPS (_Tile.tiles[Id].sprite.size.height);
                    }

                    // Sprite 0 is the one visible sprite of the layer: it gets the tile color
                    // first, then the caller's Alpha.
                    Sprite_Color (ref Cls.sprites[i][0], _Tile.tiles[Id].sprite.color);
                    Sprite_Alpha (ref Cls.sprites[i][0], Alpha);

                    // Term_Sprite_Set_Type reads its parameters from temp.
                    mag.tile_Sprite.temp._objects = Cls.objs[i];
                    mag.tile_Sprite.temp.sprites = Cls.sprites[i];

                    // Only layers below _Tile.depth.collider get the tile's atlas from
                    // _Tile.altas; layers at or above it keep their current atlas. The atlas is
                    // set before any sprite name is applied below.
                    if (i < _Tile.depth.collider)
                    {
                        Sprite_Atlass (ref mag.tile_Sprite.temp.sprites, _Tile.altas[_Tile.tiles[Id].altas]);
                    }

                    // When Term_Sprite_Set_Type returns false, sprite 0 falls back to the tile's
                    // sprite_Name with a trailing argument of 0. When it returns true, no name is
                    // set here.
                    if (!mag.tile_Sprite.Term_Sprite_Set_Type (Id))
                    {
                        Sprite_Refresh (ref Cls.sprites[i][0], _Tile.tiles[Id].sprite_Name, 0);
                    }
                    
                } else {
                    Actives (Cls.objs[i], false);
                }
            }

            // The text object is hidden for sprite tiles, so a slot that last showed a text tile
            // doesn't keep its label.
            Active (Cls.string_Obj, false);
        } else if (_type == _Tile.type._string)
        {
            // Text tiles hide every sprite layer and show only the label object.
            for (int i = 0; i < Cls.objs.Length; i++)
            {
                Actives (Cls.objs[i], false);
            }

            Active (Cls.string_Obj, true);

            // Text is placed at _position.standard converted by TPS and shifted on Y by the tile
            // sprite helper's string offset; the tile's own sprite position is not used.
            PosSet (Cls.string_Obj, MyExtension.TPS (_position.standard.x), MyExtension.TPS (_position.standard.y) + mag.tile_Sprite.sprite.string_Position_Y_Offset);
            AngleSet (Cls.string_Obj, _Tile.tiles[Id].sprite.angle);
            // The label uses a tenth of the tile's sprite scale: a scale of 5 x 3 becomes 0.5 x
            // 0.3.
            ScaleSetXY (Cls.string_Obj, _Tile.tiles[Id].sprite.scale.x / 10.0f, _Tile.tiles[Id].sprite.scale.y / 10.0f);

            // String_Slot configures the label for tile Id first, so the alpha and text written
            // after it are the values that stay.
            mag.tile_Sprite._text_String.String_Slot (ref Cls.string_Label, Id);
            Label_Alpha (ref Cls.string_Label, Alpha);

            string _text;

            // In the menu the label shows the tile's sprite name; anywhere else it shows the
            // string held by toolbar slot Slot. Slot must then be a valid index into
            // mag.ui.gameplay.toolbar.slots.
            if (State == _states.menu)
            {
                _text = _Tile.tiles[Id].sprite_Name;
            } else {
                _text = mag.ui.gameplay.toolbar.slots[Slot]._string;
            }

            Label_Text (ref Cls.string_Label, _text);
        }
    }
    /// <summary>
    /// Stores a fixed head id from _Dressing._id in __dressing.color_Hair.head_Id. Init calls this
    /// after Init_Array.
    /// </summary>
    public void Init_Dressing ()
    {
        Set (ref __dressing.color_Hair.head_Id, _Dressing._id.head.hair.female.middle.common.eyes_Jagged_Neck_Sawtooth);
    }
    /// <summary>
    /// Creates one dressing slot under Parent and returns the new object and its UI_Dressing_Slot
    /// through the ref parameters, replacing whatever they held. Every sprite depth is Depth_Start
    /// plus a fixed offset from _Sprite.depth.menu, so slots given different Depth_Start values
    /// draw in separate bands. Border and Bg take the slot's border and bg offsets.
    /// </summary>
    public void Dressing_Instantiate (GameObject Parent, ref GameObject Object, ref UI_Dressing_Slot Cls,                            UISprite Border, UISprite Bg,                          int Depth_Start)
    {
        // The clone is renamed, parented and passed to Obj_Reset before its component is read.
        Object = GameObject.Instantiate (dressing_Slot_Prefab); Object.name = "Dressing";
        ParentSet (Object, Parent);
        Obj_Reset (Object);

        // body.Init runs here, before any depth is set; no other part gets an Init call.
        Cls = Object.GetComponent<UI_Dressing_Slot>(); Cls.body.Init ();

        Border.depth = Depth_Start + _Sprite.depth.menu.dressing.slot.border;
        Bg.depth = Depth_Start + _Sprite.depth.menu.dressing.slot.bg;

        // Face part: both head halves use the front and middle head offsets, and the right and
        // left sprites of each eye pair share one offset.
        Sprite_Depth (ref Cls.face.head_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth (ref Cls.face.head_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.middle]);
        Sprite_Depth (ref Cls.face.mouth_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Back_1.mouth);
        Sprite_Depth (ref Cls.face.nose_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Back_1.nose);
        Sprite_Depth (ref Cls.face.eyes_Plus_Right_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Back_1.eyes_Plus);
        Sprite_Depth (ref Cls.face.eyes_Plus_Left_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Back_1.eyes_Plus);
        Sprite_Depth (ref Cls.face.eye_Socket_Right_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Back_1.eye_Socket);
        Sprite_Depth (ref Cls.face.eye_Socket_Left_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Back_1.eye_Socket);
        Sprite_Depth (ref Cls.face.eyeball_Right_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Back_1.eyeball);
        Sprite_Depth (ref Cls.face.eyeball_Left_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Back_1.eyeball);
        Sprite_Depths_Add (ref Cls.face.eyes_Parts_Sprites, Depth_Start + _Sprite.depth.menu.player_Images.eyes_Parts[0]);
        Sprite_Depths (ref Cls.face.face_Plus_Sprites, Depth_Start + _Sprite.depth.menu.player_Images.face_Plus);
        Sprite_Depth (ref Cls.face.beard_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Back_2.beard);
        Sprite_Depths (ref Cls.face.brow_Sprites, Depth_Start + _Sprite.depth.menu.player_Images.brow);

        // Head part: the hair sprites in front of the head use hair_Middles entries 5 down to 2,
        // and those behind it use hair_Backs 5 down to 2. Both groups go in the order upper front,
        // lower front, upper back, lower back. hair_Backs[0] is the base for the remaining
        // back-hair array.
        Sprite_Depth (ref Cls.head.head_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth (ref Cls.head.head_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.middle]);
        Sprite_Depth (ref Cls.head.hair_Upper_Front_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[5]);
        Sprite_Depth (ref Cls.head.hair_Lower_Front_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[4]);
        Sprite_Depth (ref Cls.head.hair_Upper_Front_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[3]);
        Sprite_Depth (ref Cls.head.hair_Lower_Front_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[2]);
        Sprite_Depth (ref Cls.head.hair_Upper_Back_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Backs[5]);
        Sprite_Depth (ref Cls.head.hair_Lower_Back_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Backs[4]);
        Sprite_Depth (ref Cls.head.hair_Upper_Back_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Backs[3]);
        Sprite_Depth (ref Cls.head.hair_Lower_Back_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Backs[2]);
        Sprite_Depths_Add (ref Cls.head.hair_Back_Sprites, Depth_Start + _Sprite.depth.menu.player_Images.hair_Backs[0]);

        // The hat part repeats the head layout, except that the lower head half takes the back
        // head offset instead of the middle one.
        Sprite_Depth (ref Cls.hat.head_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth (ref Cls.hat.head_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.back]);
        Sprite_Depth (ref Cls.hat.hair_Upper_Front_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[5]);
        Sprite_Depth (ref Cls.hat.hair_Lower_Front_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[4]);
        Sprite_Depth (ref Cls.hat.hair_Upper_Front_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[3]);
        Sprite_Depth (ref Cls.hat.hair_Lower_Front_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[2]);
        Sprite_Depth (ref Cls.hat.hair_Upper_Back_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Backs[5]);
        Sprite_Depth (ref Cls.hat.hair_Lower_Back_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Backs[4]);
        Sprite_Depth (ref Cls.hat.hair_Upper_Back_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Backs[3]);
        Sprite_Depth (ref Cls.hat.hair_Lower_Back_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Backs[2]);
        Sprite_Depths_Add (ref Cls.hat.hair_Back_Sprites, Depth_Start + _Sprite.depth.menu.player_Images.hair_Backs[0]);

        // Hat sprites take one offset per sprite, so the hat offset tables must be at least as
        // long as the slot's hat arrays.
        Depth_Array (ref Cls.hat.hat_Lower_Sprites, Depth_Start, _Sprite.depth.menu.player_Images.hat_Lower_Fronts);
        Depth_Array (ref Cls.hat.hat_Upper_Sprites, Depth_Start, _Sprite.depth.menu.player_Images.hat_Upper_Fronts);

        // Body sprites use per-index offset tables. The upper and middle rows both come from
        // body_Upper_Backs, picked by the upper and middle body indices.
        Depth_Array (ref Cls.body.body_Upper_Sprites, Depth_Start, _Sprite.depth.menu.player_Images.body_Upper_Backs[_Image._body.upper]);
        Depth_Array (ref Cls.body.body_Middle_Sprites, Depth_Start, _Sprite.depth.menu.player_Images.body_Upper_Backs[_Image._body.middle]);
        Depth_Array (ref Cls.body.body_Lower_Sprites, Depth_Start, _Sprite.depth.menu.player_Images.body_Lower_Backs);
        Sprite_Depth (ref Cls.body.body_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.body_Back_Back);
        // The right arm and hand take arm_Fronts 0 to 6 in order. The left side takes arm_Backs
        // with the lower arm at 0 and 1, the upper arm at 2 and 3, and the hand at 4 to 6.
        Sprite_Depth (ref Cls.body.arm_Right_Upper_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[0]);
        Sprite_Depth (ref Cls.body.arm_Right_Upper_Front_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[1]);
        Sprite_Depth (ref Cls.body.arm_Right_Lower_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[2]);
        Sprite_Depth (ref Cls.body.arm_Right_Lower_Front_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[3]);
        Sprite_Depth (ref Cls.body.hand_Right_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[4]);
        Sprite_Depth (ref Cls.body.hand_Right_Middle_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[5]);
        Sprite_Depth (ref Cls.body.hand_Right_Front_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Fronts[6]);
        Sprite_Depth (ref Cls.body.arm_Left_Upper_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[2]);
        Sprite_Depth (ref Cls.body.arm_Left_Upper_Front_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[3]);
        Sprite_Depth (ref Cls.body.arm_Left_Lower_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[0]);
        Sprite_Depth (ref Cls.body.arm_Left_Lower_Front_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[1]);
        Sprite_Depth (ref Cls.body.hand_Left_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[4]);
        Sprite_Depth (ref Cls.body.hand_Left_Middle_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[5]);
        Sprite_Depth (ref Cls.body.hand_Left_Front_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.arm_Backs[6]);
        // Each leg takes the front entry for its upper sprite and the back entry for its lower
        // sprite. Each foot is the other way round: upper from back, lower from front.
        Sprite_Depth (ref Cls.body.leg_Right_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.leg_Middles[_Image._depth.front]);
        Sprite_Depth (ref Cls.body.leg_Right_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.leg_Middles[_Image._depth.back]);
        Sprite_Depth (ref Cls.body.foot_Right_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.foot_Middle_Fronts[_Image._depth.back]);
        Sprite_Depth (ref Cls.body.foot_Right_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.foot_Middle_Fronts[_Image._depth.front]);
        Sprite_Depth (ref Cls.body.leg_Left_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.leg_Backs[_Image._depth.front]);
        Sprite_Depth (ref Cls.body.leg_Left_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.leg_Backs[_Image._depth.back]);
        Sprite_Depth (ref Cls.body.foot_Left_Upper_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.foot_Back_Fronts[_Image._depth.back]);
        Sprite_Depth (ref Cls.body.foot_Left_Lower_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.foot_Back_Fronts[_Image._depth.front]);

        // Only handheld sprites with a matching entry in handheld_Backs get a depth. Any extra
        // sprites keep the depth they already had instead of causing an out-of-range error.
        for (int i = 0; i < Cls.handheld.sprites.Length; i++)
        {
            if (_Sprite.depth.menu.player_Images.handheld_Backs.Length > i)
            {
                Sprite_Depth (ref Cls.handheld.sprites[i], Depth_Start + _Sprite.depth.menu.player_Images.handheld_Backs[i]);
            }
        }

        // Each color preview that has a head sprite puts it at the front head offset, and so does
        // the background swatch. Each feature sprite takes the offset of the matching face, hair
        // or body part.
        Sprite_Depth (ref Cls.color_Head.sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth (ref Cls.color_Body.sprite, Depth_Start + _Sprite.depth.menu.player_Images.body_Upper_Backs[_Image._body.middle][0]);
        Sprite_Depth (ref Cls.color_Hair.head_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth (ref Cls.color_Hair.hair_Back_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.hair_Backs[2]);
        Sprite_Depth (ref Cls.color_Hair.hair_Front_Sprites[_Image._depth.back], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[2]);
        Sprite_Depth (ref Cls.color_Hair.hair_Front_Sprites[_Image._depth.front], Depth_Start + _Sprite.depth.menu.player_Images.hair_Middles[3]);
        Sprite_Depth (ref Cls.color_Eyeball.head_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth (ref Cls.color_Eyeball.eyes_Eyeball_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Front.eyeball);
        Sprite_Depth (ref Cls.color_Eyelid.head_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth (ref Cls.color_Eyelid.eyes_Eyeball_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Front.eyeball);
        Sprite_Depth (ref Cls.color_Eyelid.eyes_Socket_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Front.eye_Socket);
        Sprite_Depth (ref Cls.color_Nose.head_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth (ref Cls.color_Nose.nose_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Back_1.nose);
        Sprite_Depth (ref Cls.color_Mouth.head_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
        Sprite_Depth (ref Cls.color_Mouth.mouth_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.face_Back_1.mouth);
        Sprite_Depth (ref Cls.color_Background.background_Sprite, Depth_Start + _Sprite.depth.menu.player_Images.head_Fronts[_Image._head.front]);
    }
    /// <summary>
    /// Fills a slot for dressing item Id on the given page and type slot. The dressing type also
    /// serves as the root index: only Cls.roots[type] stays active, so roots must follow the order
    /// of the _Dressing._type values, and a type at or beyond roots.Length hides every root.
    /// Depth_Start is used only by the body type.
    /// </summary>
    public void Dressing_Set (ref UI_Dressing_Slot Cls, int Page, int Type_Slot, int Id, int Depth_Start)
    {
        int _type = mag.ui.menu.dressing.Type_Select_To_Dressing_Type (Page, Type_Slot);

        for (int i = 0; i < Cls.roots.Length; i++)
        {
            if (_type == i)
            {
                Active (Cls.roots[i], true);
            } else
            {
                Active(Cls.roots[i], false);
            }
        }

        // Each type goes to its own filler, and only handheld goes through the separate handheld
        // component. A type that matches none of these leaves the slot's sprites as they were.
        if (_type == _Dressing._type.face)
        {
            Dressing_Face (ref Cls.face, Id);
        } else if (_type == _Dressing._type.head)
        {
            Dressing_Head (ref Cls.head, Id);
        } else if (_type == _Dressing._type.hat)
        {
            Dressing_Hat (ref Cls.hat, Id);
        } else if (_type == _Dressing._type.body)
        {
            Dressing_Body (ref Cls.body, Id, Depth_Start);
        } else if (_type == _Dressing._type.handheld)
        {
            handheld.Set (ref Cls.handheld, Id);
        } else if (_type == _Dressing._type._color.head)
        {
            Dressing_Color_Head (ref Cls.color_Head, Id);
        } else if (_type == _Dressing._type._color.body)
        {
            Dressing_Color_Body (ref Cls.color_Body, Id);
        } else if (_type == _Dressing._type._color.hair)
        {
            Dressing_Color_Hair (ref Cls.color_Hair, Id);
        } else if (_type == _Dressing._type._color.eyeball)
        {
            Dressing_Color_Eyeball (ref Cls.color_Eyeball, Id);
        } else if (_type == _Dressing._type._color.eyelid)
        {
            Dressing_Color_Eyelid (ref Cls.color_Eyelid, Id);
        } else if (_type == _Dressing._type._color.nose)
        {
            Dressing_Color_Nose (ref Cls.color_Nose, Id);
        } else if (_type == _Dressing._type._color.mouth)
        {
            Dressing_Color_Mouth (ref Cls.color_Mouth, Id);
        }
    }
    /// <summary>
    /// Draws face item Id in the standard direction and the standard eye, beard and mouth states,
    /// using the in-game character part setters. The current eyeball, eyelid, nose, mouth, hat and
    /// hair-color choices are read from dressing_Id, so the preview matches the colors already
    /// picked.
    /// </summary>
    void Dressing_Face (ref UI_Dressing_Slot_Face Cls, int Id)
    {
        int _face__Direction = _Dressing._face.direction.standard;
        int _Color_Eyeball = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.eyeball];
        int _Color_Eyelid = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.eyelid];
        int _Color_Nose = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.nose];
        int _Color_Mouth = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.mouth];

        // Both head halves take the face entry's own head color, not the selected head color that
        // the head and hat previews use.
        Sprite_Color (ref Cls.head_Lower_Sprite, _Dressing.faces[Id].slot.head.color);
        Sprite_Color (ref Cls.head_Upper_Sprite, _Dressing.faces[Id].slot.head.color);

        // Eyes_Setup_ arranges the eye roots before Eyes_Refresh_ fills pivots, objects and
        // sprites for the same Id and direction. The eye-part setup and refresh pair below keeps
        // the same order.
        mag.character.sprite.part.Eyes_Setup_ (Cls.eyeball_Right_Root, Cls.eye_Socket_Right_Root, Cls.eyes_Plus_Right_Root, Cls.eyeball_Left_Root, Cls.eye_Socket_Left_Root, Cls.eyes_Plus_Left_Root,
                                               Id,
                                               _face__Direction);
        mag.character.sprite.part.Eyes_Refresh_ (Cls.eyeball_Right_Pivot, Cls.eyeball_Right_Obj, ref Cls.eyeball_Right_Sprite, Cls.eye_Socket_Right_Pivot, Cls.eye_Socket_Right_Obj, ref Cls.eye_Socket_Right_Sprite, Cls.eyes_Plus_Right_Pivot, Cls.eyes_Plus_Right_Obj, ref Cls.eyes_Plus_Right_Sprite, Cls.eyeball_Left_Pivot, Cls.eyeball_Left_Obj, ref Cls.eyeball_Left_Sprite, Cls.eye_Socket_Left_Pivot, Cls.eye_Socket_Left_Obj, ref Cls.eye_Socket_Left_Sprite, Cls.eyes_Plus_Left_Pivot, Cls.eyes_Plus_Left_Obj, ref Cls.eyes_Plus_Left_Sprite,
                                                 Id,
                                                 _face__Direction, _Dressing._face.eyes.state.standard, _Color_Eyeball, _Color_Eyelid);

        mag.character.sprite.part.Eyes_Parts_Setup_ (Cls.eyes_Parts_Pivots,
                                                     Id,
                                                     _face__Direction);
        mag.character.sprite.part.Eyes_Parts_Refresh_ (Cls.eyes_Parts_Objs, ref Cls.eyes_Parts_Sprites,
                                                       Id,
                                                       _face__Direction);

        // Brows depend on the selected hat and the selected hair color as well as on the face.
        mag.character.sprite.part.Brow_Set_ (Cls.brow_Roots, Cls.brow_Objs, Cls.brow_Sprites,
                                             Id, mag.ui.menu.dressing.dressing_Id[_Dressing._type.hat], mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.hair],
                                             _face__Direction, 1);

        mag.character.sprite.part.Nose_Set_ (Cls.nose_Pivot, Cls.nose_Obj, ref Cls.nose_Sprite,
                                             Id,
                                             _face__Direction, _Color_Nose);

        mag.character.sprite.part.Face_Plus_Set_ (Cls.face_Plus_Roots, Cls.face_Plus_Objs, ref Cls.face_Plus_Sprites,
                                                  Id,
                                                  _face__Direction, mag.character.state._face_Plus.standard);

        // The beard receives the selected hair color id, the same value the brows get.
        mag.character.sprite.part.Beard_Set_ (Cls.beard_Root, Cls.beard_Obj, ref Cls.beard_Sprite,
                                              Id,
                                              mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.hair], _face__Direction, _Dressing._face.beard.state.standard);

        mag.character.sprite.part.Mouth_Set_ (Cls.mouth_Root, Cls.mouth_Obj, ref Cls.mouth_Sprite,
                                              Id,
                                              _Dressing._face.mouth.state.standard, _Color_Mouth);
    }
    /// <summary>
    /// Draws head item Id. It places the head and hair pivots from the item's data, builds each
    /// sprite name by joining str_ pieces with the item's sprite names, colors the head with the
    /// selected head color, and colors the hair with the back and front tones of the selected hair
    /// color.
    /// </summary>
    void Dressing_Head (ref UI_Dressing_Slot_Head Cls, int Id)
    {
        int _Color_Head_Select = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.head];
        int _Color_Hair_Select = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.hair];

        // Only Y is set on these pivots; X keeps whatever the prefab or an earlier call gave it.
        PosSetY (Cls.pivot, _Dressing.heads[Id].slot.head.y);
        PosSetY (Cls.head_Upper_Root, _Dressing.heads[Id].pivot.upper.y);
        PosSetY (Cls.hair_Pivot, _Dressing.heads[Id].pivot.hair.y);
        
        string _head_Up = str_Player + str_Head + str_Upper + str_Underline + _Dressing.heads[Id].sprite.head.sprite_Name + str_Standard;
        string _head_Lo = str_Player + str_Head + str_Lower + str_Underline + _Dressing.heads[Id].sprite.head.sprite_Name + str_Standard;
        
        // When the head's joint flag is set, str_Joint is appended to the lower half's name only;
        // the upper name never gets it.
        if (_Dressing.heads[Id].sprite.head.names[_Dressing._head.name.standard.joint])
        {
            String_Add (ref _head_Lo, str_Joint);
        }

        Sprite_Refresh (ref Cls.head_Upper_Sprite, _head_Up);
        Sprite_Refresh (ref Cls.head_Lower_Sprite, _head_Lo);

        Sprite_Color (ref Cls.head_Upper_Sprite, _Dressing._color.heads[_Color_Head_Select].color);
        Sprite_Color (ref Cls.head_Lower_Sprite, _Dressing._color.heads[_Color_Head_Select].color);

        // Every hair name ends with str_Standard, held in _out, so all ten names share one suffix.
        string _out = str_Standard;

        // Each hair name combines a part (upper, lower or back) with two position pieces. The last
        // piece matches the depth index, back or front, of the sprite that receives the name.
        string _hair_Upper_Back_Back = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.upper.sprite_Name + str_Upper + str_Back + str_Back + _out;
        string _hair_Upper_Back_Front = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.upper.sprite_Name + str_Upper + str_Back + str_Front + _out;
        string _hair_Upper_Front_Back = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.upper.sprite_Name + str_Upper + str_Front + str_Back + _out;
        string _hair_Upper_Front_Front = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.upper.sprite_Name + str_Upper + str_Front + str_Front + _out;

        string _hair_Lower_Back_Back = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.lower.sprite_Name + str_Lower + str_Back + str_Back + _out;
        string _hair_Lower_Back_Front = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.lower.sprite_Name + str_Lower + str_Back + str_Front + _out;
        string _hair_Lower_Front_Back = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.lower.sprite_Name + str_Lower + str_Front + str_Back + _out;
        string _hair_Lower_Front_Front = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.standard.lower.sprite_Name + str_Lower + str_Front + str_Front + _out;

        string _hair_Back_Back = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.back.sprite_Name + str_Back + str_Back + _out;
        string _hair_Back_Front = str_Player + str_Hair + str_Underline + _Dressing.heads[Id].sprite.hair.back.sprite_Name + str_Back + str_Front + _out;

        // The hair atlas is set on the upper and lower arrays before their names are refreshed.
        // hair_Back_Sprites gets no atlas change here and keeps its current one.
        Sprite_Atlass (ref Cls.hair_Upper_Back_Sprites, _Dressing.altas_Hair[_Dressing.heads[Id].sprite.hair.atlas]);
        Sprite_Atlass (ref Cls.hair_Upper_Front_Sprites, _Dressing.altas_Hair[_Dressing.heads[Id].sprite.hair.atlas]);
        Sprite_Atlass (ref Cls.hair_Lower_Back_Sprites, _Dressing.altas_Hair[_Dressing.heads[Id].sprite.hair.atlas]);
        Sprite_Atlass (ref Cls.hair_Lower_Front_Sprites, _Dressing.altas_Hair[_Dressing.heads[Id].sprite.hair.atlas]);

        Sprite_Refresh (ref Cls.hair_Upper_Back_Sprites[_Image._depth.back], _hair_Upper_Back_Back);
        Sprite_Refresh (ref Cls.hair_Upper_Back_Sprites[_Image._depth.front], _hair_Upper_Back_Front);
        Sprite_Refresh (ref Cls.hair_Upper_Front_Sprites[_Image._depth.back], _hair_Upper_Front_Back);
        Sprite_Refresh (ref Cls.hair_Upper_Front_Sprites[_Image._depth.front], _hair_Upper_Front_Front);

        Sprite_Refresh (ref Cls.hair_Lower_Back_Sprites[_Image._depth.back], _hair_Lower_Back_Back);
        Sprite_Refresh (ref Cls.hair_Lower_Back_Sprites[_Image._depth.front], _hair_Lower_Back_Front);
        Sprite_Refresh (ref Cls.hair_Lower_Front_Sprites[_Image._depth.back], _hair_Lower_Front_Back);
        Sprite_Refresh (ref Cls.hair_Lower_Front_Sprites[_Image._depth.front], _hair_Lower_Front_Front);

        Sprite_Refresh (ref Cls.hair_Back_Sprites[_Image._depth.back], _hair_Back_Back);
        Sprite_Refresh (ref Cls.hair_Back_Sprites[_Image._depth.front], _hair_Back_Front);

        // In all three hair groups, back-depth sprites take the hair color's back tone and
        // front-depth sprites take its front tone.
        Sprite_Color (ref Cls.hair_Upper_Back_Sprites[_Image._depth.back], _Dressing._color.hairs[_Color_Hair_Select]._color.back);
        Sprite_Color (ref Cls.hair_Upper_Back_Sprites[_Image._depth.front], _Dressing._color.hairs[_Color_Hair_Select]._color.front);
        Sprite_Color (ref Cls.hair_Upper_Front_Sprites[_Image._depth.back], _Dressing._color.hairs[_Color_Hair_Select]._color.back);
        Sprite_Color (ref Cls.hair_Upper_Front_Sprites[_Image._depth.front], _Dressing._color.hairs[_Color_Hair_Select]._color.front);

        Sprite_Color (ref Cls.hair_Lower_Back_Sprites[_Image._depth.back], _Dressing._color.hairs[_Color_Hair_Select]._color.back);
        Sprite_Color (ref Cls.hair_Lower_Back_Sprites[_Image._depth.front], _Dressing._color.hairs[_Color_Hair_Select]._color.front);
        Sprite_Color (ref Cls.hair_Lower_Front_Sprites[_Image._depth.back], _Dressing._color.hairs[_Color_Hair_Select]._color.back);
        Sprite_Color (ref Cls.hair_Lower_Front_Sprites[_Image._depth.front], _Dressing._color.hairs[_Color_Hair_Select]._color.front);

        Sprite_Color (ref Cls.hair_Back_Sprites[_Image._depth.back], _Dressing._color.hairs[_Color_Hair_Select]._color.back);
        Sprite_Color (ref Cls.hair_Back_Sprites[_Image._depth.front], _Dressing._color.hairs[_Color_Hair_Select]._color.front);
    }
    /// <summary>
    /// Draws hat item Id together with the head and hair shapes stored in the hat's slot data. It
    /// follows the same naming and coloring steps as Dressing_Head, then adds the hat sprites.
    /// </summary>
    void Dressing_Hat (ref UI_Dressing_Slot_Hat Cls, int Id)
    {
        int _Color_Head_Select = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.head];
        int _Color_Hair_Select = mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.hair];

        // Unlike the head preview, the hat's pivot is placed on both X and Y.
        PosSet (Cls.pivot, _Dressing.hats[Id].slot.position.x, _Dressing.hats[Id].slot.position.y);

        PosSetY (Cls.head_Upper_Root, _Dressing.hats[Id].slot.pivot.upper.y);
        PosSetY (Cls.hair_Pivot, _Dressing.hats[Id].slot.pivot.hair.y);
        PosSetY (Cls.hat_Pivot, _Dressing.hats[Id].slot.pivot.hat.y);
        
        string _head_Up = str_Player + str_Head + str_Upper + str_Underline + _Dressing.hats[Id].slot.sprite.head.sprite_Name + str_Standard;
        string _head_Lo = str_Player + str_Head + str_Lower + str_Underline + _Dressing.hats[Id].slot.sprite.head.sprite_Name + str_Standard;

        // Here the joint flag is a plain bool on the hat's head data, not an entry in a names
        // array.
        if (_Dressing.hats[Id].slot.sprite.head.standard_Joint)
        {
            String_Add (ref _head_Lo, str_Joint);
        }

        Sprite_Refresh (ref Cls.head_Upper_Sprite, _head_Up);
        Sprite_Refresh (ref Cls.head_Lower_Sprite, _head_Lo);

        Sprite_Color (ref Cls.head_Upper_Sprite, _Dressing._color.heads[_Color_Head_Select].color);
        Sprite_Color (ref Cls.head_Lower_Sprite, _Dressing._color.heads[_Color_Head_Select].color);

        string _out = str_Standard;

        string _hair_Upper_Back_Back = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.upper.sprite_Name + str_Upper + str_Back + str_Back + _out;
        string _hair_Upper_Back_Front = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.upper.sprite_Name + str_Upper + str_Back + str_Front + _out;
        string _hair_Upper_Front_Back = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.upper.sprite_Name + str_Upper + str_Front + str_Back + _out;
        string _hair_Upper_Front_Front = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.upper.sprite_Name + str_Upper + str_Front + str_Front + _out;

        string _hair_Lower_Back_Back = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.lower.sprite_Name + str_Lower + str_Back + str_Back + _out;
        string _hair_Lower_Front_Back = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.lower.sprite_Name + str_Lower + str_Front + str_Back + _out;
        string _hair_Lower_Back_Front = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.lower.sprite_Name + str_Lower + str_Back + str_Front + _out;
        string _hair_Lower_Front_Front = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.lower.sprite_Name + str_Lower + str_Front + str_Front + _out;

        string _hair_Back_Back = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.back.sprite_Name + str_Back + str_Back + _out;
        string _hair_Back_Front = str_Player + str_Hair + str_Underline + _Dressing.hats[Id].slot.sprite.hair.back.sprite_Name + str_Back + str_Front + _out;

        Sprite_Atlass (ref Cls.hair_Upper_Back_Sprites, _Dressing.altas_Hair[_Dressing.hats[Id].slot.sprite.hair.atlas]);
        Sprite_Atlass (ref Cls.hair_Upper_Front_Sprites, _Dressing.altas_Hair[_Dressing.hats[Id].slot.sprite.hair.atlas]);
        Sprite_Atlass (ref Cls.hair_Lower_Back_Sprites, _Dressing.altas_Hair[_Dressing.hats[Id].slot.sprite.hair.atlas]);
        Sprite_Atlass (ref Cls.hair_Lower_Front_Sprites, _Dressing.altas_Hair[_Dressing.hats[Id].slot.sprite.hair.atlas]);

        Sprite_Refresh (ref Cls.hair_Upper_Back_Sprites[_Image._depth.back], _hair_Upper_Back_Back);
        Sprite_Refresh (ref Cls.hair_Upper_Back_Sprites[_Image._depth.front], _hair_Upper_Back_Front);
        Sprite_Refresh (ref Cls.hair_Upper_Front_Sprites[_Image._depth.back], _hair_Upper_Front_Back);
        Sprite_Refresh (ref Cls.hair_Upper_Front_Sprites[_Image._depth.front], _hair_Upper_Front_Front);

        Sprite_Refresh (ref Cls.hair_Lower_Back_Sprites[_Image._depth.back], _hair_Lower_Back_Back);
        Sprite_Refresh (ref Cls.hair_Lower_Back_Sprites[_Image._depth.front], _hair_Lower_Back_Front);
        Sprite_Refresh (ref Cls.hair_Lower_Front_Sprites[_Image._depth.back], _hair_Lower_Front_Back);
        Sprite_Refresh (ref Cls.hair_Lower_Front_Sprites[_Image._depth.front], _hair_Lower_Front_Front);

        Sprite_Refresh (ref Cls.hair_Back_Sprites[_Image._depth.back], _hair_Back_Back);
        Sprite_Refresh (ref Cls.hair_Back_Sprites[_Image._depth.front], _hair_Back_Front);

        Sprite_Color (ref Cls.hair_Upper_Back_Sprites[_Image._depth.back], _Dressing._color.hairs[_Color_Hair_Select]._color.back);
        Sprite_Color (ref Cls.hair_Upper_Back_Sprites[_Image._depth.front], _Dressing._color.hairs[_Color_Hair_Select]._color.front);
        Sprite_Color (ref Cls.hair_Upper_Front_Sprites[_Image._depth.back], _Dressing._color.hairs[_Color_Hair_Select]._color.back);
        Sprite_Color (ref Cls.hair_Upper_Front_Sprites[_Image._depth.front], _Dressing._color.hairs[_Color_Hair_Select]._color.front);

        Sprite_Color (ref Cls.hair_Lower_Back_Sprites[_Image._depth.back], _Dressing._color.hairs[_Color_Hair_Select]._color.back);
        Sprite_Color (ref Cls.hair_Lower_Back_Sprites[_Image._depth.front], _Dressing._color.hairs[_Color_Hair_Select]._color.front);
        Sprite_Color (ref Cls.hair_Lower_Front_Sprites[_Image._depth.back], _Dressing._color.hairs[_Color_Hair_Select]._color.back);
        Sprite_Color (ref Cls.hair_Lower_Front_Sprites[_Image._depth.front], _Dressing._color.hairs[_Color_Hair_Select]._color.front);

        Sprite_Color (ref Cls.hair_Back_Sprites[_Image._depth.back], _Dressing._color.hairs[_Color_Hair_Select]._color.back);
        Sprite_Color (ref Cls.hair_Back_Sprites[_Image._depth.front], _Dressing._color.hairs[_Color_Hair_Select]._color.front);

        // One pass per hat piece: index i of both hat arrays shares piece i's atlas and color.
        // hat_Lower_Sprites and hats[Id].hat need at least hat_Upper_Sprites.Length entries.
        for (int i = 0; i < Cls.hat_Upper_Sprites.Length; i++)
        {
            Sprite_Atlas (ref Cls.hat_Upper_Sprites[i], _Dressing.altas_Hat[_Dressing.hats[Id].altas]);
            Sprite_Atlas (ref Cls.hat_Lower_Sprites[i], _Dressing.altas_Hat[_Dressing.hats[Id].altas]);

            // The name without str_Lower goes to the upper sprite and the name with str_Lower goes
            // to the lower sprite, whatever the variable names say.
            string _hat_Lower_Fronts = str_Player + str_Hat + str_Underline + _Dressing.hats[Id].hat[i].sprite_Name + str_Standard;
            string _hat_Upper_Fronts = str_Player + str_Hat + str_Lower + str_Underline + _Dressing.hats[Id].hat[i].sprite_Name + str_Standard;

            Sprite_Refresh (ref Cls.hat_Upper_Sprites[i], _hat_Lower_Fronts);
            Sprite_Refresh (ref Cls.hat_Lower_Sprites[i], _hat_Upper_Fronts);

            Sprite_Color (ref Cls.hat_Upper_Sprites[i], _Dressing.hats[Id].hat[i].color);
            Sprite_Color (ref Cls.hat_Lower_Sprites[i], _Dressing.hats[Id].hat[i].color);
        }
    }
    /// <summary>
    /// Draws body item Id in its idle standard image. It places the slot pivot from the leg pivot
    /// table, then lets the character sprite helper set the body pivots before the body, arm and
    /// leg sprites. The whole dressing_Id array is passed so the helper sees every current choice,
    /// and Depth_Start carries the slot's depth band.
    /// </summary>
    void Dressing_Body (ref UI_Dressing_Slot_Body Cls, int Id, int Depth_Start)
    {
        // The image index depends on Id as well as on the idle state, and it also selects the
        // column of leg_Pivots below.
        int _image = mag.character.image.state.Image (mag.character.state._id.idle.standard, Id);
        // Row 0 of the two-dimensional leg_Pivots table is the one used here.
        int _pivot___ = 0;
        
        // Y gets pivot_Position_Offset_Y (-3) added, so a leg pivot Y of 1.5 puts the slot pivot
        // at -1.5; X is used as stored.
        PosSet (Cls.pivot, _Image.leg_Pivots[_pivot___, _image].pivot.position.x, __dressing.body.pivot_Position_Offset_Y + _Image.leg_Pivots[_pivot___, _image].pivot.position.y);

        // Pivots are set with the same image index before any of the sprite setters below run.
        mag.character.sprite.Set__Body__Pivot (_image,
                                               Cls.body_Upper_Root, Cls.body_Upper_Offset,
                                               Cls.body_Middle_Root, Cls.body_Middle_Offset,
                                               Cls.body_Lower_Root, Cls.body_Lower_Offset,
                                               Cls.arm_Right_Upper_Root, Cls.arm_Left_Upper_Root,
                                               Cls.leg_Right_Upper_Root, Cls.leg_Left_Upper_Root);

        mag.character.sprite.Set__Body__Sprite (Id, _image, mag.ui.menu.dressing.dressing_Id, true, Depth_Start,
                                                ref Cls._body.uppers,
                                                ref Cls._body.middles,
                                                ref Cls._body.lowers,
                                                ref Cls._body.back);

        mag.character.sprite.Set__Arm__Sprite (Id, _image, mag.ui.menu.dressing.dressing_Id, true, Depth_Start,
                                               Cls.arm_Right_Upper_Root, Cls.arm_Right_Upper_Offset, ref Cls._arm.right.upper.back, ref Cls._arm.right.upper.front,
                                               Cls.arm_Right_Lower_Root, Cls.arm_Right_Lower_Offset, ref Cls._arm.right.lower.back, ref Cls._arm.right.lower.front,
                                               Cls.arm_Right_Sleeve_Root, ref Cls._arm.right.sleeve,
                                               Cls.arm_Left_Upper_Root, Cls.arm_Left_Upper_Offset, ref Cls._arm.left.upper.back, ref Cls._arm.left.upper.front,
                                               Cls.arm_Left_Lower_Root, Cls.arm_Left_Lower_Offset, ref Cls._arm.left.lower.back, ref Cls._arm.left.lower.front,
                                               Cls.arm_Left_Sleeve_Root, ref Cls._arm.left.sleeve,
                                               Cls.hand_Right_Root, Cls.hand_Right_Offset, ref Cls._hand.right.back, ref Cls._hand.right.middle, ref Cls._hand.right.front,
                                               Cls.hand_Left_Root, Cls.hand_Left_Offset, ref Cls._hand.left.back, ref Cls._hand.left.middle, ref Cls._hand.left.front);

        mag.character.sprite.Set__Leg__Sprite (Id, _image, mag.ui.menu.dressing.dressing_Id, true, Depth_Start,
                                               Cls.leg_Right_Upper_Root, Cls.leg_Right_Upper_Offset, ref Cls._leg.right.upper,
                                               Cls.leg_Right_Lower_Root, Cls.leg_Right_Lower_Offset, ref Cls._leg.right.lower,
                                               Cls.leg_Left_Upper_Root, Cls.leg_Left_Upper_Offset, ref Cls._leg.left.upper,
                                               Cls.leg_Left_Lower_Root, Cls.leg_Left_Lower_Offset, ref Cls._leg.left.lower,
                                               Cls.foot_Right_Root,
                                               Cls.foot_Left_Root,
                                               Cls.foot_Right_Lower_Root, Cls.foot_Right_Upper_Root,
                                               ref Cls._foot.right.lower, ref Cls._foot.right.upper,
                                               Cls.foot_Left_Lower_Root, Cls.foot_Left_Upper_Root,
                                               ref Cls._foot.left.lower, ref Cls._foot.left.upper);
    }
    /// <summary>
    /// The color previews only tint sprites that are already there; they load no sprite names.
    /// </summary>
    void Dressing_Color_Head (ref UI_Dressing_Slot_Color_Head Cls, int Id)
    {
        Sprite_Color (ref Cls.sprite, _Dressing._color.heads[Id].color);
    }
    /// <summary>
    /// Body color uses the standard tone of body color entry Id.
    /// </summary>
    void Dressing_Color_Body (ref UI_Dressing_Slot_Color_Body Cls, int Id)
    {
        Sprite_Color (ref Cls.sprite, _Dressing._color.bodys[Id]._color.standard);
    }
    /// <summary>
    /// The head sprite follows the selected head color, not Id. The back hair and the back-depth
    /// front hair sprite take the back tone of hair color Id, and the front-depth sprite takes its
    /// front tone.
    /// </summary>
    void Dressing_Color_Hair (ref UI_Dressing_Slot_Color_Hair Cls, int Id)
    {
        Sprite_Color (ref Cls.head_Sprite, _Dressing._color.heads[mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.head]].color);
        Sprite_Color (ref Cls.hair_Back_Sprite, _Dressing._color.hairs[Id]._color.back);
        Sprite_Color (ref Cls.hair_Front_Sprites[_Image._depth.back], _Dressing._color.hairs[Id]._color.back);
        Sprite_Color (ref Cls.hair_Front_Sprites[_Image._depth.front], _Dressing._color.hairs[Id]._color.front);
    }
    /// <summary>
    /// Both colors come from eyeball entry Id: its slot head color for the head and its own color
    /// for the eyeball.
    /// </summary>
    void Dressing_Color_Eyeball (ref UI_Dressing_Slot_Color_Eyeball Cls, int Id)
    {
        Sprite_Color (ref Cls.head_Sprite, _Dressing._color.eyeballs[Id].slot.head.color);
        Sprite_Color (ref Cls.eyes_Eyeball_Sprite, _Dressing._color.eyeballs[Id].color);
    }
    /// <summary>
    /// Only the socket follows eyelid entry Id directly. The eyeball keeps the currently selected
    /// eyeball color, and the head uses the eyelid entry's slot head color.
    /// </summary>
    void Dressing_Color_Eyelid (ref UI_Dressing_Slot_Color_Eyelid Cls, int Id)
    {
        Sprite_Color (ref Cls.head_Sprite, _Dressing._color.eyelids[Id].slot.head.color);
        Sprite_Color (ref Cls.eyes_Eyeball_Sprite, _Dressing._color.eyeballs[mag.ui.menu.dressing.dressing_Id[_Dressing._type._color.eyeball]].color);
        Sprite_Color (ref Cls.eyes_Socket_Sprite, _Dressing._color.eyelids[Id].color);
    }
    /// <summary>
    /// Head and nose colors both come from nose entry Id.
    /// </summary>
    void Dressing_Color_Nose (ref UI_Dressing_Slot_Color_Nose Cls, int Id)
    {
        Sprite_Color (ref Cls.head_Sprite, _Dressing._color.noses[Id].slot.head.color);
        Sprite_Color (ref Cls.nose_Sprite, _Dressing._color.noses[Id].color);
    }
    /// <summary>
    /// Head and mouth colors both come from mouth entry Id.
    /// </summary>
    void Dressing_Color_Mouth (ref UI_Dressing_Slot_Color_Mouth Cls, int Id)
    {
        Sprite_Color (ref Cls.head_Sprite, _Dressing._color.mouths[Id].slot.head.color);
        Sprite_Color (ref Cls.mouth_Sprite, _Dressing._color.mouths[Id].color);
    }
    /// <summary>
    /// Fills a slot for portrait item Id. A portrait type that Term__Type_Dressing accepts becomes
    /// its dressing type; any other type becomes _Dressing._type.number, which is the background
    /// root's index and routes to Portrait_Color_Background. As in Dressing_Set, only the root
    /// whose index equals the result stays active.
    /// </summary>
    public void Portrait_Set (ref UI_Dressing_Slot Cls, int Page, int Type_Slot, int Id)
    {
        // Starts at 0 and is overwritten by one of the two Set calls below.
        int _Set = 0;

        int _type = mag.account.portrait_Edit.Type_Select__To__Portrait_Type (Page, Type_Slot);

        if (_Portrait.Term__Type_Dressing (_type))
        {
            Set (ref _Set, mag.account.portrait_Edit.Portrait_Type__To__Dressing_Type (_type));
        } else
        {
            Set (ref _Set, _Dressing._type.number);
        }

        for (int i = 0; i < Cls.roots.Length; i++)
        {
            if (_Set == i)
            {
                Active (Cls.roots[i], true);
            } else
            {
                Active(Cls.roots[i], false);
            }
        }

        // Body, handheld and body color have no branch here. If the conversion yields one of them,
        // its root is shown but none of its sprites is set.
        if (_Set == _Dressing._type.face)
        {
            Dressing_Face (ref Cls.face, Id);
        } else if (_Set == _Dressing._type.head)
        {
            Dressing_Head (ref Cls.head, Id);
        } else if (_Set == _Dressing._type.hat)
        {
            Dressing_Hat (ref Cls.hat, Id);
        } else if (_Set == _Dressing._type._color.head)
        {
            Dressing_Color_Head (ref Cls.color_Head, Id);
        } else if (_Set == _Dressing._type._color.hair)
        {
            Dressing_Color_Hair (ref Cls.color_Hair, Id);
        } else if (_Set == _Dressing._type._color.eyeball)
        {
            Dressing_Color_Eyeball (ref Cls.color_Eyeball, Id);
        } else if (_Set == _Dressing._type._color.eyelid)
        {
            Dressing_Color_Eyelid (ref Cls.color_Eyelid, Id);
        } else if (_Set == _Dressing._type._color.nose)
        {
            Dressing_Color_Nose (ref Cls.color_Nose, Id);
        } else if (_Set == _Dressing._type._color.mouth)
        {
            Dressing_Color_Mouth (ref Cls.color_Mouth, Id);
        } else if (_Set == _Dressing._type.number)
        {
            Portrait_Color_Background (ref Cls.color_Background, Id);
        }
    }
    /// <summary>
    /// Id indexes the portrait background color table, _Portrait._color_Backgrounds, not a dressing
    /// table.
    /// </summary>
    void Portrait_Color_Background (ref UI_Dressing_Slot_Color_Background Cls, int Id)
    {
        Sprite_Color (ref Cls.background_Sprite, _Portrait._color_Backgrounds[Id].color);
    }
    
    /// <summary>
    /// Filled by Init_Array; both values are 0 until then.
    /// </summary>
    public class _States
    {
        public int                       menu;
        public int                       gameplay;
    }
    /// <summary>
    /// standard is the anchor for text tiles; Tile_Set passes it through MyExtension.TPS.
    /// </summary>
    public class _Position
    {
        public readonly Vector2            standard = new Vector2 (0.5f, -0.5f);
    }
    public class __Dressing
    {
        public Color_Hair                        color_Hair = new Color_Hair ();
        public Body                              body = new Body ();

        /// <summary>
        /// head_Id is written by Init_Dressing.
        /// </summary>
        public class Color_Hair
        {
            public int                       head_Id;
        }
        /// <summary>
        /// pivot_Position_Offset_Y is added to the leg pivot Y in Dressing_Body.
        /// </summary>
        public class Body
        {
            public readonly float             pivot_Position_Offset_Y = -3;
        }
    }
}
