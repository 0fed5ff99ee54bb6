/*
 * Drives two pieces of the 2D gameplay UI: a tile-by-tile replay of the visible scene and a paged
 * storage panel of buttons. UI_Gameplay_Photo_Camera only holds anchor objects. In
 * UI_Gameplay_Playback, _Start starts a fade and Enable hides the live scene and gathers every
 * non-empty visible tile into a ready list. _Update then moves a random ready entry into a build
 * list on each timer tick and redraws the built tiles. Skip, or the last ready entry, leads to
 * Stay; End fades out, and Disable restores what Enable hid. UI_Gameplay_Storage shows or hides
 * its pages, refreshes their buttons, and its Term_Button_Enable decides whether playback may
 * start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Four inspector-filled arrays of objects grouped by screen edge; nothing in this class reads
/// them.
/// </summary>
public class UI_Gameplay_Photo_Camera : MonoBehaviour
{
  // -----------------------------------------------
  // Inspector: References

  // Anchors
  public GameObject[] anchor_Top_Objs,
                      anchor_Bottom_Objs,
                      anchor_Left_Objs,
                      anchor_Right_Objs;
}
/// <summary>
/// Runs the replay as a small state machine in state (fade, build, stay), working alongside the
/// global mag.main state, which moves through playback_Fade and playback.
/// </summary>
public class UI_Gameplay_Playback : MyBehaviour
{
  // -----------------------------------------------
  // Inspector: References

  public Manager mag;
  public UI_Gameplay gp;


  // -----------------------------------------------
  // Playback

  [NonSerialized]
  public int state; public __State __state = new __State();
  public class __State
  {
    /// <summary>
    /// Compared only with each other and with state, so what matters is that they differ, not their
    /// values.
    /// </summary>
    public int fade,
               build,
               stay,
               end;
  }

  /// <summary>
  /// Used for both the opening fade in _Start and the closing fade in End.
  /// </summary>
  [NonSerialized]
  public readonly float fade_Speed = 2f;

  // Build
  public _Build _build = new _Build();
  /// <summary>
  /// Pacing for the build phase: timer counts toward time, the delay between two built tiles.
  /// </summary>
  public class _Build
  {
    // Time
    public float timer,
                 time;
          /// <summary>
          /// all_Max is the total budget spread over all ready tiles; tile_Max is then applied per
          /// tile through Check_Limit_Bigger in Enable.
          /// </summary>
          public _Time _time = new _Time();
          public class _Time
          {
            public readonly float tile_Max = 0.1f,
                                  all_Max = 10f;
          }
    /// <summary>
    /// When more than this many tiles have been built one by one, _Update calls Skip, so the
    /// remainder appears in a single step.
    /// </summary>
    public readonly int limit = 300;

    public Sound sound = new Sound();
    /// <summary>
    /// Separate timer for the build sound, so its rhythm does not depend on the tile interval.
    /// </summary>
    public class Sound
    {
      public float timer;
      public readonly float time = 0.075f;
    }
  }

  // Tiles
  public _Tiles _tiles = new _Tiles();
  /// <summary>
  /// Each entry is an int[5] laid out as depth, world X, world Y, display I, display J. Build_Tile
  /// and Build_Refresh read it by that position, so the order of writes in Enable must not change.
  /// </summary>
  public class _Tiles
  {
    public List<int[]> ready = new List<int[]>(),
                         build = new List<int[]>();
  }


  public void Init()
    {
      Init_State();
    }
      /// <summary>
      /// Each state field gets its number from Order, starting from index -1. The calls run in the
      /// order fade, build, stay, end, and reordering them changes which value each state receives.
      /// </summary>
      void Init_State()
        {
          int index = -1;

          Order(ref index, ref __state.fade);
          Order(ref index, ref __state.build);
          Order(ref index, ref __state.stay);
          Order(ref index, ref __state.end);
        }

  // Start
  public void _Start()
    {
      // Enable
      if (gp.storage.Term_Button_Enable())
      {
        // Window
        gp.window.Disable();

        // State
        mag.main.State__Set(_State.gameplay.playback_Fade);
        // Only the local state changes here; entering build is not done in this class.
        Set(ref state, __state.fade);

        // Effect
        mag.ui.Fade_Set
        (
          forward,
          Speed:        fade_Speed,
          State:        mag.ui.fade.states.playback.start_Out
        );

        // Sound
        mag.sound.Tap();
      }
    }
    // Enable
    public void Enable()
      {
        // Disable
        Active(gp.main_Root, false);
        // Zoom-out, player, objects, guests and tile effects are hidden for the replay; Disable
        // turns them back on in the same grouping.
        gp.Zoom_Out_Enable(false);
        Active(mag.player.image.root, false);
        Active(mag.objects.root, false);
        mag.guest.Enable(false);
        Active(mag.tile_Sprite.effect.root, false);

        // State
        mag.main.State__Set(_State.gameplay.playback);

        // Second Buttons
        Active(gp.second_Button_Skip_Root, true);

        // Build
        Set(ref _build.timer, 0f);
        // Both lists and the sprite animations are emptied so a second replay starts from nothing.
        _tiles.ready.Clear();
        _tiles.build.Clear();
        mag.tile_Sprite.animation.Clear();

        // Each Tile
        int until_I = (int) mag.graphic.tile.display.bottom_Left.x,
            until_J = (int) mag.graphic.tile.display.top_Right.x,
            until_K = (int) mag.graphic.tile.display.bottom_Left.y,
            until_L = (int) mag.graphic.tile.display.top_Right.y;
        // Walks display columns from bottom_Left.x up to, but not including, top_Right.x, and rows
        // from bottom_Left.y to top_Right.y, both as truncated ints.
        for (int i = until_I; i < until_J; i++)
        {
          for (int j = until_K; j < until_L; j++)
          {
            // The display rectangle can reach past the tile grid, so cells outside
            // mag.tile.classes are skipped before any array is indexed.
            if (Term_Inside_Tile_Length(i, j))
            {
              // Each Depth
              for (int k = 0; k < _Tile.depth.display; k++)
              {
                // World
                int pivot_Id = 0,
                    pivot_Y  = 0;
                // Converts display cell (i, j) into world coordinates in pivot_Id and pivot_Y,
                // taking the world's bottom-left corner as the origin.
                mag.graphic.Tile_Loop
                (
                  X:                ref pivot_Id,
                  Y:                ref pivot_Y,
                  I:                i,
                  J:                j,

                  Bottom_Left_X:    (int) mag.graphic.tile.world.bottom_Left.x,
                  Bottom_Left_Y:    (int) mag.graphic.tile.world.bottom_Left.y
                );

                // Reset Objects
                for (int id = 0; id < mag.tile.classes[i, j].objs[k].Length; id++)
                {
                  // Hides every object at this depth of the cell, so nothing shows until the tile
                  // is rebuilt.
                  Actives(mag.tile.classes[i, j].objs[k], false);
                }

                // Collect
                if (mag.tile.Inside_World_Y(pivot_Y) && !mag.tile.Term_Tile_Empty(pivot_Id, pivot_Y, k))
                {
                  // A tile is queued only when its world row is inside the world and its tile at
                  // this depth is not empty. One cell can add up to depth.display entries.
                  _tiles.ready.Add(new int[5]);
                  // pivot_L is the index of the entry just added; id advances by one after each of
                  // the five writes.
                  int pivot_L = _tiles.ready.Count - 1,
                      id      = 0;
                  
                  // Tile
                  Set(ref _tiles.ready[pivot_L][id], k);
                  id++;

                  // World
                  Set(ref _tiles.ready[pivot_L][id], pivot_Id);
                  id++;
                  Set(ref _tiles.ready[pivot_L][id], pivot_Y);
                  id++;

                  // Display
                  Set(ref _tiles.ready[pivot_L][id], i);
                  id++;
                  Set(ref _tiles.ready[pivot_L][id], j);
                  id++;
                }
              }

              // Hides the cell's own object once all its depths are handled; Build_Refresh draws
              // it again.
              Active(mag.tile.objs[i, j], false);
            }
          }
        }

        // Time
        if (_tiles.ready.Count > 0) 
          Set(ref _build.time, (_build._time.all_Max / _tiles.ready.Count));
        else
          Set(ref _build.time, 0f);
        // Example: 200 ready tiles give 10 / 200 = 0.05 s per tile, and 40 tiles give 0.25 s
        // before the tile_Max check. With no tiles the time is 0, and the first build tick then
        // meets an empty ready list and skips.
        Check_Limit_Bigger(ref _build.time, _build._time.tile_Max);

        // Sound
        Set(ref _build.sound.timer, 0f);
      }
      // Term
      bool Term_Inside_Tile_Length(int I, int J)
        {
          // Z < Length
          if   (I >=            0                        && 
                J >=            0                        && 
                I <  mag.tile.classes.GetLength(0)       && 
                J <  mag.tile.classes.GetLength(1))
            return true;
          else
            return false;
        }
    // Disable
    public void Disable()
      {
        // Clear
        _tiles.ready.Clear();
        _tiles.build.Clear();

        // Second Buttons
        Active(gp.second_Button_Skip_Root, false);

        // Buttons
        Active(gp.button_Hide,              false);
        Active(gp.button_Take_Photo,        false);
        Active(gp.button_Zoom_Playback_Obj, false);
        Active(gp.button_Zoom_Edit_Mode_Obj, false);

        // Enable
        Active(gp.main_Root, true);
        if (mag.camera.zoom.state == mag.camera.zoom.state_Max) gp.Zoom_Out_Enable(true);
        Active(mag.player.image.root, true);
        Active(mag.objects.root, true);
        mag.guest.Enable(true);
        Active(mag.tile_Sprite.effect.root, true);
      }
    /// <summary>
    /// Per-frame update. It does work only while the global state is playback and the local state
    /// is build.
    /// </summary>
    public void _Update()
    {
      // Build
      if (Term_Update_Build())
      {
        // Timer
        if (Term_Timer(ref _build.timer, _build.time, true))
        {
          // Skip
          if (_tiles.build.Count > _build.limit || _tiles.ready.Count == 0)
          {
            // Ends the build once more than _build.limit tiles are built or nothing is left, and
            // returns before any ready entry is read.
            Skip();
            return;
          }
          else
          {
            // Random List Id
            int build_List_Id = UnityEngine.Random.Range(0, _tiles.ready.Count),
                order_Id      = 0,

            // List
                tile_Id     = _tiles.ready[build_List_Id][order_Id];
          // Only depth, world X and world Y are read here; the display fields are copied as they
          // are by Build_Tile.
          order_Id++;
          int world_Id    = _tiles.ready[build_List_Id][order_Id];
          order_Id++;
          int world_Y     = _tiles.ready[build_List_Id][order_Id];
          order_Id++;

            // The mesh id is read before building so the add effect can show the same tile.
            int mesh_Id = mag.tile.tiles[world_Id, world_Y, tile_Id].id;

            // Instantiate
            Build_Tile(build_List_Id);

            // Current Tiles
            Build_Refresh();

            // Add Effect
            mag.effect._tile.Tile
            (
              Tiles:    mag.tile.tiles,
              Effect_Id: mag.effect._id.tile.add,
              Position: new Vector2(world_Id, world_Y),
              Depth:    tile_Id,
              Id:       mesh_Id
            );

            // Remove Ready List
            if (_tiles.ready.Count > 1) 
            {
              // An entry leaves the ready list only after it is copied, so build_List_Id stays
              // valid for Build_Tile. Removing from the middle is why a new random index is drawn
              // each tick.
              _tiles.ready.RemoveAt(build_List_Id);
            }
            else 
            { 
              // Stay
              Stay();
              // The last entry is not removed here; Stay clears the whole ready list instead.
              return; 
            }
          }
        }

        // Runs on every build frame, outside the tile timer, so the add sound follows its own
        // 0.075 s interval.
        Build_Sound();
      }
    }
    /// <summary>
    /// Both conditions are needed: the local state can still read build while the global state has
    /// moved on.
    /// </summary>
    bool Term_Update_Build()
      {
        // Build
        if (mag.main.Term__State(_State.gameplay.playback) && state == __state.build)
          return true;
        else
          return false;
      }
    /// <summary>
    /// Appends a copy of ready[List_Id] to the build list. The loop uses the new entry's length of
    /// 5, which matches the ready entries.
    /// </summary>
    void Build_Tile(int List_Id)
      {
        _tiles.build.Add(new int[5]);
        int build_I = _tiles.build.Count - 1;
        for (int id = 0; id < _tiles.build[build_I].Length; id++)
        {
          Set(ref _tiles.build[build_I][id], _tiles.ready[List_Id][id]);
        }
      }
    /// <summary>
    /// Redraws every built tile from scratch on each call, so with n built tiles one tick does n
    /// draws; limit keeps that bounded.
    /// </summary>
    void Build_Refresh()
      {
        // world marks which depths had a non-empty tile drawn so far in this pass. It grows as the
        // loop runs and goes to Tile_Disable_Alpha after each tile.
        bool[] world = new bool[_Tile.depth.number];
        // Shared across all tiles of one pass by ref, so the animation check can record which
        // sound ids came up.
        bool[] animation_Sound = new bool[mag.graphic._sound._id.number];
        if (_tiles.build.Count > 0)
        {
          for (int build_I = 0; build_I < _tiles.build.Count; build_I++)
          {
            // (id, x, z)
            int    n = 0,
                   nTile_Id = _tiles.build[build_I][n],
                   n_World_X = _tiles.build[build_I][++n],
                   n_World_Y = _tiles.build[build_I][++n],
                   n_Display_X = _tiles.build[build_I][++n],
                   n_Display_Z = _tiles.build[build_I][++n],

                   tile_Mesh_Id = mag.tile.tiles[n_World_X, n_World_Y, nTile_Id].id;

            // Tile
            if (tile_Mesh_Id != _Tile.id.empty)
            {
              // Each ++n moves to the next field of the entry, so the declarations read depth,
              // world X, world Y, display X and display Z in layout order.
              mag.tile_Sprite._Set
              (
                Tiles:    mag.tile.tiles,
                Depth:    nTile_Id,
                X:        n_World_X,
                Y:        n_World_Y,
                I:        n_Display_X,
                J:        n_Display_Z,

                Is_Animation: false
              );
              // Drawn without animation first, then handed to the animation check with the same
              // coordinates.
              mag.tile_Sprite.animation.Check
              (
                tile_Getter:  mag.tile.tiles,
                mesh_Id:      tile_Mesh_Id,
                world_X:      n_World_X,
                world_Y:      n_World_Y,
                display_X:    n_Display_X,
                display_Z:    n_Display_Z,

                animation_Sound: ref animation_Sound
              );
              // Only non-empty tiles mark their depth, but the alpha step below runs for every
              // built entry.
              True(ref world[nTile_Id]);
            }

            // Alpha
            mag.graphic.Tile_Disable_Alpha(n_World_X, n_World_Y, n_Display_X, n_Display_Z, world);
          }
        }
      }
    /// <summary>
    /// Plays the add sound each time its own timer fires during the build.
    /// </summary>
    void Build_Sound()
      {
        if (Term_Timer(ref _build.sound.timer, _build.sound.time, true))
        {
          mag.sound.Tile__Add();
        }
      }
  // Stay
  void Stay()
    {
      // Clear
      _tiles.ready.Clear();

      // State
      Set(ref state, __state.stay);

      // Second Buttons
      Active(gp.second_Button_Skip_Root, true);

      // Buttons
      Active(gp.button_Hide,        true);
      Active(gp.button_Take_Photo,  true);
      // Tile effects come back here, while player, objects and guests wait for Disable.
      Active(mag.tile_Sprite.effect.root, true);

      // Camera
      mag.graphic.Refresh_Now();
    }
  // Skip
  public void Skip()
    {
      // Remaing
      if (_tiles.ready.Count > 0)
      {
        // Build
        for (int ready_I = 0; ready_I < _tiles.ready.Count; ready_I++)
        {
          // Builds the remaining entries in list order rather than at random, then redraws once
          // instead of once per tile.
          Build_Tile(ready_I);
        }

        // Refresh
        Build_Refresh();
      }
      
      // Stay
      Stay();
    }
  // Hide
  public void Hide(bool Is_Enable)
    {
      // Shows or hides the second UI root; the caller chooses the direction.
      Active(gp.second_Root, Is_Enable);
      mag.sound.Tap();
    }

  // End
  public void End()
    {
      // Set
      Set(ref state, __state.fade);

      // Effect
      mag.ui.Fade_Set
      (
        forward,
        Speed:   fade_Speed,
        State:   mag.ui.fade.states.playback.end_Out
      );
    }


  // -----------------------------------------------
  // Core
  public void Input__Back()
  {
    // Build
    if (state == __state.build)
    {
      // Back during the build finishes it at once; back while staying starts the end fade. In any
      // other state it does nothing.
      Skip();
    }

    // Stay
    else if (state == __state.stay)
    {
      End();
    }
  }

  // Current
  public bool Term_Is_Stay()
    {
      // True only when both the global state is playback and the local state is stay.
      if (mag.main.state == _State.gameplay.playback && state == __state.stay)
        return true;
      else
        return false;
    }
}
/// <summary>
/// Storage panel: a root holding page_Objs pages, opened and closed by _Switch, with Toggle moving
/// between pages.
/// </summary>
public class UI_Gameplay_Storage : MyBehaviour
{
  // -----------------------------------------------
  // Inspector: Reference

  public Manager mag;
  public UI_Gameplay gp;

  // Root
  public GameObject root;

  // Buttons
  public GameObject[] page_Objs;
  public GameObject button_Hide_Obj;
  public GameObject button_Weather_Obj;
  public UISprite   button_Weather_Sprite;
  public GameObject button_Period_Obj;
  public UISprite   button_Period_Sprite;
  public GameObject button_Background_Obj;
  public UISprite   button_Background_Sprite;
  public GameObject button_Toggle_Mode_Root;
  public GameObject button_Toggle_Mode_Obj;
  public UISprite   button_Toggle_Mode_Sprite;
  public GameObject button_Edit_Mode_Obj;
  public UISprite   button_Edit_Mode_Sprite;
  public GameObject button_Camera_Obj;
  public GameObject button_Playback_Obj;
  public UISprite   button_Playback_Sprite;
  public GameObject button_Video_Record_Obj;
  public UISprite   button_Video_Record_Sprite;
  public GameObject button_Take_Photo_Obj;
  public GameObject button_Toggle_Obj;
  public GameObject button_Toggle_Sprite_Obj;
  public UISprite   button_Toggle_Sprite;
  public GameObject button_Toggle_Label_Obj;
  public UILabel    button_Toggle_Label;
  public GameObject button_Root,
                    button_Pivot,
                    button_Obj;
  public UISprite   button_Sprite;
  public BoxCollider button_Collider;


  // -----------------------------------------------
  // Button

  [NonSerialized]
  public bool enable;
  /// <summary>
  /// page is 1-based; page_Objs[page - 1] is the page shown.
  /// </summary>
  int     page_Max;
  [NonSerialized]
  public int  page = 1;


  /// <summary>
  /// page_Max comes from the inspector array, so Init must run before Toggle for paging to have a
  /// range.
  /// </summary>
  public void Init()
  {
    // Page
    Set(ref page_Max, page_Objs.Length);

    // Refresh
    Refresh();
  }


  // -----------------------------------------------
  // Switch
  public void _Switch()
    {
      // Window
      gp.window.Disable();

      // Flips the open flag, then Refresh applies it to every dependent object.
      Switch(ref enable);
      Refresh();

      // Sound
      mag.sound.Tap();
    }


    // Enable
    public void Enable(bool Enable)
      {
        // Sets enable to the given value instead of flipping it, then applies it the same way as
        // _Switch.
        Active(ref enable, Enable);
        
        Refresh();
      }


    // Refresh
    public void Refresh()
      {
        // Disable
        if (!enable)
        {
          // Top-Left in Instrument
          if      (gp.piano.Term_Active())
            Active(gp.piano.cls.button_UI_Obj, true);
          else if (gp.vibraphone.Term_Active())
            Active(gp.vibraphone.cls.button_UI_Obj, true);
          else if (gp.drum_Kit.Term_Active())
            Active(gp.drum_Kit.cls.button_UI_Obj, true);
          else if (gp.trumpet.Term_Active())
            Active(gp.trumpet.cls.button_UI_Obj, true);
          else if (gp.taiko.Term_Active())
            Active(gp.taiko.cls.button_UI_Obj, true);
          else if (gp.temple_Block.Term_Active())
            Active(gp.temple_Block.cls.button_UI_Obj, true);

          // Top-Left in Gameplay
          if (!gp.Term_Instrument())
            mag.ui.gameplay.Top_Left_Enable(true);


          // Coordinate
          gp.Coord_Check_Active();

          // Button
          ScaleSetX(button_Obj, 1f);

          // Storage
          Active(root, false);
        }
        // Enable
        else
        {
          // Top-Left in Instrument
          if      (gp.piano.Term_Active())
            Active(gp.piano.cls.button_UI_Obj, false);
          else if (gp.vibraphone.Term_Active())
            Active(gp.vibraphone.cls.button_UI_Obj, false);
          else if (gp.drum_Kit.Term_Active())
            Active(gp.drum_Kit.cls.button_UI_Obj, false);
          else if (gp.trumpet.Term_Active())
            Active(gp.trumpet.cls.button_UI_Obj, false);
          else if (gp.taiko.Term_Active())
            Active(gp.taiko.cls.button_UI_Obj, false);
          else if (gp.temple_Block.Term_Active())
            Active(gp.temple_Block.cls.button_UI_Obj, false);

          // Top-Left in Gameplay
          mag.ui.gameplay.Top_Left_Enable(false);


          // Coordinate
          gp.Coord_Check_Active();

          // Button
          ScaleSetX(button_Obj, -1f);

          // Storage
          Active(root, true);
          // Only the open branch updates the page label and the pages, so their contents refresh
          // when the panel is shown.
          Label_Text(ref button_Toggle_Label, page.ToString());
          // Exactly one page is active, the one at index page - 1; the rest are hidden.
          for (int page_I = 0; page_I < page_Objs.Length; page_I++)
          {
            // Page
            if (page_I == page - 1)
            {
              Active(page_Objs[page_I], true);

              // Refresh
              if       (page == 1)
              {
                // Each page refreshes only its own buttons, and only while visible.
                Weather_Refresh();
                Period_Refresh();
                Background_Refresh();
                gp.toggle_Mode.Refresh();
                Edit_Mode_Refresh();
              }
              else if (page == 2)
              {
                // Page 2 covers the playback and video record buttons; any page beyond 2 is shown
                // without a refresh.
                gp.storage.Playback_Refresh();
                Video_Record_Refresh();
              }
            }
            // Disable
            else
            {
              Active(page_Objs[page_I], false);
            }
          }
        }
      }


  public void Toggle()
    {
      // Window
      gp.window.Disable();

      // Advances page through Add_Loop within 1 to page_Max, then Refresh shows the matching page
      // and relabels the button.
      Add_Loop(ref page, 1, page_Max, 1, 1);
      Refresh();

      // Sound
      mag.sound.Tap();
    }


  /// <summary>
  /// Playback and the edit mode button require single mode with no instrument open.
  /// </summary>
  public bool Term_Button_Enable()
    {
      if (mag.multi.Term_Single_Mode() && !gp.Term_Instrument())
        return true;
      else
        return false;
    }
      /// <summary>
      /// Weather, period and background share one rule: full alpha in single server mode, dimmed
      /// otherwise.
      /// </summary>
      void Weather_Refresh()
        {
          if (mag.multi.Term_Single_Server_Mode())
            Sprite_Alpha(ref button_Weather_Sprite, mag.ui.button.alpha.on);
          else
            Sprite_Alpha(ref button_Weather_Sprite, mag.ui.button.alpha.off);
        }
      void Period_Refresh()
        {
          if (mag.multi.Term_Single_Server_Mode())
            Sprite_Alpha(ref button_Period_Sprite, mag.ui.button.alpha.on);
          else
            Sprite_Alpha(ref button_Period_Sprite, mag.ui.button.alpha.off);
        }
      void Background_Refresh()
        {
          if (mag.multi.Term_Single_Server_Mode())
            Sprite_Alpha(ref button_Background_Sprite, mag.ui.button.alpha.on);
          else
            Sprite_Alpha(ref button_Background_Sprite, mag.ui.button.alpha.off);
        }
    /// <summary>
    /// Dimmed under the same rule that blocks the playback start.
    /// </summary>
    void Edit_Mode_Refresh()
    {
      if (Term_Button_Enable())
        Sprite_Alpha(ref button_Edit_Mode_Sprite, mag.ui.button.alpha.on);
      else
        Sprite_Alpha(ref button_Edit_Mode_Sprite, mag.ui.button.alpha.off);
    }
    /// <summary>
    /// Passes the playback button to False on every page 2 refresh.
    /// </summary>
    public void Playback_Refresh()
      {
        // Disable
        False(button_Playback_Obj);
      }
  public void Video_Record()
    {
      // Window
      gp.window.Disable();

      // Video
      Switch(ref gp.video.storage);
      Video_Record_Refresh();
      // Applies the new value of gp.video.storage right after it is flipped, so the video button
      // follows the toggle.
      Storage_Video_Record_Enable(gp.video.storage);

      // Sound
      mag.sound.Tap();
    }
    public void Video_Record_Refresh()
      {
        // Disable
        False(button_Video_Record_Obj);
      }
      /// <summary>
      /// Only converts the flag into the matching video button call.
      /// </summary>
      void Storage_Video_Record_Enable(bool Enable)
      {
        if (Enable)
          gp.video.Button__On();
        else
          gp.video.Button__Off();
      }
}
