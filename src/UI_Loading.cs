/*
 * Runs the loading screen: two wood panels slide in from an offset while background and shadow
 * sprites fade up, a percentage label and a row of flower sprites show progress, and the same
 * animation played backwards takes the screen away. Init numbers the state, style, step and type
 * constants and lays the pieces out for the screen width, so it must run before anything compares
 * against those constants. In starts the entering animation and Out the leaving one. UpDate,
 * called from the manager's update, drives whichever is running and, when the entering animation
 * ends, acts on the state that was passed to In. Progress_New, Progress_Set_Refresh and
 * Progress_Run update the progress display between those calls.
 */
using System;
using UnityEngine;

public class UI_Loading : MyBehaviour
{
    // Reference
    public Manager mag;
    public GameObject root;

    // Background
    public GameObject bg_Root;
    public UISprite bg_Color_Sprite;

    public GameObject bg_Left_Obj;
    public GameObject bg_Right_Obj;

    /// <summary>
    /// Style, In and UpDate always set every background sprite to the same alpha.
    /// </summary>
    public UISprite[] bg_Sprite;

    // Shadow
    public GameObject shadow_Root;

    public GameObject shadow_Left_Obj;
    public GameObject shadow_Right_Obj;

    /// <summary>
    /// Wherever the shadow follows the animation, its alpha is the background's alpha times
    /// shadow_Alpha, so it peaks at 0.3.
    /// </summary>
    public UISprite[] shadow_Sprite;

    // Wood
    public GameObject wood_Top_Pivot;
    public GameObject wood_Bottom_Pivot;

    public GameObject[] wood_Left_Objs;
    public GameObject[] wood_Right_Objs;

    // Text
    public GameObject text_Root;

    public GameObject[] text_Objs;
    public UILabel[] text_Labels;

    // Count
    public GameObject count_Root;

    public GameObject circle_Obj;
    public UISprite circle_Sprite;

    public GameObject percentage_Obj;
    public UILabel percentage_Label;

    /// <summary>
    /// flower_Objs and flower_Sprites are indexed together, so flower_Sprites needs at least as
    /// many entries as flower_Objs. The flower count also decides how progress is split into bands.
    /// </summary>
    public GameObject[] flower_Objs;
    public UISprite[] flower_Sprites;

    // First
    public _Progress _progress = new _Progress();

    /// <summary>
    /// Holds the counter state for Progress_Run: max is the value progress wraps at, and timer,
    /// time and time_Speed are passed to Term_Timer_Step.
    /// </summary>
    public class _Progress
    {
        // Set
        public float timer;

        // Reference
        public readonly int max = 100;
        public readonly float time = 1;
        public readonly float time_Speed = 400;
    }

    // Second
    public States states = new States();
    public Styles styles = new Styles();
    public Steps steps = new Steps();
    public Types types = new Types();

    public Positions positions = new Positions();

    public Sprite_Steps sprite_Steps = new Sprite_Steps();
    public Sprite_Names sprite_Names = new Sprite_Names();

    public Anim anim = new Anim();

    // Set
    [NonSerialized] public int progress;
    /// <summary>
    /// [NonSerialized] keeps Unity from saving these public runtime values with the component.
    /// </summary>
    [NonSerialized] public int progress_Max;

    /// <summary>
    /// True while an In or Out animation is playing; UpDate does nothing when it is false.
    /// </summary>
    [NonSerialized] public bool active;

    /// <summary>
    /// state holds the States value from In and chooses the action when the entering animation
    /// ends. step is one of Steps and type is one of Types.
    /// </summary>
    [NonSerialized] public int state;
    [NonSerialized] public int step;
    [NonSerialized] public int type;

    // Reference
    [NonSerialized] public float timer;
    /// <summary>
    /// Duration of the in and out animations, and the time span of both curves built in Init.
    /// </summary>
    public const float time = 0.25f;

    public const float shadow_Alpha = 0.3f;

    /// <summary>
    /// These int fields are zero until Init_Array gives them their values, so comparisons against
    /// them only hold after Init.
    /// </summary>
    public class States
    {
        public int _new;
        public int load;
        public int traverse;
    }

    public class Styles
    {
        public int wood;
        public int message;
    }

    public class Steps
    {
        public int stay;
        public int _in;
        public int _out;
    }

    public class Types
    {
        public int flower;
        public int soil;
    }

    public class Positions
    {
        /// <summary>
        /// Vertical offset where the wood panels start an entering animation: the top panel at 43,
        /// the bottom one at its Opposite.
        /// </summary>
        public readonly float wood_Outside = 43;
    }

    public class Sprite_Steps
    {
        /// <summary>
        /// Sprite frame for a fully grown flower in flower mode, and the upper bound of the
        /// partial-frame loop.
        /// </summary>
        public int flower = 4;
    }

    public class Sprite_Names
    {
        // First
        public Circle circle = new Circle();

        public class Circle
        {
            public string light = "Loading_Circle_Light";
            public string dark = "Loading_Circle_Dark";
        }

        // Second
        public string flower = "Loading_Flower";
    }

    public class Anim
    {
        public AnimationCurve position;
        public AnimationCurve alpha;
    }

    /// <summary>
    /// Must run before In, Style or the progress methods, since those compare against the values
    /// Init_Array assigns. It leaves the wood style showing with no progress, no animation running
    /// and the resolution text set.
    /// </summary>
    public void Init()
    {
        Init_Array();

        // Animation
        anim.position = AnimationCurve.Linear(0, positions.wood_Outside, UI_Loading.time, 0);
        // Both curves are linear, so halfway through, at time 0.125, position evaluates to 21.5
        // and alpha to 0.5.
        anim.alpha = AnimationCurve.Linear(0, 0, UI_Loading.time, 1);

        // Position
        PosSetX(bg_Left_Obj, _Screen.width.Half().Opposite());
        PosSetX(bg_Right_Obj, _Screen.width.Half());

        PosSetX(shadow_Left_Obj, _Screen.width.Half().Opposite());
        PosSetX(shadow_Right_Obj, _Screen.width.Half());

        bg_Color_Sprite.width = _Screen.width + 2;

        // The loop length comes from wood_Left_Objs, so wood_Right_Objs needs at least as many
        // entries.
        for (int i = 0; i < wood_Left_Objs.Length; i++)
        {
            PosSetX(wood_Left_Objs[i], _Screen.width.Half().Opposite());
            PosSetX(wood_Right_Objs[i], _Screen.width.Half());
        }

        Active(mag.ui.fade_Root, false);

        Style(styles.wood);

        Progress_Clear();

        False(ref active);

        Set(ref step, steps.stay);
        Set(ref type, types.flower);

        Text(mag.init._text.resolution);
    }

    /// <summary>
    /// Each group resets order to -1 before its Order calls, so numbering starts afresh per group
    /// and values only need to differ within one group. Adding a constant to a group means adding
    /// an Order call here.
    /// </summary>
    void Init_Array()
    {
        // States
        int order = -1;

        Order(ref order, ref states._new);
        Order(ref order, ref states.load);
        Order(ref order, ref states.traverse);

        // Styles
        order = -1;

        Order(ref order, ref styles.wood);
        Order(ref order, ref styles.message);

        // Steps
        order = -1;

        Order(ref order, ref steps.stay);
        Order(ref order, ref steps._in);
        Order(ref order, ref steps._out);

        // Types
        order = -1;

        Order(ref order, ref types.flower);
        Order(ref order, ref types.soil);
    }

    /// <summary>
    /// Styles other than wood and message only activate root. The message style leaves the shadow
    /// untouched and uses the dark circle sprite instead of the light one.
    /// </summary>
    public void Style(int Style)
    {
        Active(root);

        if (Style == styles.wood)
        {
            // Wood
            Active(wood_Top_Pivot);
            Active(wood_Bottom_Pivot);

            PosSetY(wood_Top_Pivot, 0);
            PosSetY(wood_Bottom_Pivot, 0);

            // Backgound
            Active(bg_Root);
            Sprite_Alphas(ref bg_Sprite, 1);

            // Shadow
            Active(shadow_Root);
            Sprite_Alphas(ref shadow_Sprite, UI_Loading.shadow_Alpha);

            // Count
            Active(count_Root);
            Active(circle_Obj);

            Sprite_Refresh(ref circle_Sprite, sprite_Names.circle.light);
            Sprite_Alpha(ref circle_Sprite, 1);
        }

        else if (Style == styles.message)
        {
            // Wood
            Active(wood_Top_Pivot, false);
            Active(wood_Bottom_Pivot, false);

            // Background
            Active(bg_Root, false);

            // Count
            Active(count_Root);
            Active(circle_Obj);

            Sprite_Refresh(ref circle_Sprite, sprite_Names.circle.dark);
            Sprite_Alpha(ref circle_Sprite, 1);
        }
    }

    /// <summary>
    /// Type defaults to -1 and is passed on unchanged to Language_Set.
    /// </summary>
    public void Text(string Text, int Type = -1)
    {
        Active(text_Root);

        Language_Set(text_Objs, ref text_Labels, Text, Type);
    }

    /// <summary>
    /// The first argument is stored in type, which Progress_Refresh tests to choose flower or soil
    /// display. progress restarts at zero, and progress_Max becomes the 100 percent point.
    /// </summary>
    public void Progress_New(int State, int Progress_Max)
    {
        Set(ref type, State);

        Zero(ref progress);

        Set(ref progress_Max, Progress_Max);
    }

    public void Progress_Clear()
    {
        Active(percentage_Obj, false);

        Progress_Flower_Clear();
    }

    public void Progress_Flower_Clear()
    {
        Actives(flower_Objs, false);
    }

    public void Progress_Set_Refresh(int Progress)
    {
        Set(ref progress, Progress);

        Progress_Refresh();
    }

    public void Progress_Refresh()
    {
        Active(percentage_Obj);
        // The division is done in float and the int cast truncates: progress 37 of progress_Max 50
        // shows 74. A progress_Max of zero does not throw here, because the division is in float.
        Label_Text(ref percentage_Label, ((int)((float)progress / (float)progress_Max * 100)).ToString());

        if (type == types.flower) { Progress_Refresh_Flower(); }

        else if (type == types.soil)
        {
            // Soil mode splits progress_Max into flower count + 1 bands. With max 100 and 4
            // flowers, step is 20 and flower i appears at 20·(i+1), so the last one appears at 80.
            // Flowers below their threshold are not hidden here, and the ones shown use frame 5.
            float step = (float)progress_Max / (flower_Objs.Length + 1);

            for (int i = 0; i < flower_Objs.Length; i++)
            {
                if (progress >= (step * (i + 1)))
                {
                    Active(flower_Objs[i]);
                    Sprite_Refresh(ref flower_Sprites[i], sprite_Names.flower, 5);
                }
            }
        }
    }

    public void Progress_Refresh_Flower()
    {
        // Flower mode gives each flower a band of step_1 and grows it through frames 1 to 3 in
        // quarter-band steps before the full frame. With max 100 and 4 flowers, step_1 is 20 and
        // step_2 is 5. At progress 33, flower 0 is full and flower 1 gets frame 2: thresholds 25
        // and 30 pass, 35 does not.
        float step_1 = (float)progress_Max / (flower_Objs.Length + 1);
        float step_2 = step_1 / 4;

        for (int i = 0; i < flower_Objs.Length; i++)
        {
            if (progress >= step_1 * (i + 1))
            {
                Active(flower_Objs[i]);
                Sprite_Refresh(ref flower_Sprites[i], sprite_Names.flower, sprite_Steps.flower);
            }

            else
            {
                // j climbs, so the last threshold passed wins and the sprite ends on the highest
                // frame reached. If none pass, the flower is left as it was.
                for (int j = 1; j < sprite_Steps.flower; j++)
                {
                    if (progress >= (step_1 * i) + (step_2 * j))
                    {
                        Active(flower_Objs[i]);
                        Sprite_Refresh(ref flower_Sprites[i], sprite_Names.flower, j);
                    }
                }
            }
        }
    }

    /// <summary>
    /// When Term_Timer_Step returns true, the display is redrawn. Once progress passes
    /// _progress.max it is reduced by that amount and the flowers are cleared, so 101 becomes 1 and
    /// the row starts over. The wrap uses _progress.max while the flower thresholds use
    /// progress_Max.
    /// </summary>
    public void Progress_Run()
    {
        if (Term_Timer_Step(ref progress, ref _progress.timer, _progress.time, _progress.time_Speed.TiMe(), true))
        {
            if (progress > _progress.max)
            {
                progress -= _progress.max;

                Progress_Clear();
            }

            Progress_Refresh_Flower();
        }
    }

    /// <summary>
    /// Starts the entering animation from its first-frame values: panels at plus and minus
    /// wood_Outside, and background and shadow fully transparent. Circle, text and progress stay
    /// hidden until it finishes. The main state is switched to loading_Animation first.
    /// </summary>
    public void In(int State)
    {
        mag.main.State__Set(_State.loading_Animation);

        Set(ref state, State);

        // Active
        True(root);

        // Wood
        True(wood_Top_Pivot);
        True(wood_Bottom_Pivot);

        PosSetY(wood_Top_Pivot, positions.wood_Outside);
        PosSetY(wood_Bottom_Pivot, positions.wood_Outside.Opposite());

        // Background
        True(bg_Root);
        Sprite_Alphas(ref bg_Sprite, 0);

        // Shadow
        True(shadow_Root);
        Sprite_Alphas(ref shadow_Sprite, 0);

        // Count
        True(count_Root);
        False(circle_Obj);

        // Text
        False(text_Root);

        Progress_Clear();

        Set(ref step, steps._in);

        Zero(ref timer);

        True(ref active);
    }

    /// <summary>
    /// Starts the leaving animation from wherever the panels and sprites currently are. Text and
    /// counter are hidden at once rather than animated.
    /// </summary>
    public void Out()
    {
        // Text
        Active(text_Root, false);

        // Count
        Active(count_Root, false);

        Set(ref step, steps._out);

        Zero(ref timer);

        True(ref active);
    }

    public void UpDate()
    {
        if (active)
        {
            // While Term_Timer reports the duration not yet reached, the curves are sampled. Once
            // it reports done, the else branch writes final values and ends the animation.
            if (!Term_Timer(ref timer, UI_Loading.time, false))
            {
                if (step == steps._in)
                {
                    PosSetY(wood_Top_Pivot, anim.position.Evaluate(timer));
                    PosSetY(wood_Bottom_Pivot, anim.position.Evaluate(timer).Opposite());

                    Sprite_Alphas(ref bg_Sprite, anim.alpha.Evaluate(timer));
                    Sprite_Alphas(ref shadow_Sprite, anim.alpha.Evaluate(timer) * UI_Loading.shadow_Alpha);
                }

                else
                {
                    // Out plays the In curves backwards: at timer 0 it samples time 0.25 (panels
                    // at 0, alpha 1), and at timer 0.25 it samples time 0 (panels at 43, alpha 0).
                    float time = UI_Loading.time - timer;

                    PosSetY(wood_Top_Pivot, anim.position.Evaluate(time));
                    PosSetY(wood_Bottom_Pivot, anim.position.Evaluate(time).Opposite());

                    Sprite_Alphas(ref bg_Sprite, anim.alpha.Evaluate(time));
                    Sprite_Alphas(ref shadow_Sprite, anim.alpha.Evaluate(time) * UI_Loading.shadow_Alpha);
                }
            }

            else
            {
                // Final values are written explicitly so the screen ends exactly at rest, not on
                // the last sampled frame.
                if (step == steps._in)
                {
                    // Wood
                    PosSetY(wood_Top_Pivot, 0);
                    PosSetY(wood_Bottom_Pivot, 0);

                    // Background
                    Sprite_Alphas(ref bg_Sprite, 1);

                    // Shadow
                    Sprite_Alphas(ref shadow_Sprite, UI_Loading.shadow_Alpha);

                    // Count
                    Active(circle_Obj);

                    Sprite_Refresh(ref circle_Sprite, sprite_Names.circle.light);
                    Sprite_Alpha(ref circle_Sprite, 1);

                    // After setting the message, new and load each start deleting the auto-save
                    // entry with the matching delete state. traverse instead loads the main level.
                    if (state == states._new)
                    {
                        Text(mag.ui.menu.world._new.messages.prepareing);

                        mag.data.delete._Start(mag.data._key.id.auto_Save, mag.data.delete.__state._new);
                    }

                    else if (state == states.load)
                    {
                        Text(mag.ui.menu.world.worlds._text.load.progress);

                        mag.data.delete._Start(mag.data._key.id.auto_Save, mag.data.delete.__state.load);
                    }

                    else if (state == states.traverse)
                    {
                        Global.Application_Load_Level(Global._application_Level.main);
                    }
                }

                else
                {
                    // After Out the whole screen is hidden, then the gameplay update check runs.
                    False(root);

                    mag.ui.gameplay.update.Check__Update();
                }

                // Back to stay and inactive, so further UpDate calls do nothing until the next In
                // or Out.
                Set(ref step, steps.stay);

                False(ref active);
            }
        }
    }
}
