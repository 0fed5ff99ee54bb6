/*
 * Drives the character's stair and climb poses. Sprite methods map a looping step counter to a
 * body frame. Idle methods build three-key arm-swing curves once and then sample them on each
 * call. Callers own the step, timer and curve variables and pass them in, so a Setup call must
 * come before the matching Run call on the same curve variables. An open handheld umbrella selects
 * umbrella frames on stairs and leaves one arm out of the idle swing. Init fills the climb
 * direction values and the climb slash curve.
 */
using UnityEngine;

public class Character__State__Standard__Interact : MyBehaviour
{//============================================================

    public Manager                          mag;
    public Character__Manager               chr;
    public Character__Sprite                sprite;
    public Character__State__Term           term;
    public Character__State__Standard       standard;
    /// <summary>
    /// Lowest valid frame index, used as the lower bound when a computed frame number is checked
    /// before indexing.
    /// </summary>
    const int _Step_0 = 0;
    /// <summary>
    /// Time of the first key in every curve built here; the arm curves also end at their animation
    /// length on the starting angle, so each loop starts and ends on the same pose.
    /// </summary>
    const float Key__Time__Start = 0f;
    //Interact===============================================
        public _Stair   _stair = new _Stair();
    
        /// <summary>
        /// Constants for the stair states; only step and the idle animation values are read in this
        /// class.
        /// </summary>
        public class _Stair
        {//------------------------------------------------
            /// <summary>
            /// Number of frames the stair sprite loop steps through, counted from
            /// _Walk.Sprite_Over.
            /// </summary>
            public readonly int step = 6;
            public Speed    speed = new Speed();
            public Idle     idle = new Idle();
            public class Speed
            {//..........................................
                public readonly float x_Rate = 0.75f;
                public readonly float ratio  = 2f;
            }
            public class Idle
            {//..........................................
                public Animation    animation = new Animation();
                public class Animation
                {//.....................................
                    /// <summary>
                    /// Length of one idle swing; used both as the last key time in the Setup curves
                    /// and as the limit passed to Term_Timer in the Run methods.
                    /// </summary>
                    public readonly float   time  = 2f;
                    public Offset           offset  = new Offset();
                    public class Offset
                    {//.................................
                        /// <summary>
                        /// Swing added to the arm's starting Z angle at the curve midpoint; one arm
                        /// gets this value and the other its Opposite, so the two arms move against
                        /// each other.
                        /// </summary>
                        public readonly float    angle = 10;
                    }
                }
            }
        }

        /// <summary>
        /// Redraws the body only on calls where Term_Timer_Step_Loop returns true, stepping through
        /// _stair.step frames from _Walk.Sprite_Over at time_Interval_Action per step.
        /// </summary>
        public void Stair_Up_Sprite_Run(ref Player__Image Image, ref int Sprite_Step, ref float Sprite_Timer, int[] Dressing_Id, int Depth_Id)
        {//------------------------------------------------
            if (Term_Timer_Step_Loop(ref Sprite_Step, _Walk.Sprite_Over, _stair.step, ref Sprite_Timer, MyBehaviour.time_Interval_Action, true))
            {//..................................
                // Turns the looping step into a zero-based frame: Sprite_Step equal to Sprite_Over
                // + 2 gives n = 2, which picks walk.back[2] or back_Umberlla[2].
                int n = Sprite_Step - _Walk.Sprite_Over;
                // Checks n against the back frame array before indexing; steps beyond the array
                // draw nothing, so the previous sprite stays on screen.
                if (n.Inside_Equal(_Step_0, _Image.state.walk.back.Length - 1))
                {//..............................
                    int d = Dressing_Id[_Dressing._type.handheld];
                    int sprite = 0;
                    // An open umbrella in the handheld slot switches to the umbrella variant of
                    // the same frame number.
                    if (mag.dressing.handheld.Term__Umberlla__Open(d))
                    {//............................
                        Set(ref sprite, _Image.state.walk.back_Umberlla [n]);
                    }
                    else
                    {//............................
                        Set(ref sprite, _Image.state.walk.back [n]);
                    }
                    mag.character.sprite.Set__Body(ref Image, sprite, Dressing_Id, false, Depth_Id);
                }
            }
        }

        /// <summary>
        /// Builds the stair-up idle arm curves from the arms' current angles and zeroes Timer, so
        /// Stair_Up_Idle_Animation_Run begins at the first key.
        /// </summary>
        public void Stair_Up_Idle_Animation_Setup(Player__Image Image, int[] Dressing_Id, ref int Animation, ref float Timer, ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Left_Root)
        {//------------------------------------------------
            MyBehaviour.Zero(ref Timer);

            int d = Dressing_Id[_Dressing._type.handheld];

            float length = _stair.idle.animation.time;
            // With an open umbrella the right arm is left out, so Arm_Right_Root keeps whatever
            // curve the caller passed in; the Run method makes the same check and does not sample
            // it then.
            if (! mag.dressing.handheld.Term__Umberlla__Open(d))
            {//------------------------------------------------
                float angle_0 = Image.arm_Right_Upper_Root.AngleZ();
                // Three keys that start and end at the current angle with the opposite offset in
                // the middle; because the loop returns to the start pose, repeated cycles join
                // without a jump.
                Arm_Right_Root = new AnimationCurve(
                    new Keyframe(Key__Time__Start,  angle_0), 
                    new Keyframe(length.Half(),     angle_0 + _stair.idle.animation.offset.angle.Opposite()), 
                    new Keyframe(length,            angle_0));
            }
            {//------------------------------------------------
                float angle_0 = Image.arm_Left_Upper_Root.AngleZ();
                // The left arm swings the other way: with a starting angle of 30 and the offset of
                // 10, the keys are 30, 40 and 30.
                Arm_Left_Root  = new AnimationCurve(
                    new Keyframe(Key__Time__Start,  angle_0), 
                    new Keyframe(length.Half(),     angle_0 + _stair.idle.animation.offset.angle), 
                    new Keyframe(length,            angle_0));
            }
        }

        /// <summary>
        /// Updates Timer against the idle length, then poses each arm from its curve at that time;
        /// both arms read the same Timer, so they stay in step.
        /// </summary>
        public void Stair_Up_Idle_Animation_Run(Player__Image Image, int[] Dressing_Id, int Animation, ref float Timer, AnimationCurve Arm_Right_Root, AnimationCurve Arm_Left_Root)
        {//------------------------------------------------
            MyBehaviour.Term_Timer(ref Timer, _stair.idle.animation.time, true);

            int d = Dressing_Id[_Dressing._type.handheld];

            // Mirrors the umbrella check in Setup, so the right arm is not moved while the
            // umbrella is open.
            if (! mag.dressing.handheld.Term__Umberlla__Open(d))
            {//............................
                MyBehaviour.AngleSet(Image.arm_Right_Upper_Root, Arm_Right_Root.Evaluate(Timer));
            }
            {//..............................
                MyBehaviour.AngleSet(Image.arm_Left_Upper_Root,  Arm_Left_Root.Evaluate(Timer));
            }
        }

        /// <summary>
        /// Steps the same way as Stair_Up_Sprite_Run but draws through Stair_Down_Sprite_Refresh,
        /// which can also be called on its own to redraw the current step without advancing the
        /// timer.
        /// </summary>
        public void Stair_Down_Sprite_Run(ref Player__Image Image, ref int Sprite_Step, ref float Sprite_Timer, int[] Dressing_Id, int Depth_Id)
        {//------------------------------------------------
            if (Term_Timer_Step_Loop(ref Sprite_Step, _Walk.Sprite_Over, _stair.step, ref Sprite_Timer, MyBehaviour.time_Interval_Action, true))
            {//..................................
                Stair_Down_Sprite_Refresh(ref Image, Sprite_Step, Dressing_Id, Depth_Id);
            }
        }
        public void Stair_Down_Sprite_Refresh(ref Player__Image Image, int Sprite_Step, int[] Dressing_Id, int Depth_Id)
        {//------------------------------------------------
            // Frame selection matches the stair-up case but reads the front frame arrays instead
            // of the back ones.
            int n = Sprite_Step - _Walk.Sprite_Over;
            if (n.Inside_Equal(_Step_0, _Image.state.walk.front.Length - 1))
            {//..............................
                int d = Dressing_Id[_Dressing._type.handheld];
                int sprite = 0;
                if (mag.dressing.handheld.Term__Umberlla__Open(d))
                {//............................
                    Set(ref sprite, _Image.state.walk.front_Umberlla [n]);
                }
                else
                {//............................
                    Set(ref sprite, _Image.state.walk.front [n]);
                }
                mag.character.sprite.Set__Body(ref Image, sprite, Dressing_Id, false, Depth_Id);
            }
        }

        /// <summary>
        /// Mirror image of the stair-up setup: the right arm always gets the positive offset, and
        /// the left arm, with the opposite offset, is the one left out while an umbrella is open.
        /// </summary>
        public void Stair_Down_Idle_Animation_Setup(Player__Image Image, int[] Dressing_Id, ref int Animation, ref float Timer, ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Left_Root)
        {//------------------------------------------------
            MyBehaviour.Zero(ref Timer);

            int d = Dressing_Id[_Dressing._type.handheld];

            float length = _stair.idle.animation.time;
            {//------------------------------------------------
                float angle_0 = Image.arm_Right_Upper_Root.AngleZ();
                Arm_Right_Root  = new AnimationCurve(
                    new Keyframe(Key__Time__Start,  angle_0), 
                    new Keyframe(length.Half(),     angle_0 + _stair.idle.animation.offset.angle), 
                    new Keyframe(length,            angle_0));
            }
            if (! mag.dressing.handheld.Term__Umberlla__Open(d))
            {//------------------------------------------------
                float angle_0 = Image.arm_Left_Upper_Root.AngleZ();
                Arm_Left_Root = new AnimationCurve(
                    new Keyframe(Key__Time__Start,  angle_0), 
                    new Keyframe(length.Half(),     angle_0 + _stair.idle.animation.offset.angle.Opposite()), 
                    new Keyframe(length,            angle_0));
            }
        }

        /// <summary>
        /// Samples the curves from Stair_Down_Idle_Animation_Setup; the left arm is skipped under
        /// the same umbrella check used in that setup.
        /// </summary>
        public void Stair_Down_Idle_Animation_Run(Player__Image Image, int[] Dressing_Id, int Animation, ref float Timer, AnimationCurve Arm_Right_Root, AnimationCurve Arm_Left_Root)
        {//------------------------------------------------
            MyBehaviour.Term_Timer(ref Timer, _stair.idle.animation.time, true);

            int d = Dressing_Id[_Dressing._type.handheld];

            {//..............................
                MyBehaviour.AngleSet(Image.arm_Right_Upper_Root, Arm_Right_Root.Evaluate(Timer));
            }
            if (! mag.dressing.handheld.Term__Umberlla__Open(d))
            {//............................
                MyBehaviour.AngleSet(Image.arm_Left_Upper_Root, Arm_Left_Root.Evaluate(Timer));
            }
        }

    //Climb==================================================
        public _Climb   _climb = new _Climb();

        /// <summary>
        /// Constants and cached values for climbing; direction and slash.arm_Angle_Anim are filled
        /// by Init, and the rest are fixed.
        /// </summary>
        public class _Climb
        {//------------------------------------------------
            public Direction    direction = new Direction();
            public Speed        speed     = new Speed();
            public Sprite       sprite    = new Sprite();
            public Slash        slash     = new Slash();
            public Idle         idle      = new Idle();
            public class Direction
            {//..........................................
                /// <summary>
                /// Values assigned by Order during Climb_Init_Direction, one per direction, in the
                /// order up, down, left, right.
                /// </summary>
                public int     up;
                public int     down;
                public int     left;
                public int     right;
            }
            public class Speed
            {//..........................................
                public readonly float   x_Rate = 0.5f;
                public readonly float   fast_Rate = 2f;
            }
            public class Sprite
            {//..........................................
                public readonly float   time = 0.1f;
                public readonly float   fast_Rate = 0.75f;
            }
            public class Slash
            {//..........................................
                /// <summary>
                /// Linear arm-angle curve for a slash while climbing; it is null until
                /// Climb_Init_Animation runs.
                /// </summary>
                public AnimationCurve   arm_Angle_Anim;
                /// <summary>
                /// Duration of that curve, which falls from the standard slash's down start angle
                /// to 0 over this time.
                /// </summary>
                public readonly float   time = 0.15f;
            }
            public class Idle
            {//..........................................
                public Animation    animation = new Animation();
                public class Animation
                {//.....................................
                    public readonly float   time  = 2f;
                    public Offset           offset  = new Offset();
                    public class Offset
                    {//.................................
                        public readonly float    angle = 10;
                    }
                }
            }
        }
    
        /// <summary>
        /// Must run before any climb slash curve or direction value is read, and after standard is
        /// assigned, because the slash curve takes its start angle from it.
        /// </summary>
        public void Init()
        {//------------------------------------------------
            Climb_Init();
        }
        void Climb_Init()
        {//------------------------------------------------
            Climb_Init_Direction();
            Climb_Init_Animation();
        }
        void Climb_Init_Direction()
        {//------------------------------------------------
            // Running counter shared by the four Order calls, so each direction's value depends on
            // its call's position in this sequence; reordering the calls changes the values.
            int order = -1;
            Order(ref order, ref _climb.direction.up);
            Order(ref order, ref _climb.direction.down);
            Order(ref order, ref _climb.direction.left);
            Order(ref order, ref _climb.direction.right);
        }
        void Climb_Init_Animation()
        {//------------------------------------------------
            // The start angle is copied when the curve is built, so later changes to the standard
            // slash angle take effect only if this runs again.
            _climb.slash.arm_Angle_Anim = AnimationCurve.Linear(Key__Time__Start, 
                standard.action._slash.arm_Angle_Animation.down.start, _climb.slash.time, 0f);
        }
        /// <summary>
        /// Climb frames have no umbrella variant, unlike the stair frames, and are drawn through
        /// the sprite field rather than mag.character.sprite; Sprite_Step is used as given, so the
        /// caller advances it.
        /// </summary>
        public void Climb__Sprite__Refresh(ref Player__Image Image, int Sprite_Step, int[] Dressing_Id, int Depth_Id)
        {//------------------------------------------------
            // Uses the same offset-and-bounds scheme as the stair frames, checked against
            // climb.move.
            int n = Sprite_Step - _Walk.Sprite_Over;
            if (n.Inside_Equal(_Step_0, _Image.state.climb.move.Length - 1))
            {//..............................
                sprite.Set__Body(ref Image, _Image.state.climb.move [n], Dressing_Id, false, Depth_Id);
            }
        }

        /// <summary>
        /// Same as Climb__Sprite__Refresh, but the frames come from the blow-bubble climb set.
        /// </summary>
        public void Climb_Blow_Bubble_Move_Refresh(ref Player__Image Image, int Sprite_Step, int[] Dressing_Id, int Depth_Id)
        {//------------------------------------------------
            int n = Sprite_Step - _Walk.Sprite_Over;
            if (n.Inside_Equal(_Step_0, _Image.state.climb.blow_Bubble.move.Length - 1))
            {//..............................
                sprite.Set__Body(ref Image, _Image.state.climb.blow_Bubble.move [n], Dressing_Id, false, Depth_Id);
            }
        }

        /// <summary>
        /// Same curve layout as the stair-up idle, with timing and offset taken from _climb.idle;
        /// the right arm is left out while an umbrella is open.
        /// </summary>
        public void Climb_Idle_Animation_Setup(Player__Image Image, int[] Dressing_Id, ref int Animation, ref float Timer, ref AnimationCurve Arm_Right_Root, ref AnimationCurve Arm_Left_Root)
        {//------------------------------------------------
            MyBehaviour.Zero(ref Timer);

            int d = Dressing_Id[_Dressing._type.handheld];

            float length = _climb.idle.animation.time;
            if (! mag.dressing.handheld.Term__Umberlla__Open(d))
            {//------------------------------------------------
                float angle_0 = Image.arm_Right_Upper_Root.AngleZ();
                Arm_Right_Root = new AnimationCurve(
                    new Keyframe(Key__Time__Start,  angle_0), 
                    new Keyframe(length.Half(),     angle_0 + _climb.idle.animation.offset.angle.Opposite()), 
                    new Keyframe(length,            angle_0));
            }
            {//------------------------------------------------
                float angle_0 = Image.arm_Left_Upper_Root.AngleZ();
                Arm_Left_Root  = new AnimationCurve(
                    new Keyframe(Key__Time__Start,  angle_0), 
                    new Keyframe(length.Half(),     angle_0 + _climb.idle.animation.offset.angle), 
                    new Keyframe(length,            angle_0));
            }
        }

        /// <summary>
        /// Samples the climb idle curves at the updated Timer and skips the right arm under the
        /// same umbrella check as Climb_Idle_Animation_Setup.
        /// </summary>
        public void Climb_Idle_Animation_Run(Player__Image Image, int[] Dressing_Id, int Animation, ref float Timer, AnimationCurve Arm_Right_Root, AnimationCurve Arm_Left_Root)
        {//------------------------------------------------
            MyBehaviour.Term_Timer(ref Timer, _climb.idle.animation.time, true);

            int d = Dressing_Id[_Dressing._type.handheld];

            if (! mag.dressing.handheld.Term__Umberlla__Open(d))
            {//............................
                MyBehaviour.AngleSet(Image.arm_Right_Upper_Root, Arm_Right_Root.Evaluate(Timer));
            }
            {//..............................
                MyBehaviour.AngleSet(Image.arm_Left_Upper_Root,  Arm_Left_Root.Evaluate(Timer));
            }
        }

}
