using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Light glows of tiles (mag.tile_Sprite.effect). The drawing handlers mark a lit tile through
/// Tiles.effect; a full redraw gathers the marked tiles in view with Check, and Set places one
/// pooled Tile__Effect glow on each, sized by the tile's light level.
/// </summary>
public class Tile_Sprite__Effect : MyBehaviour
{
    // Others
    public Manager mag;
    public Tile_Sprite__Manager ts;

    public GameObject root;
    public GameObject prefab;
    [System.NonSerialized] public List<Tile__Effect> effects = new List<Tile__Effect>();

    public _Light _light = new _Light();

    /// <summary>
    /// Lit tiles in view, gathered by Check since the last Clear.
    /// </summary>
    public List<Light> lights = new List<Light>();

    [System.Serializable]
    public class _Light
    {
        public _Color _color = new _Color();
        public readonly string sprite_Name = "Effect_Light";
        /// <summary>
        /// Glow diameter in tiles for light small, middle and large.
        /// </summary>
        public readonly int[] sizes = { 3, 5, 7 };

        [System.Serializable]
        public class _Color
        {
            public Color white = new Color(1f, 1f, 1f, 0.5f);
        }
    }

    [System.Serializable]
    public class Light
    {
        public int x, y;
        public int id;
    }

    public void Init()
    {
        lights.Clear();
        Active(root, true);
    }

    public void Clear()
    {
        lights.Clear();
    }

    /// <summary>
    /// Called for each drawn tile; keeps it when its handler lit it.
    /// </summary>
    public void Check(Tile__Manager.Tiles[,,] Tiles, int Id, int X, int Y)
    {
        int depth = _Tile.tiles[Id].depth;

        if (Tiles[X, Y, depth].effect)
        {
            lights.Add(new Light());
            int n = lights.Count - 1;
            Set(ref lights[n].x, X);
            Set(ref lights[n].y, Y);
            Set(ref lights[n].id, Id);
        }
    }

    /// <summary>
    /// After a full redraw: one glow on each lit tile, centred on its footprint; the rest of the
    /// pool is hidden.
    /// </summary>
    public void Set()
    {
        for (int n = 0; n < lights.Count; n++)
        {
            if (effects.Count <= n)
            {
                GameObject obj = null;
                ObjInstantiate(ref obj, prefab, root, "Light");
                effects.Add(obj.GetComponent<Tile__Effect>());
            }

            int id = lights[n].id;
            int I = 0, J = 0;
            mag.converter.Position__Tile_World__To__Tile_Display(ref I, ref J, lights[n].x, lights[n].y);

            int level = System.Math.Max(_Tile.light.small, System.Math.Min(_Tile.tiles[id].light_Level - 1, _Tile.light.large));
            int size = MyExtension.TPS(_light.sizes[level]);

            Tile__Effect effect = effects[n];
            Active(effect.obj, true);
            PosSet(effect.obj,
                MyExtension.TPS(I + _Tile.tiles[id].size.width * 0.5f),
                MyExtension.TPS(J - _Tile.tiles[id].size.height * 0.5f));
            Sprite_Refresh(ref effect.sprite, _light.sprite_Name);
            Sprite_Size(ref effect.sprite, size);
            Sprite_Color(ref effect.sprite, _light._color.white);
        }

        for (int n = lights.Count; n < effects.Count; n++)
        {
            Active(effects[n].obj, false);
        }
    }

    /// <summary>
    /// Lights glow at night and below the horizon, when the light setting is on.
    /// </summary>
    public bool Term_Light_Tile_Effect(int Y)
    {
        return Global.setting.graphic.is_Light && (mag.bg.period.Term__Night() || mag.tile.Under_Horizon(Y));
    }
}
