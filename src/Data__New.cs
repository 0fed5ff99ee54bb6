using System;
using UnityEngine;

/// <summary>
/// Makes a new world in the auto-save directory on the loading step data_New. The Common___ files
/// come first; then the land is generated a batch of columns per frame and written through the
/// Data__Write queue: flat up to the horizon for the plane terrain, hills with slopes, pools and
/// plants for the nature terrain. The world is then read back on data_Load like a saved one.
/// </summary>
public class Data__New : MyBehaviour
{
    public Manager mag;

    public _Step     _step     = new _Step();
    public _Progress _progress = new _Progress();
    public _Land     _land     = new _Land();

    [NonSerialized] public int column;

    int[] heights;
    int   plant_End;

    public class _Step
    {
        public int common;
        public int land;
        public int end;
    }

    public class _Progress
    {
        /// <summary>
        /// Loading count per generated nature column; Data__Manager adds width times these to
        /// progress_Max.
        /// </summary>
        public readonly int common  = 27;
        public readonly int volcano = 18;
    }

    public class _Land
    {
        public int land;
        public int slope_Left;
        public int slope_Right;
        public int pool;
        public int grass;
        public int[] trees;

        /// <summary>
        /// Height of the first hill wave as a share of the world height; wave k is 1/k of it.
        /// </summary>
        public readonly float amplitude_Rate = 0.05f;
        public readonly int   wave_Number    = 3;

        /// <summary>
        /// One column in tree_Chance grows a tree where it fits, one in grass_Chance of the rest
        /// grass.
        /// </summary>
        public readonly int tree_Chance  = 8;
        public readonly int grass_Chance = 3;
    }

    public void Init()
    {
        int order = -1;

        Order(ref order, ref _step.common);
        Order(ref order, ref _step.land);
        Order(ref order, ref _step.end);
    }

    //=== [ Term ] ===

    public bool Term__Geology__Common()
    {
        return Global.world.geology != mag.ui.menu.world._new._geology.id.volcano;
    }

    public bool Term__Geology__Volcano()
    {
        return Global.world.geology == mag.ui.menu.world._new._geology.id.volcano;
    }

    bool Term__Terrain__Nature()
    {
        return Global.world.terrain == mag.ui.menu.world._new._terrain.id.nature;
    }

    //=== [ Update ] ===

    /// <summary>
    /// Called every frame while mag.init.step is _step.data_New. mag.data.step was zeroed by
    /// Data__Manager.Init__Chart__Set.
    /// </summary>
    public void _Update()
    {
        if     (mag.data.step == _step.common) { Common(); }
        else if(mag.data.step == _step.land  ) { Land();   }
        else if(mag.data.step == _step.end   ) { End();    }
    }

    void Common()
    {
        Set(ref mag.data._key.id.temp, mag.data._key.id.auto_Save);

        Set(ref mag.data.temp_World_Size.width , mag.tile.world_Size.width);
        Set(ref mag.data.temp_World_Size.height, mag.tile.world_Size.height);

        int id = mag.data._key.id.temp;

        // A world still in the directory (one the start chose not to load) is removed first, so
        // that none of its Area___ or State___ files mixes with the new land.
        Directory_Delete(mag.data.Directory__New(id));
        Directory_Create(mag.data.Directory__New(id));

        mag.data.File__Save__World_Size(mag.data.temp_World_Size.width, mag.data.temp_World_Size.height, mag.data.File__Path__World_Size(id));
        mag.data.File__Save__Block_Slot__New(mag.data.File__Path__Block_Slot(id));
        mag.data.File__Save__Dressing__New  (mag.data.File__Path__Dressing  (id));
        mag.data.File__Save__Int__New       (mag.data.File__Path__Background(id));
        mag.data.File__Save__Int__New       (mag.data.File__Path__Period    (id));
        mag.data.File__Save__Int__New       (mag.data.File__Path__Weather   (id));

        Land__Id__Set();

        heights = new int[mag.data.temp_World_Size.width];
        if(Term__Terrain__Nature()) { Heights__Nature(); }
        else
        {
            for(int x = 0; x < heights.Length; x++) { Set(ref heights[x], mag.tile.world_Size.horizon); }
        }

        Zero(ref column);
        Zero(ref plant_End);

        Set(ref mag.data.step, _step.land);
    }

    void Land()
    {
        for(int i = 0; i < mag.data._progress.per_Frame.generate_Land_Standard && column < heights.Length; i++)
        {
            Column(column);
            column++;
        }

        mag.data.write._Update();

        if(Term__Terrain__Nature()) { mag.ui.loading.Progress_Refresh(); }

        if(column >= heights.Length) { Set(ref mag.data.step, _step.end); }
    }

    void End()
    {
        // The player starts in the middle of the world, on the ground.
        int x = heights.Length / 2;
        mag.data.File__Save__Player_Position(x, heights[x], mag.data.File__Path__Player_Position(mag.data._key.id.temp));

        heights = null;

        Zero(ref mag.data.step);
        Set (ref mag.init.step, mag.init._step.data_Load);
    }

    //=== [ Land ] ===

    void Land__Id__Set()
    {
        var geology = mag.ui.menu.world._new._geology.id;

        var slope = _Tile.id.nature.element.land.slope.grass.light;
        Set(ref _land.land, _Tile.id.nature.element.land.plane.grass.light);

        if(Global.world.geology == geology.grass.dark)
        {
            Set(ref _land.land, _Tile.id.nature.element.land.plane.grass.dark);
            slope = _Tile.id.nature.element.land.slope.grass.dark;
        }
        else if(Global.world.geology == geology.stone)
        {
            Set(ref _land.land, _Tile.id.nature.element.land.plane.stone);
            slope = _Tile.id.nature.element.land.slope.stone;
        }
        else if(Global.world.geology == geology.desert)
        {
            Set(ref _land.land, _Tile.id.nature.element.land.plane.desert);
            slope = _Tile.id.nature.element.land.slope.desert;
        }
        else if(Global.world.geology == geology.snow)
        {
            Set(ref _land.land, _Tile.id.nature.element.land.plane.snow);
            slope = _Tile.id.nature.element.land.slope.snow;
        }
        else if(Global.world.geology == geology.volcano)
        {
            Set(ref _land.land, _Tile.id.nature.element.land.plane.volcano);
            slope = _Tile.id.nature.element.land.slope.volcano;
        }

        Set(ref _land.slope_Left , slope.slope_Left);
        Set(ref _land.slope_Right, slope.slope_Right);

        if(Term__Geology__Volcano()) { Set(ref _land.pool, _Tile.id.nature.element.lava); }
        else                         { Set(ref _land.pool, _Tile.id.nature.element.water.blue_A); }

        Set(ref _land.grass, _Tile.id.nature.element.grass.green_A);

        _land.trees = new int[] { _Tile.id.nature.element.tree.green_A, _Tile.id.nature.element.tree.green_B };
    }

    /// <summary>
    /// Hills as a sum of waves that each repeat a whole number of times across the width, so the
    /// land meets itself where the world wraps. Neighbouring columns then differ by one at most,
    /// so that every rise can take a slope.
    /// </summary>
    void Heights__Nature()
    {
        int width  = heights.Length;
        int height = mag.tile.world_Size.height;

        float amplitude = height * _land.amplitude_Rate;

        int[] shifts = new int[_land.wave_Number];
        for(int k = 0; k < shifts.Length; k++) { Set(ref shifts[k], UnityEngine.Random.Range(0, width)); }

        for(int x = 0; x < width; x++)
        {
            float h = mag.tile.world_Size.horizon;
            for(int k = 0; k < shifts.Length; k++)
            {
                h += amplitude / (k + 1) * Mathf.Sin(2 * (float)Math.PI * (k + 1) * (x + shifts[k]) / width);
            }
            Set(ref heights[x], Mathf.RoundToInt(Mathf.Clamp(h, 1, height - 2)));
        }

        bool is_Change = true;
        while(is_Change)
        {
            False(ref is_Change);
            for(int x = 0; x < width; x++)
            {
                int next = (x + 1) % width;
                if     (heights[next] > heights[x] + 1) { Set(ref heights[next], heights[x] + 1);    True(ref is_Change); }
                else if(heights[x] > heights[next] + 1) { Set(ref heights[x]   , heights[next] + 1); True(ref is_Change); }
            }
        }
    }

    void Column(int X)
    {
        for(int y = 0; y < heights[X]; y++)
        {
            mag.data.write.Tile__Add(_land.land, X, y);
        }

        if(Term__Terrain__Nature())
        {
            Column__Surface(X);

            if(Term__Geology__Volcano()) { mag.ui.loading.progress += _progress.volcano; }
            else                         { mag.ui.loading.progress += _progress.common;  }

            // Capped at its maximum, as the grid does.
            if(mag.ui.loading.progress > mag.ui.loading.progress_Max) { Set(ref mag.ui.loading.progress, mag.ui.loading.progress_Max); }
        }
    }

    /// <summary>
    /// The cell on top of the column: a pool in a dip, a slope beside a higher neighbour (the
    /// left slope climbs to the right), otherwise a plant on common ground.
    /// </summary>
    void Column__Surface(int X)
    {
        int h     = heights[X];
        int left  = heights[(X - 1 + heights.Length) % heights.Length];
        int right = heights[(X + 1) % heights.Length];

        if     (left > h && right > h) { mag.data.write.Tile__Add(_land.pool       , X, h); }
        else if(right > h)             { mag.data.write.Tile__Add(_land.slope_Left , X, h); }
        else if(left > h)              { mag.data.write.Tile__Add(_land.slope_Right, X, h); }
        else if(Term__Geology__Common()) { Plant(X); }
    }

    void Plant(int X)
    {
        // Columns under a tree already placed stay free.
        if(X < plant_End) { return; }

        if(UnityEngine.Random.Range(0, _land.tree_Chance) == 0)
        {
            int id = _land.trees[UnityEngine.Random.Range(0, _land.trees.Length)];
            int w  = _Tile.tiles[id].size.width;
            int h  = _Tile.tiles[id].size.height;

            // The origin is the tree's top-left cell; its footprint runs right and down to the
            // ground.
            if(Term__Plant__Flat(X, w) && heights[X] + h - 1 < mag.tile.world_Size.height)
            {
                mag.data.write.Tile__Add(id, X, heights[X] + h - 1);
                Set(ref plant_End, X + w);
                return;
            }
        }

        if(UnityEngine.Random.Range(0, _land.grass_Chance) == 0)
        {
            mag.data.write.Tile__Add(_land.grass, X, heights[X]);
        }
    }

    /// <summary>
    /// True when the W columns from X stand at one height, within the world's last column, with no
    /// higher column beside them (so none of them takes a slope or a pool).
    /// </summary>
    bool Term__Plant__Flat(int X, int W)
    {
        if(X + W > heights.Length) { return false; }

        for(int i = -1; i <= W; i++)
        {
            int x = (X + i + heights.Length) % heights.Length;

            if(i >= 0 && i < W && heights[x] != heights[X]) { return false; }
            if(heights[x] > heights[X])                     { return false; }
        }
        return true;
    }
}
