using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Explosions of explosive tiles (mag.tile.explode). An explosive that is set off goes off a moment
/// later: it is removed, breakable tiles within the radius of its step break, the camera shakes,
/// the player is thrown, and explosives in range go off one step larger (superposition), up to the
/// last step.
/// </summary>
public class Tile__Explode : MyBehaviour
{
    // Others
    public Manager mag;

    /// <summary>
    /// Radius in tiles of each step.
    /// </summary>
    public Superposition[] superpositions;
    public _Superposition _superposition = new _Superposition();

    public List<Explosion> explosions = new List<Explosion>();

    [System.Serializable]
    public class Superposition
    {
        public int radius;
    }

    [System.Serializable]
    public class _Superposition
    {
        public Step step = new Step();

        [System.Serializable]
        public class Step
        {
            public readonly int number = 4;
        }
    }

    [System.Serializable]
    public class Explosion
    {
        public Vector2 position;
        public int step;
        public float timer;
    }

    /// <summary>
    /// Time from being set off to going off.
    /// </summary>
    readonly float time = 0.15f;

    public void Init()
    {
        superpositions = new Superposition[_superposition.step.number];
        for (int i = 0; i < superpositions.Length; i++)
        {
            superpositions[i] = new Superposition();
            Set(ref superpositions[i].radius, i + 1);
        }

        explosions.Clear();
    }

    public void _Update()
    {
        for (int i = explosions.Count - 1; i >= 0; i--)
        {
            if (i >= explosions.Count) { continue; }

            if (Term_Timer(ref explosions[i].timer, time, false))
            {
                Explosion explosion = explosions[i];
                explosions.RemoveAt(i);
                Explode(explosion.position, explosion.step);
            }
        }
    }

    /// <summary>
    /// Sets off the explosive whose origin is Position (tile coordinates).
    /// </summary>
    public void Add(Vector2 Position)
    {
        Add_(Position, 0);
    }

    void Add_(Vector2 Position, int Step)
    {
        for (int i = 0; i < explosions.Count; i++)
        {
            if (explosions[i].position == Position) { return; }
        }

        explosions.Add(new Explosion());
        int n = explosions.Count - 1;
        Set(ref explosions[n].position, Position);
        Set(ref explosions[n].step, System.Math.Min(Step, _superposition.step.number - 1));
    }

    void Explode(Vector2 Position, int Step)
    {
        int depth_Explode = Depth_Explode(Position);
        if (depth_Explode < 0) { return; }

        // The explosive itself goes first, so it is not set off again by its own blast.
        mag.tile.change.Change_Check_Remove(Position, depth_Explode, mag.tile.change._remove.effect_Type._break);

        Vector2 position_World = MyExtension.TPS(Position) + new Vector2(MyExtension.TPS(0.5f), MyExtension.TPS(-0.5f));
        if (mag.camera.Term__Display(position_World, display_Offset_Standard))
        {
            mag.effect.Set__Type(mag.effect._id.tile.explode, position_World, Step < 2 ? mag.effect._tile._explode.type.small : mag.effect._tile._explode.type.large, 0);
            mag.sound.Play(_Sound._id.se.tile_Break, position_World);
        }

        // A guest asks the host to break the range; the host breaks it and tells everyone.
        if (mag.multi.Term_Multiplay_Mode() && mag.multi.Term_Client_Mode())
        {
            mag.multi.passage.Explosion_Range(Position, Step);
        }
        else
        {
            Range(Position, Step);
        }

        Camera_Shake(Position);
        mag.multi.passage.Explosion_Camera_Shake(Position);

        mag.player._state.standard.air.Tumble__Explode(Position, Step);
        mag.multi.passage.Explosion_Player(Position, Step);
    }

    int Depth_Explode(Vector2 Position)
    {
        for (int d = 0; d < _Tile.depth.number; d++)
        {
            if (mag.tile.term.Interact__Explode(mag.tile.Origin_Id(Position, d)))
            {
                return d;
            }
        }
        return -1;
    }

    /// <summary>
    /// Breaks the breakable tiles within the step's radius and sets off the explosives there.
    /// </summary>
    void Range(Vector2 Position, int Step)
    {
        int radius = superpositions[Step].radius;
        int x0 = (int)Position.x;
        int y0 = (int)Position.y;

        for (int x = x0 - radius; x <= x0 + radius; x++)
        {
            for (int y = y0 - radius; y <= y0 + radius; y++)
            {
                if (!mag.tile.Inside_World_Y(y)) { continue; }
                if (Vector2.Distance(new Vector2(x, y), Position) > radius) { continue; }

                for (int d = 0; d < _Tile.depth.number; d++)
                {
                    Tile__Manager.Tile_Origin origin = mag.tile.Origin(x, y, d);
                    if (origin.id == _Tile.id.empty) { continue; }

                    if (mag.tile.term.Interact__Explode(origin.id))
                    {
                        Add_(origin.position, Step + 1);
                    }
                    else if (_Tile.tiles[origin.id]._break.is_Break)
                    {
                        mag.tile.change.Change_Check_Remove(origin.position, d, mag.tile.change._remove.effect_Type._break);
                    }
                }
            }
        }
    }

    void Camera_Shake(Vector2 Position)
    {
        if (mag.camera.Term__Display(MyExtension.TPS(Position), display_Offset_Standard))
        {
            mag.camera.Shake(mag.camera._shake.common.number, mag.camera._shake.common.position_Offset);
        }
    }

    // ------------------------------------------------------------------ Network

    /// <summary>
    /// The host breaks the range a guest's explosion asked for.
    /// </summary>
    public void Receive_Range_(Vector2 Position, int Step)
    {
        Range(Position, System.Math.Max(0, System.Math.Min(Step, _superposition.step.number - 1)));
    }

    public void Receive_Camera_Shake_(Vector2 Position)
    {
        Camera_Shake(Position);
    }
}
