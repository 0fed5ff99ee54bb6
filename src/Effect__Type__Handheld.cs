/*
 * Runs the per-slot behaviour of effects tied to held items: sneeze, broom sweep and star,
 * watering, whistle, hit spark, gun shoot and bubble. Each public routine gets an index into
 * eff.effects and does one of four jobs for that slot: filling it at spawn, advancing it each
 * frame (the __Update methods), redrawing its sprite (the __Refresh methods), or moving it into a
 * later phase (Watering__End, Bubble__Pop). Tuning values live in the nested classes as readonly
 * fields. The type and step codes are plain ints that Init fills in, so Init has to run before any
 * broom star, gun shoot or bubble routine compares against them. Every update that finishes calls
 * eff.End and returns at once, so nothing more is written to that slot in the same call.
 */
using UnityEngine;

public class Effect__Type__Handheld : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Owner of the shared effects array. Every routine below reads and writes eff.effects[Id] and
    /// hands common setup to its Set__ helpers.
    /// </summary>
    public Effect__Manager eff;
    /// <summary>
    /// One instance of each tuning holder is created with the component. Their readonly values
    /// never change; only the type and step code ints inside them are written later, by Init.
    /// </summary>
    public _Sneeze _sneeze = new _Sneeze();
    public _Broom__Sweep _broom__Sweep = new _Broom__Sweep();
    public _Broom__Star _broom__Star = new _Broom__Star();
    public _Watering _watering = new _Watering();
    public _Whistle _whistle = new _Whistle();
    public _Hit_Spark _hit_Spark = new _Hit_Spark();
    public _Gun_Shoot _gun_Shoot = new _Gun_Shoot();
    public _Bubble _bubble = new _Bubble();
    public Effect__Type__Handheld()
    {
    }

    //Init
    public void Init()
    {
        // Assigns the type and step codes that later comparisons depend on. Until this runs, every
        // code field is 0, so small and large broom stars would compare equal and the small branch
        // would always win.
        Broom__Star__Init();
        Bubble__Init();
        Gun_Shoot__Init();
    }

    //Sneeze__Side
    public void Sneeze__Side(int Id)
    {
        // The configured x offset is mirrored by the effect's direction: with direction -1, the
        // 1.5 becomes -1.5, while y stays 0.
        MyBehaviour.PosSet(eff.effects[Id].obj, new Vector2(_sneeze.side.position.x * eff.effects[Id].direction, _sneeze.side.position.y));
        // Takes the manager's shared offset, whereas the watering and gun shoot effects use their
        // own offset of 1.
        MyBehaviour.Set(ref eff.effects[Id].offset, eff._common.offset);
        eff.Set__Direction(Id);
        eff.Set__Sprite_Name(Id, _sneeze.side.sprite_Name);
        eff.Set__Sprite_Size(Id, _sneeze.side.sprite.size);
        eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        // No frame animation is set up: the frame counter is reset to 0 and no interval or
        // step_Max is given. The effect's life is the 0.1 passed to Set__Time.
        MyBehaviour.Zero(ref eff.effects[Id]._sprite.step);
        eff.Set__Time(Id, _sneeze.time);
    }

    //Sneeze__Front
    public void Sneeze__Front(int Id)
    {
        // The front position is zero, so mirroring by direction changes nothing here. No
        // Set__Direction call follows, unlike the side variant.
        MyBehaviour.PosSet(eff.effects[Id].obj, new Vector2(_sneeze.front.position.x * eff.effects[Id].direction, _sneeze.front.position.y));
        MyBehaviour.Set(ref eff.effects[Id].offset, eff._common.offset);
        eff.Set__Sprite_Name(Id, _sneeze.front.sprite_Name);
        eff.Set__Sprite_Size(Id, _sneeze.front.sprite.size);
        eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        MyBehaviour.Zero(ref eff.effects[Id]._sprite.step);
        eff.Set__Time(Id, _sneeze.time);
    }


    //Broom__Sweep
    public void Broom__Sweep(int Id)
    {
        // Position comes from the manager's offset helper rather than a fixed local point, and the
        // update then moves it.
        eff.Set__Offset__Position(Id);
        eff.Set__Direction(Id);
        eff.Set__Sprite_Name(Id, _broom__Sweep.sprite_Name);
        eff.Set__Sprite_Size(Id, _broom__Sweep.sprite.size);
        eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        // Frame limit 4 and interval 0.1 feed the step timer in Broom__Sweep__Update. Speed 5 is
        // stored unsigned in x only, and the update applies the direction sign.
        MyBehaviour.Set(ref eff.effects[Id]._sprite.step_Max, _broom__Sweep.sprite.step_Max);
        MyBehaviour.Set(ref eff.effects[Id]._sprite.time, _broom__Sweep.sprite.interval);
        MyBehaviour.Set(ref eff.effects[Id].speed.x, _broom__Sweep.speed);
    }


    //Broom__Sweep__Update
    public void Broom__Sweep__Update(int Id)
    {
        // Moves horizontally on every call. Multiplying the unsigned TiMe-scaled speed by
        // direction makes the sweep travel the way the effect faces.
        MyBehaviour.PosAddX(ref eff.effects[Id].position, MyExtension.TiMe(eff.effects[Id].speed.x) * eff.effects[Id].direction);

        // Frames advance while the counter is at most step_Max, one step each time the 0.1
        // interval passes.
        if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max)
        {
            MyBehaviour.Term_Timer_Step(ref eff.effects[Id]._sprite.step, ref eff.effects[Id]._sprite.timer, eff.effects[Id]._sprite.time, true);
        }

        // Fading starts once the last frame is reached. When step equals step_Max, both blocks run
        // in the same call, so the final step tick and the first fade happen together.
        if (eff.effects[Id]._sprite.step >= eff.effects[Id]._sprite.step_Max)
        {
            // When the alpha helper reports the fade done, the slot is released and the method
            // returns, so no later line touches the ended slot.
            if (MyBehaviour.Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha, MyExtension.TiMe(_broom__Sweep.sprite.alpha_Speed)))
            {
                eff.End(Id);
                return;
            }
        }
    }

    //Broom__Sweep__Refresh
    public void Broom__Sweep__Refresh(int Id)
    {
        // The frame is only redrawn while the counter is in range. Once it passes step_Max, the
        // last drawn frame stays while alpha falls.
        if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max)
        {
            MyBehaviour.Sprite_Refresh(ref eff.effects[Id].sprite, eff.effects[Id].sprite_Name, eff.effects[Id]._sprite.step);
        }
        // Alpha is pushed on every call, so the fade from the update stays visible after frames
        // stop changing.
        MyBehaviour.Sprite_Alpha(ref eff.effects[Id].sprite, eff.effects[Id]._sprite.alpha);
    }


    //Broom__Star__Init
    private void Broom__Star__Init()
    {
        // The counter starts at -1 and is passed by reference through each Order call, so the
        // listed order decides which code small and large receive. Broom__Star__Update and
        // Broom__Star__Refresh both branch on these values.
        int a = -1;

        MyBehaviour.Order(ref a, ref _broom__Star.type.small);
        MyBehaviour.Order(ref a, ref _broom__Star.type.large);
    }

    //Broom__Star
    public void Broom__Star(int Id)
    {
        eff.Set__Offset__Position(Id);
        // Each star gets its own random rotation between 0 and 360 degrees.
        MyBehaviour.AngleSet(eff.effects[Id].obj, Random.Range(0f, 360f));
        eff.Set__Sprite_Name(Id, _broom__Star.sprite_Name);
        eff.Set__Sprite_Size(Id, _broom__Star.sprite.size);
        eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        MyBehaviour.Set(ref eff.effects[Id]._sprite.step_Max, _broom__Star.sprite.step_Max);
        MyBehaviour.Set(ref eff.effects[Id]._sprite.time, _broom__Star.sprite.interval);
        // Small stars are drawn here once, at their current frame, and never animate, because
        // Broom__Star__Refresh redraws frames for large stars only.
        if (eff.effects[Id].type == _broom__Star.type.small)
        {
            MyBehaviour.Sprite_Refresh(ref eff.effects[Id].sprite, eff.effects[Id].sprite_Name, eff.effects[Id]._sprite.step);
        }
        // The colour is whatever the slot's _sprite.color already holds; this routine does not
        // choose one.
        MyBehaviour.Sprite_Color(ref eff.effects[Id].sprite, eff.effects[Id]._sprite.color);
    }


    //Broom__Star__Update
    public void Broom__Star__Update(int Id)
    {
        // Small stars only fade, using TiMe(0.5), and end when the alpha helper reports done.
        if (eff.effects[Id].type == _broom__Star.type.small)
        {
            if (MyBehaviour.Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha, MyExtension.TiMe(_broom__Star.sprite.alpha_Speed)))
            {
                eff.End(Id);
                return;
            }
        }
        else if (eff.effects[Id].type == _broom__Star.type.large)
        {
            // Large stars play their frames first. Because of the else, fading only begins once
            // the counter has gone past step_Max, so unlike the sweep no single call both steps
            // and fades.
            if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max)
            {
                MyBehaviour.Term_Timer_Step(ref eff.effects[Id]._sprite.step, ref eff.effects[Id]._sprite.timer, eff.effects[Id]._sprite.time, true);
            }
            else
            {
                if (MyBehaviour.Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha, MyExtension.TiMe(_broom__Star.sprite.alpha_Speed)))
                {
                    eff.End(Id);
                    return;
                }
            }
        }
    }

    //Broom__Star__Refresh
    public void Broom__Star__Refresh(int Id)
    {
        // Only large stars have their frames redrawn here. Small stars keep the frame drawn at
        // spawn, but both kinds get the alpha update below.
        if (eff.effects[Id].type == _broom__Star.type.large)
        {
            if (eff.effects[Id]._sprite.step <= eff.effects[Id]._sprite.step_Max)
            {
                // Maps the frame counter to a sprite index: counters 0, 1, 2 and 3 show indices 1,
                // 1, 2 and 1. Any counter other than 1, 2 or 3 keeps the default 1.
                int a = 1;
                if (eff.effects[Id]._sprite.step == 1 || eff.effects[Id]._sprite.step == 3) { MyBehaviour.Set(ref a, 1); }
                else if (eff.effects[Id]._sprite.step == 2) { MyBehaviour.Set(ref a, eff.effects[Id]._sprite.step); }
                MyBehaviour.Sprite_Refresh(ref eff.effects[Id].sprite, eff.effects[Id].sprite_Name, a);
            }
        }
        MyBehaviour.Sprite_Alpha(ref eff.effects[Id].sprite, eff.effects[Id]._sprite.alpha);
    }


    //Watering
    public void Watering(int Id)
    {
        // Mirrors the 8.5 x offset by direction, so a left-facing effect sits at -8.5, while y
        // stays -2.5.
        float Position_X = _watering.position.x * eff.effects[Id].direction;
        MyBehaviour.PosSet(eff.effects[Id].obj, new Vector2(Position_X, _watering.position.y));
        // Assigned directly rather than through MyBehaviour.Set, using the watering's own offset
        // of 1 instead of the manager's common one.
        eff.effects[Id].offset = _watering.offset;
        eff.Set__Direction(Id);
        eff.Set__Sprite_Name(Id, _watering.sprite_Name);
        eff.Set__Sprite_Size(Id, _watering.sprite.size);
        eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        MyBehaviour.Set(ref eff.effects[Id]._sprite.step_Max, _watering.sprite.step_Max);
        MyBehaviour.Set(ref eff.effects[Id]._sprite.time, _watering.sprite.interval);
        // Starts partly transparent at 0.75. Watering__Update scales its fade amount by this same
        // constant.
        MyBehaviour.Set(ref eff.effects[Id]._sprite.alpha, _watering.sprite.alpha);
    }

    //Watering__Update
    public void Watering__Update(int Id)
    {
        // Frames loop between 1 and step_Max 3 every 0.05 for as long as the slot lives. The
        // effect step, not the frame counter, decides when it ends.
        MyBehaviour.Term_Timer_Step_Loop(ref eff.effects[Id]._sprite.step, 1, eff.effects[Id]._sprite.step_Max, ref eff.effects[Id]._sprite.timer, eff.effects[Id]._sprite.time, true);
        // Step stays 0 until Watering__End sets it to 1. From then on the loop keeps playing while
        // alpha falls.
        if (eff.effects[Id].step == 1)
        {
            // The amount per call is the start alpha 0.75 times TiMe(4). It is computed from the
            // constant, not from the current alpha, so the fade rate stays fixed throughout.
            if (MyBehaviour.Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha, _watering.sprite.alpha * MyExtension.TiMe(_watering.alpha_Speed)))
            {
                eff.End(Id);
                return;
            }
        }
    }

    //Watering__End
    public void Watering__End(int Id)
    {
        // Only marks the watering as stopping. The slot is released later in Watering__Update once
        // alpha runs out, so the slot has to keep receiving updates after this call.
        MyBehaviour.One(ref eff.effects[Id].step);
    }


    //Whistle__Side
    public void Whistle__Side(int Id)
    {
        // Whistle effects have no frame animation: position comes from the manager helper, the
        // frame counter is zeroed and life is 0.05. Only this side variant takes the facing
        // direction.
        eff.Set__Offset__Position(Id);
        eff.Set__Direction(Id);
        eff.Set__Sprite_Name(Id, _whistle.side.sprite_Name);
        eff.Set__Sprite_Size(Id, _whistle.side.sprite.size);
        eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite_Step__Zero(Id);
        eff.Set__Time(Id, _whistle.time);
    }

    //Whistle__Front
    public void Whistle__Front(int Id)
    {
        // Same setup as the side variant, but with the front sprite and no Set__Direction. Both
        // variants share _whistle.time.
        eff.Set__Offset__Position(Id);
        eff.Set__Sprite_Name(Id, _whistle.front.sprite_Name);
        eff.Set__Sprite_Size(Id, _whistle.front.sprite.size);
        eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite_Step__Zero(Id);
        eff.Set__Time(Id, _whistle.time);
    }


    //Hit_Spark_
    public void Hit_Spark_(Vector2 Position_World, Color _Color)
    {
        // Spawns _hit_Spark.number (10) separate effects at one world point through the manager's
        // Set__Color, using the hit spark id.
        for (int a = 0; a < _hit_Spark.number; a++)
        {
            // Only the r, g and b channels are passed on; the alpha of _Color is not forwarded.
            eff.Set__Color(eff._id.hit.spark, Position_World, _Color.r, _Color.g, _Color.b);
        }
    }
    //Hit_Spark
    public void Hit_Spark(int Id)
    {
        eff.Set__Offset__Position(Id);
        eff.Set__Sprite_Name(Id, _hit_Spark.sprite_Name);
        eff.Set__Sprite_Size(Id, _hit_Spark.sprite.size);
        eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        eff.Set__Sprite_Step__Zero(Id);
        // Scale is drawn once per spark between 0.5 and 1 and applied to the object, not stored in
        // the slot.
        float scale = Random.Range(_hit_Spark.sprite.scale.min, _hit_Spark.sprite.scale.max); MyBehaviour.ScaleSet(eff.effects[Id].obj, scale);
        //Speed
        MyBehaviour.Set(ref eff.effects[Id].speed.x, Random.Range(MyExtension.Opposite(_hit_Spark.speed_Offset), _hit_Spark.speed_Offset));
        // Each axis gets its own draw between Opposite(50) and 50, so the x and y speeds are
        // independent of each other.
        MyBehaviour.Set(ref eff.effects[Id].speed.y, Random.Range(MyExtension.Opposite(_hit_Spark.speed_Offset), _hit_Spark.speed_Offset));
        // This 0.2 life is the hold before fading: Hit_Spark__Update leaves alpha unchanged for
        // this time, then fades it.
        eff.Set__Time(Id, _hit_Spark.time);
    }

    //Hit_Spark__Update
    public void Hit_Spark__Update(int Id)
    {
        // Moves by the TiMe-scaled velocity on both axes in both phases.
        eff.effects[Id].position += MyExtension.TiMe(new Vector2(eff.effects[Id].speed.x, eff.effects[Id].speed.y));
        // Phase 0 only waits for the slot's time to elapse. The step helper then moves step on to
        // 1, which the fade branch below checks for.
        if (eff.effects[Id].step == 0) { MyBehaviour.Term_Timer_Step(ref eff.effects[Id].step, ref eff.effects[Id].timer, eff.effects[Id].time, true); }
        else
        {
            if (eff.effects[Id].step == 1)
            {
                // The decrement is the current alpha times TiMe(8), so it shrinks as the spark
                // fades. If TiMe(8) were 0.08, alpha 1 would drop by 0.08, and the next call, from
                // 0.92, by about 0.074.
                if (MyBehaviour.Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha, eff.effects[Id]._sprite.alpha * MyExtension.TiMe(_hit_Spark.alpha_Speed)))
                {
                    eff.End(Id);
                    return;
                }
            }
        }
    }


    //Gun_Shoot__Init
    private void Gun_Shoot__Init()
    {
        // Seven colour codes are taken from one shared counter starting at -1. Gun_Shoot compares
        // the slot's type against each of them, so this order decides which code means which
        // colour.
        int a = -1;

        MyBehaviour.Order(ref a, ref _gun_Shoot.type.red);
        MyBehaviour.Order(ref a, ref _gun_Shoot.type.yellow);
        MyBehaviour.Order(ref a, ref _gun_Shoot.type.green);
        MyBehaviour.Order(ref a, ref _gun_Shoot.type.blue);
        MyBehaviour.Order(ref a, ref _gun_Shoot.type.purple);
        MyBehaviour.Order(ref a, ref _gun_Shoot.type.pink);
        MyBehaviour.Order(ref a, ref _gun_Shoot.type.white);
    }

    //Gun_Shoot
    public void Gun_Shoot(int Id)
    {
        // The 1.5 x offset is mirrored by direction, so a left-facing shot sits at -1.5.
        float Position_X = _gun_Shoot.position.x * eff.effects[Id].direction;
        MyBehaviour.PosSet(eff.effects[Id].obj, new Vector2(Position_X, _gun_Shoot.position.y));
        MyBehaviour.Set(ref eff.effects[Id].offset, _gun_Shoot.offset);
        eff.Set__Direction(Id);
        eff.Set__Sprite_Name(Id, _gun_Shoot.sprite_Name);
        eff.Set__Sprite_Size(Id, _gun_Shoot.sprite.size);
        eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        // With no frame animation, only the frame counter is reset. The chain below maps each of
        // the seven type codes to one palette entry; a type matching none of them leaves
        // _sprite.color as it was.
        eff.Set__Sprite_Step__Zero(Id);
        //Color
        if (eff.effects[Id].type == _gun_Shoot.type.red)
        {
            MyBehaviour.Set(ref eff.effects[Id]._sprite.color, _Palette._red._2);
        }
        else if (eff.effects[Id].type == _gun_Shoot.type.yellow)
        {
            MyBehaviour.Set(ref eff.effects[Id]._sprite.color, _Palette.yellow);
        }
        else if (eff.effects[Id].type == _gun_Shoot.type.green)
        {
            MyBehaviour.Set(ref eff.effects[Id]._sprite.color, _Palette._green.light);
        }
        else if (eff.effects[Id].type == _gun_Shoot.type.blue)
        {
            MyBehaviour.Set(ref eff.effects[Id]._sprite.color, _Palette._blue.light);
        }
        else if (eff.effects[Id].type == _gun_Shoot.type.purple)
        {
            MyBehaviour.Set(ref eff.effects[Id]._sprite.color, _Palette._purple._light._1);
        }
        else if (eff.effects[Id].type == _gun_Shoot.type.pink)
        {
            MyBehaviour.Set(ref eff.effects[Id]._sprite.color, _Palette._pink.a._1);
        }
        else if (eff.effects[Id].type == _gun_Shoot.type.white)
        {
            MyBehaviour.Set(ref eff.effects[Id]._sprite.color, _Palette.white);
        }
        // The 0.1 set last is the whole life of the effect.
        eff.Set__Time(Id, _gun_Shoot.time);
    }


    //Bubble__Init
    private void Bubble__Init()
    {
        // Bubble__Update moves from appear to standard with step++ and from standard by running
        // the step helper on the step itself. These four codes must therefore come from this one
        // counter in the order appear, standard, disappear, pop.
        int a = -1;

        MyBehaviour.Order(ref a, ref _bubble.step.appear);
        MyBehaviour.Order(ref a, ref _bubble.step.standard);
        MyBehaviour.Order(ref a, ref _bubble.step.disappear);
        MyBehaviour.Order(ref a, ref _bubble.step.pop);
    }


    //Bubble
    public void Bubble(int Id)
    {
        // The sprite name is built as the base name plus a colour suffix. An effect_Id that
        // matches no bubble colour keeps the bare base name.
        eff.Set__Offset__Position(Id);
        eff.Set__Sprite_Name(Id, _bubble.sprite_Name.standard);
        // effect_Id, not the slot index, identifies which of the fifteen bubble kinds (three sizes
        // by five colours) this is.
        int a = eff.effects[Id].effect_Id;

        if (Term_Bubble_Yellow(a))
        {
            MyBehaviour.String_Add(ref eff.effects[Id].sprite_Name, MyBehaviour.str_Yellow);
        }
        else if (Term_Bubble_Green(a))
        {
            MyBehaviour.String_Add(ref eff.effects[Id].sprite_Name, MyBehaviour.str_Green);
        }
        else if (Term_Bubble_Blue(a))
        {
            MyBehaviour.String_Add(ref eff.effects[Id].sprite_Name, MyBehaviour.str_Blue);
        }
        else if (Term_Bubble_Pink(a))
        {
            MyBehaviour.String_Add(ref eff.effects[Id].sprite_Name, MyBehaviour.str_Pink);
        }
        else if (Term_Bubble_White(a))
        {
            MyBehaviour.String_Add(ref eff.effects[Id].sprite_Name, MyBehaviour.str_White);
        }
        eff.Set__Sprite_Size(Id, _bubble.sprite.size);
        eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);
        // Opacity (0.6 to 0.9), life (7 to 10) and speeds are randomised per bubble. Horizontal
        // speed 20 to 30 carries the direction sign, and vertical speed lies between Opposite(10)
        // and 10.
        MyBehaviour.Set(ref eff.effects[Id]._sprite.alpha, Random.Range(_bubble.alpha.min, _bubble.alpha.max));
        eff.Set__Time(Id, Random.Range(_bubble.time.min, _bubble.time.max));
        MyBehaviour.Set(ref eff.effects[Id].speed.x, Random.Range(_bubble.speed.x.min, _bubble.speed.x.max) * eff.effects[Id].direction);
        MyBehaviour.Set(ref eff.effects[Id].speed.y, Random.Range(MyExtension.Opposite(_bubble.speed.y_Offset), _bubble.speed.y_Offset));
        // The spin rate of 0 to 60 is multiplied by Opposite(direction), so its sign follows the
        // facing direction.
        MyBehaviour.Set(ref eff.effects[Id]._sprite.rotate, Random.Range(_bubble.angle.speed.min, _bubble.angle.speed.max) * MyExtension.Opposite(eff.effects[Id].direction));

        // Size-1 bubbles skip the appear phase and start at standard. Other sizes leave step
        // untouched here.
        if (Term_Bubble_Size_1(a))
        {
            MyBehaviour.Set(ref eff.effects[Id].step, _bubble.step.standard);
        }
    }


    //Bubble__Pop
    public void Bubble__Pop(int Id)
    {
        // Swaps to the pop sprite and adds a size suffix of _1, _2 or _3. An id of none of the
        // three sizes keeps the bare pop name.
        MyBehaviour.Set(ref eff.effects[Id].sprite_Name, _bubble.sprite_Name.pop);
        int a = eff.effects[Id].effect_Id;
        if (Term_Bubble_Size_1(a))
        {
            MyBehaviour.String_Add(ref eff.effects[Id].sprite_Name, "_1");
        }
        else if (Term_Bubble_Size_2(a))
        {
            MyBehaviour.String_Add(ref eff.effects[Id].sprite_Name, "_2");
        }
        else if (Term_Bubble_Size_3(a))
        {
            MyBehaviour.String_Add(ref eff.effects[Id].sprite_Name, "_3");
        }
        // Frame counter and alpha are reset with One, and step jumps straight to pop from whatever
        // phase it was in. The timer is zeroed so the first pop frame waits a full interval.
        MyBehaviour.One(ref eff.effects[Id]._sprite.step);
        MyBehaviour.One(ref eff.effects[Id]._sprite.alpha);
        MyBehaviour.Set(ref eff.effects[Id].step, _bubble.step.pop);
        MyBehaviour.Zero(ref eff.effects[Id].timer);
    }

    //Bubble__Update
    public void Bubble__Update(int Id)
    {
        // Drift and spin apply in every phase, including the fade and the pop.
        eff.effects[Id].position += MyExtension.TiMe(new Vector2(eff.effects[Id].speed.x, eff.effects[Id].speed.y));
        eff.effects[Id]._sprite.angle += MyExtension.TiMe(eff.effects[Id]._sprite.rotate);

        if (eff.effects[Id].step == _bubble.step.appear)
        {
            // During appear, one frame is added per 0.05 interval, timed with the slot's own
            // timer, which the standard phase also uses.
            if (MyBehaviour.Term_Timer_Step(ref eff.effects[Id]._sprite.step, ref eff.effects[Id].timer, _bubble.sprite.interval, true))
            {
                int a = eff.effects[Id].effect_Id;
                // Size 2 leaves appear once its frame reaches 2, and size 3 once it reaches 3. A
                // size-1 bubble is started at standard by Bubble, and neither check here would
                // advance it.
                if (Term_Bubble_Size_2(a))
                {
                    if (eff.effects[Id]._sprite.step >= _bubble.sprite.step_Max.size_2)
                    {
                        eff.effects[Id].step++;
                    }
                }
                else if (Term_Bubble_Size_3(a))
                {
                    if (eff.effects[Id]._sprite.step >= _bubble.sprite.step_Max.size_3)
                    {
                        eff.effects[Id].step++;
                    }
                }
            }
        }

        else if (eff.effects[Id].step == _bubble.step.standard)
        {
            // The standard phase lasts the random 7 to 10 set in Bubble. After that the step
            // helper moves step on, which by Init's order is disappear.
            MyBehaviour.Term_Timer_Step(ref eff.effects[Id].step, ref eff.effects[Id].timer, eff.effects[Id].time, true);
        }

        else if (eff.effects[Id].step == _bubble.step.disappear)
        {
            // Fades using TiMe(1) and releases the slot when the alpha helper reports done.
            if (MyBehaviour.Term_Timer_Alpha_Down(ref eff.effects[Id]._sprite.alpha, MyExtension.TiMe(_bubble.alpha.speed)))
            {
                eff.End(Id);
                return;
            }
        }

        else if (eff.effects[Id].step == _bubble.step.pop)
        {
            // Pop frames advance every 0.05. The bubble ends once the frame counter goes past the
            // value of the pop step code.
            if (MyBehaviour.Term_Timer_Step(ref eff.effects[Id]._sprite.step, ref eff.effects[Id].timer, _bubble.sprite.interval, true))
            {
                if (eff.effects[Id]._sprite.step > _bubble.step.pop)
                {
                    eff.End(Id);
                    return;
                }
            }
        }
    }


    //Term_Bubble
    public bool Term_Bubble(int Id)
    {
        // True for any bubble id of any size, because each size-and-colour id is listed under one
        // of the five colour checks.
        if (Term_Bubble_Yellow(Id) || Term_Bubble_Green(Id) || Term_Bubble_Blue(Id) || Term_Bubble_Pink(Id) || Term_Bubble_White(Id)) { return true; }
        return false;
    }

    /// <summary>
    /// The size checks test the five colour ids of one size, and the colour checks further down
    /// test one colour across the three sizes. Bubble and Bubble__Pop use both kinds to build
    /// sprite names.
    /// </summary>
    public bool Term_Bubble_Size_1(int Id)
    {
        if (Id == eff._id.bubble.size_1.yellow || Id == eff._id.bubble.size_1.green || Id == eff._id.bubble.size_1.blue || Id == eff._id.bubble.size_1.pink || Id == eff._id.bubble.size_1.white) { return true; }
        return false;
    }

    public bool Term_Bubble_Size_2(int Id)
    {
        if (Id == eff._id.bubble.size_2.yellow || Id == eff._id.bubble.size_2.green || Id == eff._id.bubble.size_2.blue || Id == eff._id.bubble.size_2.pink || Id == eff._id.bubble.size_2.white) { return true; }
        return false;
    }

    public bool Term_Bubble_Size_3(int Id)
    {
        if (Id == eff._id.bubble.size_3.yellow || Id == eff._id.bubble.size_3.green || Id == eff._id.bubble.size_3.blue || Id == eff._id.bubble.size_3.pink || Id == eff._id.bubble.size_3.white) { return true; }
        return false;
    }

    private bool Term_Bubble_Yellow(int Id)
    {
        if (Id == eff._id.bubble.size_1.yellow || Id == eff._id.bubble.size_2.yellow || Id == eff._id.bubble.size_3.yellow) { return true; }
        return false;
    }

    private bool Term_Bubble_Green(int Id)
    {
        if (Id == eff._id.bubble.size_1.green || Id == eff._id.bubble.size_2.green || Id == eff._id.bubble.size_3.green) { return true; }
        return false;
    }

    private bool Term_Bubble_Blue(int Id)
    {
        if (Id == eff._id.bubble.size_1.blue || Id == eff._id.bubble.size_2.blue || Id == eff._id.bubble.size_3.blue) { return true; }
        return false;
    }

    private bool Term_Bubble_Pink(int Id)
    {
        if (Id == eff._id.bubble.size_1.pink || Id == eff._id.bubble.size_2.pink || Id == eff._id.bubble.size_3.pink) { return true; }
        return false;
    }

    private bool Term_Bubble_White(int Id)
    {
        if (Id == eff._id.bubble.size_1.white || Id == eff._id.bubble.size_2.white || Id == eff._id.bubble.size_3.white) { return true; }
        return false;
    }


    //_Sneeze
    public class _Sneeze
    {
        /// <summary>
        /// Shared by both sneeze variants as their whole life.
        /// </summary>
        public readonly float time = 0.1f;
        public Side side = new Side();
        public Front front = new Front();
        public _Sneeze() { }

        //Side
        public class Side
        {
            /// <summary>
            /// Local position before mirroring by direction; the front variant uses zero.
            /// </summary>
            public readonly Vector2 position = new Vector2(1.5f, 0f);
            public Sprite sprite = new Sprite();
            public readonly string sprite_Name = "Effect_Sneeze_Side";
            public Side() { }
            //Sprite
            public class Sprite
            {
                public readonly Vector2 size = new Vector2(3f, 7f);
                public Sprite() { }
            }
        }

        //Front
        public class Front
        {
            public readonly Vector2 position = Vector2.zero;
            public Sprite sprite = new Sprite();
            public readonly string sprite_Name = "Effect_Sneeze_Front";
            public Front() { }
            //Sprite
            public class Sprite
            {
                public readonly Vector2 size = new Vector2(8f, 2f);
                public Sprite() { }
            }
        }
    }
    //_Broom__Sweep
    public class _Broom__Sweep
    {
        /// <summary>
        /// Horizontal speed only; Broom__Sweep__Update applies the direction sign.
        /// </summary>
        public readonly float speed = 5f;
        public Sprite sprite = new Sprite();
        public readonly string sprite_Name = "Effect_Broom_Sweep";
        public _Broom__Sweep() { }

        //Sprite
        public class Sprite
        {
            /// <summary>
            /// The sweep animates up to frame 4 at 0.1 intervals, then fades using TiMe(2).
            /// </summary>
            public readonly int size = 6;
            public readonly int step_Max = 4;
            public readonly float interval = 0.1f;
            public readonly float alpha_Speed = 2f;
            public Sprite() { }
        }
    }
    //_Broom__Star
    public class _Broom__Star
    {
        public Type type = new Type();
        public Sprite sprite = new Sprite();
        public readonly string sprite_Name = "Effect_Broom_Star";
        public _Broom__Star() { }

        //Type
        public class Type
        {
            /// <summary>
            /// Not readonly, because Broom__Star__Init writes these codes by reference. Both stay 0
            /// until then.
            /// </summary>
            public int small;
            public int large;
            public Type() { }
        }

        //Sprite
        public class Sprite
        {
            /// <summary>
            /// step_Max and interval are used only by large stars; alpha_Speed 0.5 is used by both
            /// kinds.
            /// </summary>
            public readonly int size = 4;
            public readonly int step_Max = 3;
            public readonly float interval = 0.1f;
            public readonly float alpha_Speed = 0.5f;
            public Sprite() { }
        }
    }
    //_Watering
    public class _Watering
    {
        /// <summary>
        /// Written straight into the slot's offset in Watering, in place of the manager's common
        /// offset.
        /// </summary>
        public readonly int offset = 1;
        public readonly Vector2 position = new Vector2(8.5f, -2.5f);
        public Sprite sprite = new Sprite();
        public readonly string sprite_Name = "Effect_Watering";
        /// <summary>
        /// Multiplied by the start alpha 0.75 for the fade that begins after Watering__End.
        /// </summary>
        public readonly float alpha_Speed = 4f;
        public _Watering() { }
        //Sprite
        public class Sprite
        {
            public readonly Vector2 size = new Vector2(18f, 10f);
            /// <summary>
            /// Frames loop from 1 to 3 every 0.05 while the watering runs.
            /// </summary>
            public readonly int step_Max = 3;
            public readonly float interval = 0.05f;
            public readonly float alpha = 0.75f;
            public Sprite() { }
        }
    }
    //_Whistle
    public class _Whistle
    {
        /// <summary>
        /// Whistle life, shared by both variants.
        /// </summary>
        public readonly float time = 0.05f;
        public Side side = new Side();
        public Front front = new Front();
        public _Whistle() { }

        //Side
        public class Side
        {
            public Sprite sprite = new Sprite();
            public readonly string sprite_Name = "Effect_Whistle_Side";
            public Side() { }
            //Sprite
            public class Sprite
            {
                public readonly Vector2 size = new Vector2(3f, 4f);
                public Sprite() { }
            }
        }

        //Front
        public class Front
        {
            public Sprite sprite = new Sprite();
            public readonly string sprite_Name = "Effect_Whistle_Front";
            public Front() { }
            //Sprite
            public class Sprite
            {
                public readonly Vector2 size = new Vector2(6f, 2f);
                public Sprite() { }
            }
        }
    }
    //_Hit_Spark
    public class _Hit_Spark
    {
        /// <summary>
        /// Number of sparks spawned per Hit_Spark_ call.
        /// </summary>
        public readonly int number = 10;
        /// <summary>
        /// The fade amount is this value times the current alpha. time 0.2 is the hold before
        /// fading starts, and speed_Offset bounds each velocity axis on both sides.
        /// </summary>
        public readonly float alpha_Speed = 8f;
        public readonly float time = 0.2f;
        public readonly float speed_Offset = 50f;
        public Sprite sprite = new Sprite();
        public readonly string sprite_Name = "Plane";
        public _Hit_Spark() { }

        //Sprite
        public class Sprite
        {
            public readonly int size = 2;
            public Scale scale = new Scale();
            public Sprite() { }
            //Scale
            public class Scale
            {
                /// <summary>
                /// Uniform scale range drawn once per spark.
                /// </summary>
                public readonly float min = 0.5f;
                public readonly float max = 1f;
                public Scale() { }
            }
        }
    }
    //_Gun_Shoot
    public class _Gun_Shoot
    {
        /// <summary>
        /// Colour codes filled in by Gun_Shoot__Init.
        /// </summary>
        public Type type = new Type();
        public readonly int offset = 1;
        public readonly Vector2 position = new Vector2(1.5f, 0f);
        /// <summary>
        /// Whole life of the shot effect.
        /// </summary>
        public readonly float time = 0.1f;
        public Sprite sprite = new Sprite();
        public readonly string sprite_Name = "Effect_Gun_Shoot";
        public _Gun_Shoot() { }

        //Type
        public class Type
        {
            public int red;
            public int yellow;
            public int green;
            public int blue;
            public int purple;
            public int pink;
            public int white;
            public Type() { }
        }

        //Sprite
        public class Sprite
        {
            public readonly Vector2 size = new Vector2(3f, 7f);
            public Sprite() { }
        }
    }
    //_Bubble
    public class _Bubble
    {
        public Sprite sprite = new Sprite();
        public Sprite_Name sprite_Name = new Sprite_Name();
        public Step step = new Step();
        public Time time = new Time();
        public Alpha alpha = new Alpha();
        public Speed speed = new Speed();
        public Angle angle = new Angle();
        public Physics_Range physics_Range = new Physics_Range();
        public _Bubble() { }

        //Sprite
        public class Sprite
        {
            /// <summary>
            /// Passed to Set__Sprite_Size; the same value serves all three bubble sizes.
            /// </summary>
            public readonly int size = 9;
            public Step_Max step_Max = new Step_Max();
            public readonly float interval = 0.05f;
            public Sprite() { }
            //Step_Max
            public class Step_Max
            {
                /// <summary>
                /// Frame at which size-2 and size-3 bubbles leave the appear phase.
                /// </summary>
                public readonly int size_2 = 2;
                public readonly int size_3 = 3;
                public readonly int pop = 2;
                public Step_Max() { }
            }
        }

        //Sprite_Name
        public class Sprite_Name
        {
            public readonly string standard = "Effect_Bubble";
            public readonly string pop = "Effect_Bubble_Pop";
            public Sprite_Name() { }
        }

        //Step
        public class Step
        {
            /// <summary>
            /// Phase codes set by Bubble__Init. Bubble__Update relies on standard following appear
            /// and disappear following standard.
            /// </summary>
            public int appear;
            public int standard;
            public int disappear;
            public int pop;
            public Step() { }
        }

        //Time
        public class Time
        {
            /// <summary>
            /// Range from which each bubble's standard phase length is drawn.
            /// </summary>
            public readonly float min = 7f;
            public readonly float max = 10f;
            public Time() { }
        }

        //Alpha
        public class Alpha
        {
            /// <summary>
            /// min and max give the starting opacity range; speed is the fade rate in the disappear
            /// phase.
            /// </summary>
            public readonly float min = 0.6f;
            public readonly float max = 0.9f;
            public readonly float speed = 1f;
            public Alpha() { }
        }

        //Speed
        public class Speed
        {
            public X x = new X();
            /// <summary>
            /// Vertical speed is drawn between Opposite of this value and this value. Horizontal
            /// speed uses X and takes the direction sign.
            /// </summary>
            public readonly float y_Offset = 10f;
            public Speed() { }
            //X
            public class X
            {
                public readonly float min = 20f;
                public readonly float max = 30f;
                public X() { }
            }
        }

        //Angle
        public class Angle
        {
            public Speed speed = new Speed();
            public Angle() { }
            //Speed
            public class Speed
            {
                /// <summary>
                /// Spin rate range, signed by Opposite(direction) in Bubble.
                /// </summary>
                public readonly float min = 0;
                public readonly float max = 60f;
                public Speed() { }
            }
        }

        //Physics_Range
        public class Physics_Range
        {
            public readonly float size_1 = 17f;
            public readonly float size_2 = 18f;
            public readonly float size_3 = 19f;
            public Physics_Range() { }
        }
    }
}
