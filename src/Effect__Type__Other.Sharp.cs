/*
 * Configures and animates the sharp effect on one slot of eff. Sharp fills the slot's offset
 * position, sprite name, size, front depth, frame count and first frame time from the read-only
 * _sharp constants. Sharp__Update is then run for that slot. Each time Term_Timer_Step returns
 * true, it checks the step, and it ends the slot once the step passes step_Max.
 */
using UnityEngine;

public partial class Effect__Type__Other : MyBehaviour
{
    #region Other
    // シャープ
    public class _Sharp
    {
        // スプライト
        public readonly string sprite_Name = "Effect_Sharp";
        public Sprite sprite = new Sprite();
        public class Sprite
        {
            // サイズ
            public readonly int size = 3;


            // 步数
            public readonly int step_Max = 2;
             public Interval interval = new Interval();
            public class Interval
            {
                // 00_1
                public readonly float _1 = 0.1f;

                // 00_2
                public readonly float _2 = 0.05f;
            }
        }
    }
    public _Sharp _sharp = new _Sharp();
    #endregion




    // シャープ
    public void Sharp(int Id)
    {
        eff.Set__Offset__Position(Id);
        eff.Set__Sprite_Name( Id, _sharp.sprite_Name);
        eff.Set__Sprite_Size( Id, _sharp.sprite.size);
        eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);

        // Sharp__Update compares against this step_Max and times frames with this time, so both
        // must be set here first.
        Set(ref eff.effects[Id]._sprite.step_Max, _sharp.sprite.step_Max);
        Set(ref eff.effects[Id]._sprite.time,     _sharp.sprite.interval._1);
    }


    // シャープ
    public void Sharp__Update(int Id)
    {
        if (Term_Timer_Step(ref eff.effects[Id]._sprite.step,ref eff.effects[Id]._sprite.timer, eff.effects[Id]._sprite.time, true))
        {
            // From step 2 on, frames switch from the 0.1 interval to the shorter 0.05 one.
            if (eff.effects[Id]._sprite.step == 2)
            {
                Set(ref eff.effects[Id]._sprite.time, _sharp.sprite.interval._2);
            }


            // With step_Max 2, the effect ends when the step reaches 3.
            if (eff.effects[Id]._sprite.step > eff.effects[Id]._sprite.step_Max)
                eff.End(Id);
        }
    }
}
