/*
 * Sets up instrument-themed effects (musical notes, a drum kit, a temple block and a taiko) on
 * effect slots that Effect__Manager owns and that are addressed by Id. Init must run before
 * Drum_Kit or Taiko, because it assigns the type ids those methods compare against. Musical_Note
 * prepares a slot, Musical_Note__Update then moves it through grow, hold and fade steps, and
 * Musical_Note__Refresh copies the stored alpha onto the sprite. The other three effects only set
 * position, time, sprite name, size, sprite step and depth through the manager's setters.
 */
using UnityEngine;

// - - - - - - - - - - - - - - - - - //

// - - 楽器 - - - - - - - - - - - //

// - - - - - - - - - - - - - - - - - //

public class Effect__Type__Instrument : MyBehaviour {

   [Header("[ Begin ]")]

   public Manager mag;

   public Effect__Manager eff;

   /// <summary>
   /// Each nested-class instance below holds fixed tuning values for one effect, plus type ids for
   /// effects with two variants.
   /// </summary>
   public _Musical_Note _musical_Note = new _Musical_Note();

   public _Drum_Kit _drum_Kit = new _Drum_Kit();

   public _Temple_Block _temple_Block = new _Temple_Block();

   public _Taiko _taiko = new _Taiko();

   // - - - - - - - - - - - - - - - - - //

   public void Init() {

      // Gives each drum kit and taiko variant the type id that Drum_Kit and Taiko later match
      // against eff.effects[Id].type.
      Drum_Kit__Init();
      Taiko__Init();

   }

   // - - - - - - - - - - - - - - - - - //

   // - - 音符 - - - - - - - - - - - //

   // - - - - - - - - - - - - - - - - - //

   public class _Musical_Note {

      /// <summary>
      /// The note's final scale is 1 plus a random value between scale_Offset.Opposite() and 0, so
      /// it never exceeds 1.
      /// </summary>
      public readonly float scale_Offset = 0.2f;

      public Sprite sprite = new Sprite();
      public class Sprite {

         public readonly string name = "Effect_Musical_Note";

         public Size size = new Size();
         public class Size {

            /// <summary>
            /// _1 is the size for sprite variant 1. _2 is used for variants 2 and 3.
            /// </summary>
            public readonly Vector2 _1 = new Vector2(8, 11);
            public readonly Vector2 _2 = new Vector2(10, 10);

         }

         public readonly float scale = 0.5f;
         public readonly float angle_Offset = 20f;
         /// <summary>
         /// Subtracted from the stored alpha (scaled by TiMe) on every step-2 update of a note.
         /// </summary>
         public readonly float alpha_Speed = 2f;

      }

      public _Time _time = new _Time();
      public class _Time {

         /// <summary>
         /// appear is how long the note takes to grow, and stay is how long it holds before the
         /// fade step.
         /// </summary>
         public readonly float appear = 0.1f;
         public readonly float stay = 1f;

      }

   }

   // - - - - - - - - - - - - - - - - - //

   public Color Musical_Note__Color() {

      var c = _Palette.white;
      // Random.Range with ints excludes the upper bound, so ran is 0 to 6 and each of the seven
      // branches has a one-in-seven chance.
      var ran = Random.Range(0, 7);

      if (ran == 0) Set(ref c, _Palette._red._2_5);
      else if (ran == 1) Set(ref c, _Palette._orange.a._3);
      else if (ran == 2) Set(ref c, _Palette._orange.b._3);
      else if (ran == 3) Set(ref c, _Palette._yellow._3);
      else if (ran == 4) Set(ref c, _Palette._green.light);
      else if (ran == 5) Set(ref c, _Palette._blue.light);
      else if (ran == 6) Set(ref c, _Palette._pink.a._1_5);

      return c;

   }

   // - - - - - - - - - - - - - - - - - //

   public void Musical_Note( int Id ) {

      eff.Set__Offset__Position(Id);

      // - - - - - - //

      var l = 1;
      // ran is 0 to 3. Variant 2 and variant 3 each come up 1 time in 4, and variant 1 covers ran
      // 2 and 3, so it comes up half the time.
      var ran = Random.Range(0, 4);

      if (ran == 0) Set(ref l, 2);
      else if (ran == 1) Set(ref l, 3);
      else Set(ref l, 1);

      // Sprite_Refresh receives the base sprite name together with the chosen variant number l.
      Sprite_Refresh(ref eff.effects[Id].sprite, _musical_Note.sprite.name, l);

      if (l == 1) Sprite_Size(ref eff.effects[Id].sprite, _musical_Note.sprite.size._1);
      else Sprite_Size(ref eff.effects[Id].sprite, _musical_Note.sprite.size._2);

      // - - - - - - //

      ScaleSet(eff.effects[Id].obj, _musical_Note.sprite.scale);

      // Tilts the note by a random angle between angle_Offset.Opposite() and angle_Offset.
      var angle = Random.Range(_musical_Note.sprite.angle_Offset.Opposite(), _musical_Note.sprite.angle_Offset);
      AngleSet(eff.effects[Id].obj, angle);

      // Rebuilds the sprite color from the slot's stored _sprite RGB and its stored alpha, so both
      // are applied together.
      Sprite_Color(ref eff.effects[Id].sprite, new Color(eff.effects[Id]._sprite.color.r, eff.effects[Id]._sprite.color.g, eff.effects[Id]._sprite.color.b, eff.effects[Id]._sprite.alpha));

      eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);

      // - - - - - - //

      Set(ref eff.effects[Id].time, _musical_Note._time.appear);

      // For example, a random offset of -0.15 gives a target scale of 0.85.
      var scale = 1 + Random.Range(_musical_Note.scale_Offset.Opposite(), 0f);

      // A linear curve from scale 0 at time 0 up to the target scale at the appear time (0.1).
      eff.effects[Id].anim = AnimationCurve.Linear(0, 0, eff.effects[Id].time, scale);
      // The root starts at zero scale, so the note grows in from nothing during step 0.
      ScaleSet(eff.effects[Id].root, 0f);

   }

   // - - - - - - - - - - - - - - - - - //

   public void Musical_Note__Update(int Id) {

      // Drifts the note every update, in every step, along move.angle at move.speed scaled by
      // TiMe.
      var v = AngleMove(eff.effects[Id].move.speed.TiMe(), AngleMoveAngle(eff.effects[Id].move.angle));
      eff.effects[Id].position += v;

      // - - - - - - //

      if (eff.effects[Id].step == 0) {

         // When Term_Timer_Step reports that the appear time has passed, the root snaps to the
         // curve's final value and time is replaced by stay for step 1. Until then, the scale
         // follows the curve at the current timer.
         if (Term_Timer_Step(ref eff.effects[Id].step, ref eff.effects[Id].timer, eff.effects[Id].time, true)) {

            ScaleSet(eff.effects[Id].root, eff.effects[Id].anim.Evaluate(eff.effects[Id].time));
            Set(ref eff.effects[Id].time, _musical_Note._time.stay);

         }
         else {

            ScaleSet(eff.effects[Id].root, eff.effects[Id].anim.Evaluate(eff.effects[Id].timer));

         }

      }
      else if (eff.effects[Id].step == 1) {

         // Step 1 only waits out the stay time before the fade step.
         Term_Timer_Step(ref eff.effects[Id].step, ref eff.effects[Id].timer, eff.effects[Id].time, true);

      }
      else if (eff.effects[Id].step == 2) {

         eff.effects[Id]._sprite.alpha -= _musical_Note.sprite.alpha_Speed.TiMe();

         // The slot is released through eff.End once alpha reaches zero or drops below it.
         if (eff.effects[Id]._sprite.alpha <= 0) {

            eff.End(Id);

         }

      }

   }

   // - - - - - - - - - - - - - - - - - //

   public void Musical_Note__Refresh(int Id) {

      // Copies the alpha that Update lowered onto the rendered sprite.
      Sprite_Alpha(ref eff.effects[Id].sprite, eff.effects[Id]._sprite.alpha);

   }

   // - - - - - - - - - - - - - - - - - //

   // - - ドラムセット - - - - - - - //

   // - - - - - - - - - - - - - - - - - //

   public class _Drum_Kit {

      public Type type = new Type();
      public class Type {

         public int upright;
         public int side;

      }

      /// <summary>
      /// Shared display time for both drum kit variants.
      /// </summary>
      public readonly float time = 0.1f;

      public Upright upright = new Upright();
      public class Upright {

         public Sprite sprite = new Sprite();
         public class Sprite {

            public readonly Vector2 size = new Vector2(5, 2);
            public readonly string name = "Effect_Drum_Kit_1";

         }

      }

      public Side side = new Side();
      public class Side {

         public Sprite sprite = new Sprite();
         public class Sprite {

            public readonly Vector2 size = new Vector2(4, 3);
            public readonly string name = "Effect_Drum_Kit_2";

         }

      }

   }

   // - - - - - - - - - - - - - - - - - //

   private void Drum_Kit__Init() {

      // f starts at -1 and is passed to Order for each type in turn, which assigns upright and
      // side their ids in sequence.
      var f = -1;

      Order(ref f, ref _drum_Kit.type.upright);
      Order(ref f, ref _drum_Kit.type.side);

   }

   // - - - - - - - - - - - - - - - - - //

   public void Drum_Kit(int Id) {

      eff.Set__Offset__Position(Id);
      eff.Set__Time(Id, _drum_Kit.time);

      // The slot's type chooses the sprite. Only the side variant also receives a direction.
      if (eff.effects[Id].type == _drum_Kit.type.upright) {

         eff.Set__Sprite_Name(Id, _drum_Kit.upright.sprite.name);
         eff.Set__Sprite_Size(Id, _drum_Kit.upright.sprite.size);

      }
      else if (eff.effects[Id].type == _drum_Kit.type.side) {

         eff.Set__Sprite_Name(Id, _drum_Kit.side.sprite.name);
         eff.Set__Sprite_Size(Id, _drum_Kit.side.sprite.size);
         eff.Set__Direction(Id);

      }

      // Every variant has its sprite step reset and its depth set to the front effect layer.
      eff.Set__Sprite_Step__Zero(Id);
      eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);

   }

   // - - - - - - - - - - - - - - - - - //

   // - - 木魚 - - - - - - - - - - - //

   // - - - - - - - - - - - - - - - - - //

   public class _Temple_Block {

      public readonly float time = 0.1f;

      public Sprite sprite = new Sprite();
      public class Sprite {

         /// <summary>
         /// The size is a single int here rather than a Vector2, and it is passed to
         /// Set__Sprite_Size the same way.
         /// </summary>
         public readonly int size = 4;
         public readonly string name = "Effect_Temple_Block";

      }

   }

   // - - - - - - - - - - - - - - - - - //

   public void Temple_Block(int Id) {

      eff.Set__Offset__Position(Id);
      // The temple block has one variant, and it always receives a direction.
      eff.Set__Direction(Id);
      eff.Set__Time(Id, _temple_Block.time);
      eff.Set__Sprite_Name(Id, _temple_Block.sprite.name);
      eff.Set__Sprite_Size(Id, _temple_Block.sprite.size);
      eff.Set__Sprite_Step__Zero(Id);
      eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);

   }

   // - - - - - - - - - - - - - - - - - //

   // - - 太鼓 - - - - - - - - - - - //

   // - - - - - - - - - - - - - - - - - //

   public class _Taiko {

      public Type type = new Type();
      public class Type {

         public int dong;
         public int ka;

      }

      public readonly float time = 0.1f;

      public Dong dong = new Dong();
      public class Dong {

         public Sprite sprite = new Sprite();
         public class Sprite {

            public readonly Vector2 size = new Vector2(8, 4);
            public readonly string name = "Effect_Taiko_Dong";

         }

      }

      public Ka ka = new Ka();
      public class Ka {

         public Sprite sprite = new Sprite();
         public class Sprite {

            public readonly int size = 6;
            public readonly string name = "Effect_Taiko_Ka";

         }

      }

   }

   // - - - - - - - - - - - - - - - - - //

   private void Taiko__Init() {

      var f = -1;

      // Assigns dong and ka their ids the same way Drum_Kit__Init does for the drum kit.
      Order(ref f, ref _taiko.type.dong);
      Order(ref f, ref _taiko.type.ka);

   }

   // - - - - - - - - - - - - - - - - - //

   public void Taiko(int Id) {

      eff.Set__Offset__Position(Id);
      eff.Set__Time(Id, _taiko.time);

      // Works like Drum_Kit. ka, like the side drum, also receives a direction, and dong does not.
      if (eff.effects[Id].type == _taiko.type.dong) {

         eff.Set__Sprite_Name(Id, _taiko.dong.sprite.name);
         eff.Set__Sprite_Size(Id, _taiko.dong.sprite.size);

      }
      else if (eff.effects[Id].type == _taiko.type.ka) {

         eff.Set__Sprite_Name(Id, _taiko.ka.sprite.name);
         eff.Set__Sprite_Size(Id, _taiko.ka.sprite.size);
         eff.Set__Direction(Id);

      }

      // Every taiko variant has its sprite step reset and its depth set to the front layer.
      eff.Set__Sprite_Step__Zero(Id);
      eff.Set__Sprite_Depth(Id, _Sprite.depth.effect_Front.front);

   }
   
}
