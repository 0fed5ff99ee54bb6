/*
 * Creates and scales the grid of thin lines drawn over the tile display. Init_Run is called
 * repeatedly and does one stage per call. Stage 0 sets the loading text and points tile_Sprite's
 * temp fields at its init lists. Stage 1 makes one horizontal line per display row, and stage 2
 * makes one vertical line per display column and then advances mag.init.step. Enable shows the
 * grid, and Set_Refresh_Scale sets line thickness from the camera zoom.
 */
using System.Collections.Generic;

#region Library
#pragma warning disable 0219 // Value assigned is never used.
#endregion

public class Grid__Manager : MyBehaviour
{
    public Manager mag; // Manager.

    ////////////////
    // References //
    ////////////////

    public UnityEngine.GameObject root;
    public UnityEngine.GameObject root_Horizontal;
    public UnityEngine.GameObject root_Vertical;
    
    public UnityEngine.GameObject prefab;

    [System.NonSerialized]
    public List<UnityEngine.GameObject> horizontal_Objs    = new List<UnityEngine.GameObject>();
    [System.NonSerialized]
    public List<UISprite>               horizontal_Sprites = new List<UISprite>();
    [System.NonSerialized]
    public List<UnityEngine.GameObject> vertical_Objs      = new List<UnityEngine.GameObject>();
    [System.NonSerialized]
    public List<UISprite>               vertical_Sprites   = new List<UISprite>();
    
    /////////////
    // Classes //
    /////////////

    public class _Init
    {
        public readonly int sprite_Per_Frame = 100;
        public readonly int progress_Per_Frame = 20;
        
        public readonly int object_Number = 500;
        public readonly int instantiate_Per_Frame = 100;
        
        public readonly float color = 1F;
        
        public int step;
        public int progress;
    }

    public _Init _init = new _Init();
    
    public class __Sprite
    {
        public class Scale
        {
            public readonly float standard = 0.1F;
            public readonly float offset_Rate = 0.75F;
        }
        
        public Scale scale = new Scale();

        public readonly float alpha = 0.5F;
        
        public readonly int width_Standard = 2;
        /// <summary>
        /// Line length is this ratio times the grid's span in TPS units, so each line is longer
        /// than the grid it crosses.
        /// </summary>
        public readonly float extend_Ratio = 1.5F;
    }
    
    public __Sprite __sprite = new __Sprite();

    ///////////
    // Start //
    ///////////

    public void Init_Run()
    {
        // Each stage increments _init.step, so three calls run the three stages in order and
        // further calls do nothing.
        if (_init.step == 0)
        {
            Init_Start();
        }
        
        else if (_init.step == 1)
        {
            Init_Instantiate_Horizontal();
        }
        
        else if (_init.step == 2)
        {
            Init_Instantiate_Vertical();
        }
    }
    
    private void Init_Start()
    {
        Language_Text(ref mag.ui.loading.text_Labels, mag.init._text.grid);
        
        mag.tile_Sprite.temp._objects = mag.tile_Sprite.init_Objs;
        mag.tile_Sprite.temp.sprites  = mag.tile_Sprite.init_Sprites;
        
        mag.tile_Sprite.temp._object = mag.tile_Sprite.init_Object;
        mag.tile_Sprite.temp.label   = mag.tile_Sprite.init_Label;
        
        Zero(ref _init.progress);
        
        _init.step++;
    }
    
    /// <summary>
    /// Row j's line is placed at half the grid width horizontally and at j in TPS units vertically.
    /// Indexing the lists by j relies on them being empty when this stage starts. Loading progress
    /// rises by one per line but never past progress_Max.
    /// </summary>
    private void Init_Instantiate_Horizontal()
    {
        int opposite_Half_Grid_Count = (int) Opposite(Half(mag.tile.display_Size.height));

        for (int j = 0; j < mag.tile.display_Size.height; j++)
        {
            horizontal_Objs.Add(UnityEngine.Object.Instantiate(prefab));
            horizontal_Objs[j].name = "Grid";
            ParentSet(horizontal_Objs[j], root_Horizontal);
            Obj_Reset(horizontal_Objs[j]);
            PosSet(horizontal_Objs[j], TPS(Half(mag.tile.display_Size.width)), TPS(j));
            ScaleSet(horizontal_Objs[j], 1F);

            horizontal_Sprites.Add(horizontal_Objs[j].GetComponent<UISprite>());
            horizontal_Sprites[j].color  = new UnityEngine.Color(_init.color, _init.color, _init.color, __sprite.alpha);
            horizontal_Sprites[j].depth  = _Sprite.depth.grid;
            horizontal_Sprites[j].width  = (int) (TPS(mag.tile.display_Size.width) * __sprite.extend_Ratio);
            horizontal_Sprites[j].height = __sprite.width_Standard;
            
            if (mag.ui.loading.progress < mag.ui.loading.progress_Max)
            {
                mag.ui.loading.progress++;
            }
        }
        
        mag.ui.loading.Progress_Refresh();

        _init.step++;
    }
    
    /// <summary>
    /// Works like the horizontal stage with the axes swapped and each line turned 90 degrees. It
    /// finishes the grid's part of loading by advancing mag.init.step.
    /// </summary>
    private void Init_Instantiate_Vertical()
    {
        int opposite_Half_Grid_Count = (int) Opposite(Half(mag.tile.display_Size.width));

        for (int j = 0; j < mag.tile.display_Size.width; j++)
        {
            vertical_Objs.Add(UnityEngine.Object.Instantiate(prefab));
            vertical_Objs[j].name = "Grid";
            ParentSet(vertical_Objs[j], root_Vertical);
            Obj_Reset(vertical_Objs[j]);
            PosSet(vertical_Objs[j], TPS(j), TPS(Half(mag.tile.display_Size.height)));
            ScaleSet(vertical_Objs[j], 1F);
            AngleSet(vertical_Objs[j], 90F);

            vertical_Sprites.Add(vertical_Objs[j].GetComponent<UISprite>());
            vertical_Sprites[j].color  = new UnityEngine.Color(_init.color, _init.color, _init.color, __sprite.alpha);
            vertical_Sprites[j].depth  = _Sprite.depth.grid;
            vertical_Sprites[j].width  = (int) (TPS(mag.tile.display_Size.height) * __sprite.extend_Ratio);
            vertical_Sprites[j].height = __sprite.width_Standard;
            
            if (mag.ui.loading.progress < mag.ui.loading.progress_Max)
            {
                mag.ui.loading.progress++;
            }
        }

        mag.ui.loading.Progress_Refresh();

        _init.step++;
        mag.init.step++;
    }

    ///////////
    // Grid. //
    ///////////
    
    public void Enable()
    {
        Active(root, true);
        
        Set_Refresh_Scale();
    }
    
    /// <summary>
    /// Thickness grows with the default camera's orthographic size: 0.1 at size 1, and 0.1 × (1 + 2
    /// × 0.75) = 0.25 at size 3. Only the Y scale changes, which is the thickness axis for both
    /// sets of lines, since the vertical ones are rotated.
    /// </summary>
    public void Set_Refresh_Scale()
    {
        float scale = __sprite.scale.standard * (1F + (mag.camera.cameras[mag.camera._id._default].orthographicSize - 1F) * __sprite.scale.offset_Rate);
        
        for (int j = 0; j < horizontal_Objs.Count; j++)
        {
            ScaleSetY(horizontal_Objs[j], scale);
        }
        
        for (int j = 0; j < vertical_Objs.Count; j++)
        {
            ScaleSetY(vertical_Objs[j], scale);
        }
    }
}
