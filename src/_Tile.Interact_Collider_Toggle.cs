/*
 * Declares groups of integer fields nested inside _Tile, each group naming the cases of one tile
 * property: interaction kinds, collision shapes, toggle sending, light size, sprite type, breaking
 * and debris. No methods or initial values appear, so every int starts at 0 and two cases in one
 * group stay indistinguishable until distinct values are stored. Groups that nest further create
 * their child objects inline, so a chain such as stair.left.solid can be read as soon as the outer
 * object is constructed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Random = UnityEngine.Random;

public partial class _Tile : MonoBehaviour
{
    public partial class Interact
    {
        /// <summary>
        /// Interact's nested classes are declared here without any field holding an instance of
        /// them, so each one must be constructed before its values can be read.
        /// </summary>
        public class Pick
        {
            public int standard;
            public int change;
        }

        public class Tissue
        {
            public int standard;
            public int toilet;
        }

        public class Sit
        {
            public int right;
            public int left;
            public int front;
            public int change_Direction;
        }

        public class Sleep
        {
            public int right;
            public int left;
            public int front;
        }

        public class Defecate
        {
            public int right;
            public int left;
            public int front;
        }

        public class Piano
        {
            public int front;
            public int right;
            public int left;
        }

        public class Temple_Block
        {
            public int right;
            public int left;
        }

        public class Menu
        {
            public int dressing;
        }

        public class Network
        {
            public int message;
            public int multiplayer;
        }
    }

    /// <summary>
    /// Collider and Collider_Type share the same layout of empty, solid and platform plus stair and
    /// slope halves; only Collider_Type adds the Top_Platform pair.
    /// </summary>
    public class Collider
    {
        public class Stair
        {
            public class Left
            {
                public int solid;
                public int platform;
            }

            public class Right
            {
                public int solid;
                public int platform;
            }

            /// <summary>
            /// Created inline so left and right are never null on a fresh Stair, and each side
            /// keeps its own solid and platform values.
            /// </summary>
            public Left left = new Left();
            public Right right = new Right();
        }

        public class Slope
        {
            public class Left
            {
                public int solid;
                public int platform;
            }

            public class Right
            {
                public int solid;
                public int platform;
            }

            public Left left = new Left();
            public Right right = new Right();
        }

        public int empty;
        public int solid;
        public int platform;

        /// <summary>
        /// Every Collider gets its own Stair and Slope objects, so changing one collider's stair
        /// values leaves other colliders untouched.
        /// </summary>
        public Stair stair = new Stair();
        public Slope slope = new Slope();
    }

    public class Collider_Type
    {
        public class Top_Platform
        {
            public int single;
            public int chain;
        }

        public class Stair
        {
            public class Left
            {
                public int solid;
                public int platform;
            }

            public class Right
            {
                public int solid;
                public int platform;
            }

            public Left left = new Left();
            public Right right = new Right();
        }

        public class Slope
        {
            public class Left
            {
                public int solid;
                public int platform;
            }

            public class Right
            {
                public int solid;
                public int platform;
            }

            public Left left = new Left();
            public Right right = new Right();  
        }

        public int empty;
        public int solid;
        public int platform;

        /// <summary>
        /// single and chain sit beside the plain platform value rather than replacing it.
        /// </summary>
        public Top_Platform top_Platform = new Top_Platform();

        public Stair stair = new Stair();
        public Slope slope = new Slope();
    }

    public class Toggle
    {
        public class Send_Type
        {
            /// <summary>
            /// The leading underscores are needed because null and switch are C# keywords and
            /// cannot be used as bare field names.
            /// </summary>
            public int _null;
            public int _switch;
            public int on;
            public int off;
            public int add;
            public int subtract;
        }

        public Send_Type send_Type = new Send_Type();

        /// <summary>
        /// Each Toggle starts with its own empty list, so saves added to one toggle are not seen by
        /// another.
        /// </summary>
        public List<int> saves = new List<int>();    
    }

    public class Light
    {
        public int small;
        public int middle;
        public int large;

        public int number;
    }

    public class Sprite_Type
    {
        public int simple;
        public int filled;
    }

    /// <summary>
    /// The underscore avoids the break keyword; number sits beside the press and hit groups in the
    /// same object.
    /// </summary>
    public class _Break
    {
        public class Press
        {
            public int up;      
            public int down;
        }

        public class Hit
        {
            public int slash;
            public int shoot;
        }

        public int number;

        public Press press = new Press();
        public Hit hit = new Hit();
    }

    public class Debris
    {
        public int empty;
        public int small;
        public int middle;
        public int large;
        public int number;
    }
}
