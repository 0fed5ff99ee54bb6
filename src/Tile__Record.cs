/*
 * Keeps an undo and redo history of tile edits in single mode. Set and Set_Change append _Commands
 * entries. Backward and Forward move step through that list, reversing or replaying each command
 * through Tile__Change, with effect and sound when the tile is on screen. step counts the applied
 * commands, so entries at index step and above are redo entries that the next new edit discards.
 * Init must run first to number the states and control values. Continue_Run repeats the last
 * direction while called, and Continue_End resets that repeat.
 */
using UnityEngine;
using System.Collections.Generic;

public class Tile__Record : MyBehaviour
{
    // Others
    public Manager mag;
    public Tile__Manager tile;
    public Tile__Change change;

    // Step
    [System.NonSerialized] public int step;
    public List<_Commands> _commands = new List<_Commands>();
    /// <summary>
    /// Cap on stored commands. Once step reaches it, each new edit drops the oldest entry instead
    /// of growing the list.
    /// </summary>
    public readonly int record_Number_Limit = 500;

    // States
    public _States _states = new _States();

    // Control
    public _Control _control = new _Control();
    /// <summary>
    /// Hold-to-repeat state. type is the direction last run by Backward or Forward. step picks
    /// between the initial wait (start) and the repeating phase (_continue). timer is handed by ref
    /// to the timer helpers.
    /// </summary>
    public class _Control
    {
        // Types
        public Types types = new Types();
        public class Types
        {
            public int backward, forward;
        }

        // Steps
        public Steps steps = new Steps();
        public class Steps
        {
            public int start, _continue;
        }

        // Time
        public Time time = new Time();
        public class Time
        {
            public readonly float to_Continue = 0.5f;
            public readonly float interval = 0.05f;
        }

        // Type
        public int type;

        // Step
        public int step;

        // Timer
        public float timer;
    }
    /// <summary>
    /// One history entry. An add entry uses only add and a remove entry only remove. A change entry
    /// keeps the tile taken away in remove and the tile placed in add.
    /// </summary>
    public class _Commands
    {
        // States
        public int state;

        // State
        public _Command add = new _Command();
        public _Command remove = new _Command();
    }
    public class _Command
    {
        // Positions
        public Vector2 position;

        // Id
        public int id;

        // String
        public string _string;
    }
    public class _States
    {
        public int add, remove, change;
    }
    public void Init()
    {
        int order = -1;

        // States
        Order(ref order, ref _states.add);
        Order(ref order, ref _states.remove);
        Order(ref order, ref _states.change);

        // Types
        order = -1;
        Order(ref order, ref _control.types.backward);
        Order(ref order, ref _control.types.forward);

        // Steps
        order = -1;
        Order(ref order, ref _control.steps.start);
        Order(ref order, ref _control.steps._continue);

        Refresh();
    }
    public void Set(int State, Vector2 Position, int Id = 0, string String = "")
    {
        if (mag.multi.Term_Single_Mode())
        {
            // Step
            Set_Start();

            // Add
            _commands.Add(new _Commands());
            int add_Num = _commands.Count - 1;

            // State
            Set(ref _commands[add_Num].state, State);

            // Any State other than _states.add is stored in the remove slot, with Id and String
            // describing the tile at Position.
            if (_commands[add_Num].state == _states.add)
            {
                // Positions
                Set(ref _commands[add_Num].add.position, Position);

                // Id
                Set(ref _commands[add_Num].add.id, Id);

                // String
                Set(ref _commands[add_Num].add._string, String);
            }
            else
            {
                // Positions
                Set(ref _commands[add_Num].remove.position, Position);

                // Id
                Set(ref _commands[add_Num].remove.id, Id);

                // String
                Set(ref _commands[add_Num].remove._string, String);
            }

            Refresh();
        }
    }
    public void Set_Change
    (Vector2 Remove_Position, int Remove_Id, string Remove_String,
    Vector2 Add_Position, int Add_Id, string Add_String)
    {
        if (mag.multi.Term_Single_Mode())
        {
            // Step
            Set_Start();

            // Add
            _commands.Add(new _Commands());
            int add_Num = _commands.Count - 1;

            // State
            Set(ref _commands[add_Num].state, _states.change);

            // Positions, Ids, Strings
            Set(ref _commands[add_Num].remove.position, Remove_Position);
            Set(ref _commands[add_Num].remove.id, Remove_Id);
            Set(ref _commands[add_Num].remove._string, Remove_String);
            Set(ref _commands[add_Num].add.position, Add_Position);
            Set(ref _commands[add_Num].add.id, Add_Id);
            Set(ref _commands[add_Num].add._string, Add_String);

            Refresh();
        }
    }
    void Set_Start()
    {
        // Drops every redo entry first. Example: with 5 commands and step 3, index 3 is removed
        // twice, leaving 3.
        if (step < _commands.Count)
        {
            int j = _commands.Count - step;
            for (int i = 0; i < j; i++)
            {
                _commands.RemoveAt(step);
            }
        }

        // Step
        if (step < record_Number_Limit)
        {
            // Below the cap the coming entry counts as applied by raising step.
            step++;
        }
        else
        {
            // At the cap step stays 500 and the oldest entry goes, so the caller's Add brings the
            // count back to 500.
            _commands.RemoveAt(0);
        }
    }
    /// <summary>
    /// The backward button is lit while step is at least 1. The forward button is lit while a redo
    /// entry exists beyond step.
    /// </summary>
    public void Refresh()
    {
        // Backward
        if (step >= 1)
        {
            Sprite_Alpha(ref mag.ui.gameplay.button_Backward_Sprite, mag.ui.button.alpha.on);
        }
        else
        {
            Sprite_Alpha(ref mag.ui.gameplay.button_Backward_Sprite, mag.ui.button.alpha.off);
        }

        // Forward
        if (step < _commands.Count)
        {
            Sprite_Alpha(ref mag.ui.gameplay.button_Forward_Sprite, mag.ui.button.alpha.on);
        }
        else
        {
            Sprite_Alpha(ref mag.ui.gameplay.button_Forward_Sprite, mag.ui.button.alpha.off);
        }
    }
    public void Backward()
    {
        if (mag.multi.Term_Single_Mode())
        {
            if (step >= 1)
            {
                // Type
                Set(ref _control.type, _control.types.backward);

                // Step
                step--;
                // step is lowered before indexing, so the last applied command is undone by the
                // opposite action. A change is undone by removing its added tile and restoring the
                // removed one.
                int step_Num = step;

                // State
                if (_commands[step_Num].state == _states.add)
                {
                    Remove(_commands[step_Num].add);
                }
                else if (_commands[step_Num].state == _states.remove)
                {
                    Add(_commands[step_Num].remove);
                }
                else if (_commands[step_Num].state == _states.change)
                {
                    Change(_commands[step_Num].add, _commands[step_Num].remove, _control.types.backward);
                }

                Refresh();
            }

            // Reported to the tutorial on every single-mode call, even when nothing was undone.
            mag.tutorial.Input_Build_Backward();
        }
    }
    public void Forward()
    {
        if (mag.multi.Term_Single_Mode())
        {
            if (step < _commands.Count)
            {
                // Type
                Set(ref _control.type, _control.types.forward);

                // Step
                int step_Num = step;

                // State
                if (_commands[step_Num].state == _states.add)
                {
                    Add(_commands[step_Num].add);
                }
                else if (_commands[step_Num].state == _states.remove)
                {
                    Remove(_commands[step_Num].remove);
                }
                else if (_commands[step_Num].state == _states.change)
                {
                    Change(_commands[step_Num].remove, _commands[step_Num].add, _control.types.forward);
                }
                // step rises only after the replay, so the replayed command was the first redo
                // entry.
                step++;

                Refresh();
            }
        }
    }
    void Add(_Command Command)
    {
        // Tile Change
        change.Add(Command.position, Command.id, Command._string);

        // The tile is placed whatever the view. Effect and sound play only when the position
        // passes the camera display check with display_Offset_Standard.
        if (mag.camera.Term__Display(MyExtension.TPS(Command.position), display_Offset_Standard))
        {
            // Effect
            int depth = _Tile.tiles[Command.id].depth;
            mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.add, Command.position, depth, Command.id);

            // Tile Add Sound
            mag.sound.Tile__Add();
        }
    }
    void Remove(_Command Command)
    {
        // Depth comes from the recorded id, and the remove effect starts before change.Remove
        // runs.
        int depth = _Tile.tiles[Command.id].depth;

        if (mag.camera.Term__Display(MyExtension.TPS(Command.position), display_Offset_Standard))
        {
            // Effect
            mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.remove, Command.position, depth, 0);

            // Tile Remove Sound
            mag.sound.Tile__Remove();
        }

        // Tile Change
        change.Remove(Command.position, depth);
    }
    void Change(_Command Command_Remove, _Command Command_Add, int Type)
    {
        int depth = _Tile.tiles[Command_Remove.id].depth;

        // Change Remove
        if (mag.camera.Term__Display(MyExtension.TPS(Command_Remove.position), display_Offset_Standard))
        {
            // Only one sound plays per step: the remove sound when undoing and the add sound when
            // redoing. Both effects still play when visible.
            mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.remove, Command_Remove.position, depth, 0);

            // Tile Remove Sound
            if (Type == _control.types.backward)
            {
                mag.sound.Tile__Remove();
            }
        }
        change.Remove(Command_Remove.position, depth);

        // Change Add
        change.Add(Command_Add.position, Command_Add.id, Command_Add._string);
        if (mag.camera.Term__Display(MyExtension.TPS(Command_Add.position), display_Offset_Standard))
        {
            // depth is taken again from the added id, because the placed tile can have a different
            // depth than the removed one.
            depth = _Tile.tiles[Command_Add.id].depth;
            mag.effect._tile.Tile(tile.tiles, mag.effect._id.tile.add, Command_Add.position, depth, Command_Add.id);

            // Tile Add Sound
            if (Type == _control.types.forward)
            {
                mag.sound.Tile__Add();
            }
        }
    }
    public void Continue_Run()
    {
        if (mag.multi.Term_Single_Mode())
        {
            if (_commands.Count > 0)
            {
                // In start only the initial wait with to_Continue (0.5) runs. Once _control.step
                // has left start (it is passed by ref to Term_Timer_Step), each interval of 0.05
                // repeats the direction in _control.type.
                if (_control.step == _control.steps.start)
                {
                    // Term Timer 
                    Term_Timer_Step(ref _control.step, ref _control.timer, _control.time.to_Continue, true);
                }
                else
                {
                    if (Term_Timer(ref _control.timer, _control.time.interval, true))
                    {
                        if (_control.type == _control.types.backward)
                        {
                            Backward();
                        }
                        else
                        {
                            Forward();
                        }
                    }
                }
            }
        }
    }
    public void Continue_End()
    {
        // Sends the control back to start and clears the timer, so the next hold waits for
        // to_Continue again before repeating.
        if (_control.step == _control.steps._continue)
        {
            Set(ref _control.step, _control.steps.start);
        }

        if (_control.timer > 0)
        {
            Zero(ref _control.timer);
        }
    }
    public void Clear()
    {
        // Empties the whole history. Refresh is not called here, so the button alphas change only
        // at the next Refresh.
        Zero(ref step);
        _commands.Clear();
    }
}
