/*
 * Holds the manager references used by every method of this partial class and sets up the raindrop
 * effect. Raindrop writes its constants straight into one slot of eff: position (0, 1), offset
 * kind 1, sprite name, a 5×2 size, front depth, three steps at 0.05 seconds and half alpha.
 */
using UnityEngine;

public partial class Effect__Type__Other : MyBehaviour
{
    #region Value
    // Main_Manager
    public Manager mag;


    // Effect_Manager
    public Effect__Manager eff;
    #endregion




    #region Other
    // レインドロップ
    public class _Raindrop
    {
        // 初期位置
        public readonly Vector2 position = new Vector2(0f, 1f);


        // オフセットの種類
        public readonly int offset = 1;


        // スプライト
        public readonly string sprite_Name = "Effect_Raindrop";
        public Sprite sprite = new Sprite();
        public class Sprite
        {
            // サイズ
            public readonly Vector2 size = new Vector2(5f, 2f);


            // 移動コマ数
            public readonly int step_Max = 3;


            // 秒
            public readonly float interval = 0.05f;


            // 透過度
            public readonly float alpha = 0.5f;
        }
    }
    public _Raindrop _raindrop = new _Raindrop();
    #endregion




    // レインドロップ
    public void Raindrop(int Id)
    {
        PosSet(    eff.effects[Id].obj, _raindrop.position);
             // The offset is set directly here, whereas Sharp calls Set__Offset__Position.
             Set(ref eff.effects[Id].offset, _raindrop.offset);


        eff.Set__Sprite_Name( Id, _raindrop.sprite_Name);
        eff.Set__Sprite_Size( Id, _raindrop.sprite.size);
        eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);

        Set(ref eff.effects[Id]._sprite.step_Max, _raindrop.sprite.step_Max);
        Set(ref eff.effects[Id]._sprite.time,     _raindrop.sprite.interval);
        Set(ref eff.effects[Id]._sprite.alpha,    _raindrop.sprite.alpha);
    }
}
