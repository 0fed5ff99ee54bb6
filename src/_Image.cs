/*
 * Holds the shared data model of a figure drawn from parts. State nests one int or int[] per pose
 * and variant, and __State carries fixed readonly step counts. The remaining classes hold pivot
 * angles and positions, sprite settings, depths and id slots for head, neck, body, arms, hands,
 * legs, feet and plus parts. Every member is a field, and each model is reached through static
 * fields, so all _Image instances share one copy. Object members are built eagerly, while array
 * fields and the two-dimensional per-part tables start as null.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// Only static fields hang off this MonoBehaviour. Unity does not serialize static fields, so none
/// of this data appears in the Inspector or is saved with a scene or prefab. The values live in
/// memory for as long as the script domain stays loaded, which means they are not reset when a new
/// scene loads.
/// </summary>
public class _Image : MonoBehaviour
{

    /* state, storage data structure */
    public class State
    {
        /// <summary>
        /// Every leaf of State is either an int that starts at 0 or an int[] that starts as null.
        /// stun, broom_Sweep and swing here are arrays, so reading state.stun[0] before an array is
        /// assigned throws a NullReferenceException. pick, down, tumble or number simply read 0.
        /// </summary>
        public int[] stun; // stun

        // Pick
        public int pick;

        // Down
        public int down;

        // Tumble
        public int tumble;

        // Umberlla float
        public int umberlla_Float;

        // Broom sweep
        public int[] broom_Sweep;

        // Watering
        public int watering;

        // Swing
        public int[] swing;

        // number
        public int number;

        // 🚩 ===================================================
        /* Idle */
        public class Idle
        {
            // Standard 🚩 ======================================
            public class Standard
            {
                /// <summary>
                /// The four-variant layout (standard, pocket, slim, kimono) plus a Droop pair
                /// repeats in Idle.Carry, Idle.Umberlla, Drink.Standard.Ready, Drink.Clink.Ready
                /// and Umberlla.Up. Each repeat is its own nested type, so an Idle.Standard cannot
                /// be assigned to an Idle.Carry field even though the member names match.
                /// </summary>
                public int standard; // standard
                public int pocket; // open pocket
                public int slim; // slim arm
                public int kimono; // glossy clothing

                // Droop
                public class Droop
                {
                    /// <summary>
                    /// Droop carries only a standard/close pair, a narrower set than the four
                    /// variants of its parent.
                    /// </summary>
                    public int standard; // standard
                    public int close; // close
                }
                /// <summary>
                /// Built together with its parent, so state.idle.standard.droop.close can be read
                /// as soon as state exists, with no null check on the way down.
                /// </summary>
                public Droop droop = new Droop();
            }
            public Standard standard = new Standard();

            // Carry 🚩 =========================================
            public class Carry
            {
                /// <summary>
                /// Carry mirrors Standard field for field yet is a separate type. Code that handles
                /// both has to name each path explicitly, for example state.idle.carry.slim versus
                /// state.idle.standard.slim.
                /// </summary>
                public int standard; // standard
                public int pocket; // open pocket
                public int slim; // slim arm
                public int kimono; // glossy clothing

                // Droop
                public class Droop
                {
                    public int standard; // standard
                    public int close; // close
                }
                public Droop droop = new Droop();
            }
            public Carry carry = new Carry();

            // Umberlla 🚩 ======================================
            public class Umberlla
            {
                /// <summary>
                /// A third copy of the same shape. Any variant added to one of Standard, Carry or
                /// Umberlla has to be added to each of them by hand to keep the three groups
                /// aligned.
                /// </summary>
                public int standard; // standard
                public int pocket; // open pocket
                public int slim; // slim arm
                public int kimono; // glossy clothing

                // Droop
                public class Droop
                {
                    public int standard; // standard
                    public int close; // close
                }
                public Droop droop = new Droop();
            }
            public Umberlla umberlla = new Umberlla();
        }
        /// <summary>
        /// Constructing State creates Idle, which creates Standard, Carry and Umberlla, each of
        /// which creates its own Droop. One new State therefore allocates this whole branch, and
        /// replacing state with a new State resets every int here to 0.
        /// </summary>
        public Idle idle = new Idle();

        // 🚩 ===================================================
        /* Squat Idle */
        public class Squat
        {
            /// <summary>
            /// Squat mixes single ints (standard, umberlla) with an int[] action. Only action needs
            /// an array assigned before it can be indexed.
            /// </summary>
            public int standard; // standard
            public int[] action;
            public int umberlla;

            // Fart 🚩 =========================================
            public class Fart
            {
                /// <summary>
                /// The ready/action naming pair recurs in Kneel_Give, Sneeze, Eat, Kiss, Give,
                /// Blow_Bubble, Slash and the drink groups. Some of those groups add an end slot,
                /// and their types differ: here both members are single ints.
                /// </summary>
                public int ready; // ready
                public int action; // action
            }
            public Fart fart = new Fart();

            // Rock-paper-scissors
            public __Rock_Paper_Scissors rock_Paper_Scissors = new __Rock_Paper_Scissors();

            // Kneel, Give 🚩 ==================================
            public class Kneel_Give
            {
                /// <summary>
                /// ready is a single int while action is an int[], so only the action slot can hold
                /// several values, and it is null until an array is given.
                /// </summary>
                public int ready; // ready
                public int[] action; // action
            }
            public Kneel_Give kneel_Give = new Kneel_Give();

            // Sneeze 🚩 =======================================
            public class Sneeze
            {
                public int ready; // ready
                public int action; // action

                // end
                public class End
                {
                    /// <summary>
                    /// This End has five slots. State.Sneeze.End and Sit.Front.Sneeze.End repeat
                    /// all five, while Sit.Side.Sneeze.End and Kneel.Sneeze.End keep only up and
                    /// down. A direction added in one place does not appear in the others.
                    /// </summary>
                    public int middle; // middle
                    public int left; // left
                    public int right; // right
                    public int up; // up
                    public int down; // down
                }
                public End end = new End();
            }
            public Sneeze sneeze = new Sneeze();
        }
        public Squat squat = new Squat();

        // 🚩 ===================================================
        /* Run */
        public class Run
        {
            /// <summary>
            /// Every member of Run is an int[], so all five start as null. Each one needs its own
            /// array before its elements can be read or written.
            /// </summary>
            public int[] standard; // standard
            public int[] carry; // carry
            public int[] throw_Charge; // throw charge
            public int[] umberlla; // open umberlla
            public int[] blow_Bubble; // blow bubble
        }
        public Run run = new Run();

        // 🚩 ===================================================
        /* Dash */
        public class Dash
        {
            /// <summary>
            /// Dash keeps standard and carry as arrays, like Run, but has no throw_Charge, umberlla
            /// or blow_Bubble slots.
            /// </summary>
            public int[] standard; // standard
            public int[] carry; // carry

            // Gun_Shoot 🚩 =====================================
            public class Gun_Shoot
            {
                /// <summary>
                /// This Gun_Shoot stores arrays for shoot and end. The Gun_Shoot types under Brake,
                /// Climb, Jump, Fly, Sit, Kneel and State itself use single ints. They share member
                /// names but not member types, so values cannot be copied between them without
                /// conversion.
                /// </summary>
                public int[] shoot; // shoot
                public int[] end; // end
            }
            public Gun_Shoot gun_Shoot = new Gun_Shoot();
        }
        public Dash dash = new Dash();

        // 🚩 ===================================================
        /* Brake */
        public class Brake
        {
            /// <summary>
            /// Brake holds only single ints, apart from its Gun_Shoot object, so no slot here needs
            /// an array allocated before use.
            /// </summary>
            public int standard; // standard
            public int carry; // carry

            // Slash
            public int slash;

            // Gun_Shoot 🚩 =====================================
            public class Gun_Shoot
            {
                public int shoot; // shoot
                public int end; // end
            }
            public Gun_Shoot gun_Shoot = new Gun_Shoot();
        }
        public Brake brake = new Brake();

        // 🚩 ===================================================
        /* Slide */
        public class Slide
        {
            /// <summary>
            /// Slide has just two int variants and no nested groups.
            /// </summary>
            public int standard; // standard
            public int umberlla; // umberlla
        }
        public Slide slide = new Slide();

        // 🚩 ===================================================
        /* Walk */
        public class Walk
        {
            /// <summary>
            /// Walk pairs each facing with an umbrella variant, and all four members are arrays
            /// that start as null.
            /// </summary>
            public int[] back; // back
            public int[] back_Umberlla; // back, open umberlla
            public int[] front; // front
            public int[] front_Umberlla; // front, open umberlla
        }
        public Walk walk = new Walk();

        // 🚩 ===================================================
        /* Climb */
        public class Climb
        {
            /// <summary>
            /// Both move and action are int[]. In the nested Blow_Bubble, ready is an int while
            /// move is an int[], so the two need different handling.
            /// </summary>
            public int[] move; // move

            // Action 🚩 ========================================
            public int[] action;

            // Blow_Bubble
            public class Blow_Bubble
            {
                public int ready; // ready
                public int[] move; // move
            }
            public Blow_Bubble blow_Bubble = new Blow_Bubble();

            // Slash 🚩 =========================================
            public class Slash
            {
                public int action; // action
                public int end; // end
            }
            public Slash slash = new Slash();

            // Gun_Shoot 🚩 =====================================
            public class Gun_Shoot
            {
                public int shoot; // shoot
                public int end; // end
            }
            public Gun_Shoot gun_Shoot = new Gun_Shoot();
        }
        public Climb climb = new Climb();

        // 🚩 ===================================================
        /* Jump */
        public class Jump
        {
            /// <summary>
            /// Jump keeps standard, carry, throw_Charge and blow_Bubble as single ints, and action
            /// as an int[]. This differs from Run, where the matching names are all arrays.
            /// </summary>
            public int standard; // standard
            public int carry; // carry
            public int throw_Charge; // throw charge

            // Action 🚩 ========================================
            public int[] action;

            // Blow_Bubble 🚩 ===================================
            public int blow_Bubble;

            // Slash 🚩 =========================================
            public class Slash
            {
                public int action; // action
                public int end; // end
            }
            public Slash slash = new Slash();

            // Gun_Shoot 🚩 =====================================
            public class Gun_Shoot
            {
                public int shoot; // shoot
                public int end; // end
            }
            public Gun_Shoot gun_Shoot = new Gun_Shoot();
        }
        public Jump jump = new Jump();

        // 🚩 ===================================================
        /* Fly */
        public class Fly
        {
            /// <summary>
            /// standard is an int[] here, but pocket is a single int. Each nested group below
            /// (Carry, Throw_Charge, Umberlla) pairs a standard int with a pocket int.
            /// </summary>
            public int[] standard; // standard

            // Pocket
            public int pocket;

            // Carry 🚩 =========================================
            public class Carry
            {
                public int standard; // standard
                public int pocket; // open pocket
            }
            public Carry carry = new Carry();

            // Throw_Charge 🚩 ==================================
            public class Throw_Charge
            {
                public int standard; // standard
                public int pocket; // open pocket
            }
            public Throw_Charge throw_Charge = new Throw_Charge();

            // Umberlla 🚩 ======================================
            public class Umberlla
            {
                public int standard; // standard
                public int pocket; // open pocket
            }
            public Umberlla umberlla = new Umberlla();

            // Slash 🚩 =========================================
            public class Slash
            {
                public int action; // action
                public int end; // end
            }
            public Slash slash = new Slash();

            // Gun_Shoot 🚩 =====================================
            public class Gun_Shoot
            {
                public int shoot; // shoot
                public int end; // end
            }
            public Gun_Shoot gun_Shoot = new Gun_Shoot();
        }
        public Fly fly = new Fly();

        // 🚩 ===================================================
        /* Press_Down */
        public class Press_Down
        {
            /// <summary>
            /// Two single ints. There is no variant or array handling here.
            /// </summary>
            public int ready; // ready
            public int down; // down
        }
        public Press_Down press_Down = new Press_Down();

        // 🚩 ===================================================
        /* Broom_Fly */
        public class Broom_Fly
        {
            /// <summary>
            /// Broom_Fly holds three single ints that start at 0.
            /// </summary>
            public int _float; // float
            public int move; // move
            public int turn; // turn
        }
        public Broom_Fly broom_Fly = new Broom_Fly();

        // 🚩 ===================================================
        /* Action */
        public class Action
        {
            // Standard 🚩 ======================================
            public class Standard
            {
                /// <summary>
                /// Inside Action, Standard holds arrays while Carry holds single ints with the same
                /// three variant names. As a result, action.standard.pocket needs an array and
                /// action.carry.pocket does not.
                /// </summary>
                public int[] standard; // standard
                public int[] pocket; // open pocket
                public int[] kimono; // glossy clothing
            }
            public Standard standard = new Standard();

            // Carry 🚩 =========================================
            public class Carry
            {
                public int standard; // standard
                public int pocket; // open pocket
                public int kimono; // glossy clothing
            }
            public Carry carry = new Carry();

            // Up
            public int[] up;
        }
        /// <summary>
        /// Inside State the name Action refers to this nested class. The deeper types
        /// Drink.Standard.Action, Drink.Clink.Action and Throw.Action are in turn the nearest
        /// Action within their own scopes.
        /// </summary>
        public Action action = new Action();

        // 🚩 ===================================================
        /* Eat */
        public class Eat
        {
            /// <summary>
            /// ready is an int and action an int[]. Sit.Side.Eat repeats this shape as a separate
            /// type.
            /// </summary>
            public int ready; // ready
            public int[] action; // action
        }
        public Eat eat = new Eat();

        // 🚩 ===================================================
        /* Kiss */
        public class Kiss
        {
            /// <summary>
            /// Unlike most pairs, Kiss adds an end slot, and all three members are single ints.
            /// </summary>
            public int ready; // ready
            public int action; // action
            public int end; // end
        }
        public Kiss kiss = new Kiss();

        // 🚩 ===================================================
        /* Clapping */
        public class Clapping
        {
            /// <summary>
            /// Both clapping variants are arrays and start as null.
            /// </summary>
            public int[] standard; // standard
            public int[] close; // close
        }
        public Clapping clapping = new Clapping();

        // 🚩 ===================================================
        /* Rock-paper-scissors */

        // Rock-paper-scissors
        public class Rock_Paper_Scissors
        {
            /// <summary>
            /// Each of the three fields gets its own __Rock_Paper_Scissors instance, so setting
            /// standard.rock leaves pocket.rock and kimono.rock unchanged. The ready array inside
            /// each instance is null on its own until assigned.
            /// </summary>
            public __Rock_Paper_Scissors standard = new __Rock_Paper_Scissors();

            public __Rock_Paper_Scissors pocket = new __Rock_Paper_Scissors();

            public __Rock_Paper_Scissors kimono = new __Rock_Paper_Scissors();
        }
        /// <summary>
        /// Squat, Sit.Side, Sit.Front and Kneel each hold one __Rock_Paper_Scissors directly, and
        /// this group holds three. That makes seven separate instances in one State tree.
        /// </summary>
        public Rock_Paper_Scissors rock_Paper_Scissors = new Rock_Paper_Scissors();

        // 🚩 ===================================================
        /* Give */
        public class Give
        {
            /// <summary>
            /// Give has the same shape as Squat.Kneel_Give but is a distinct type, so the two
            /// cannot be assigned to each other.
            /// </summary>
            public int ready; // ready
            public int[] action; // action
        }
        public Give give = new Give();

        // 🚩 ===================================================
        /* smell_Flower */
        public class Smell_Flower
        {
            /// <summary>
            /// Three single ints; the variant names here (standard, close, pocket) differ from the
            /// usual standard/pocket/slim/kimono set.
            /// </summary>
            public int standard; // standard
            public int close; // close
            public int pocket; // pocket
        }
        public Smell_Flower smell_Flower = new Smell_Flower();

        // 🚩 ===================================================
        /* drink */
        public class Drink
        {
            // Standard 🚩 ======================================
            public class Standard
            {
                // ready 🚩
                public class Ready
                {
                    // standard
                    public int standard;

                    // open pocket
                    public int pocket;

                    // slim arm
                    public int slim;

                    // glossy clothing
                    public int kimono;

                    // Droop
                    public class Droop
                    {
                        /// <summary>
                        /// Same Droop pair as under Idle, but nested inside Drink.Standard.Ready,
                        /// so it is yet another distinct type.
                        /// </summary>
                        public int standard; // standard
                        public int close; // close
                    }
                    public Droop droop = new Droop();
                }
                /// <summary>
                /// Ready and Action under Drink.Standard have identical int members. Only their
                /// place in the tree tells them apart.
                /// </summary>
                public Ready ready = new Ready();

                // action 🚩
                public class Action
                {
                    // standard
                    public int standard;

                    // open pocket
                    public int pocket;

                    // slim arm
                    public int slim;

                    // glossy clothing
                    public int kimono;

                    // Droop
                    public class Droop
                    {
                        /// <summary>
                        /// The Droop under Drink.Standard.Action holds ints, matching the Droop
                        /// under Ready.
                        /// </summary>
                        public int standard; // standard
                        public int close; // close
                    }
                    public Droop droop = new Droop();
                }
                public Action action = new Action();
            }
            public Standard standard = new Standard();

            // Clink 🚩 =========================================
            public class Clink
            {
                // ready 🚩
                public class Ready
                {
                    // standard
                    public int standard;

                    // open pocket
                    public int pocket;

                    // slim arm
                    public int slim;

                    // glossy clothing
                    public int kimono;

                    // Droop
                    public class Droop
                    {
                        /// <summary>
                        /// Clink.Ready keeps single ints, like Drink.Standard.Ready.
                        /// </summary>
                        public int standard; // standard
                        public int close; // close
                    }
                    public Droop droop = new Droop();
                }
                public Ready ready = new Ready();

                // action 🚩
                public class Action
                {
                    // standard
                    public int[] standard;

                    // open pocket
                    public int[] pocket;

                    // slim arm
                    public int[] slim;

                    // glossy clothing
                    public int[] kimono;

                    // Droop
                    public class Droop
                    {
                        /// <summary>
                        /// In Clink.Action every slot is an int[], including this Droop pair,
                        /// whereas Drink.Standard.Action and Clink.Ready use ints. So
                        /// clink.action.droop.standard is null until an array is set, while
                        /// standard.action.droop.standard reads 0.
                        /// </summary>
                        public int[] standard; // standard
                        public int[] close; // close
                    }
                    public Droop droop = new Droop();
                }
                public Action action = new Action();
            }
            public Clink clink = new Clink();
        }
        public Drink drink = new Drink();

        // 🚩 ===================================================
        /* sneeze */

        // Sneeze 🚩 ========================================
        public class Sneeze
        {
            /// <summary>
            /// State.Sneeze has the same members as Squat.Sneeze, including the five-slot End, but
            /// it is a separate type reached through state.sneeze rather than state.squat.sneeze.
            /// </summary>
            public int ready; // ready
            public int action; // action

            // end
            public class End
            {
                public int middle; // middle
                public int left; // left
                public int right; // right
                public int up; // up
                public int down; // down
            }
            public End end = new End();
        }
        public Sneeze sneeze = new Sneeze();

        // 🚩 ===================================================
        /* Umberlla */
        public class Umberlla
        {
            // Up 🚩 ============================================
            public class Up
            {
                /// <summary>
                /// Umberlla.Up repeats the four variants plus Droop seen under Idle.
                /// </summary>
                public int standard; // standard
                public int pocket; // open pocket
                public int slim; // slim arm
                public int kimono; // glossy clothing

                // Droop
                public class Droop
                {
                    public int standard; // standard
                    public int close; // close
                }
                public Droop droop = new Droop();
            }
            public Up up = new Up();

            // Shelter 🚩 =======================================
            public class Shelter
            {
                /// <summary>
                /// Shelter has no slim variant and no Droop, so code that iterates the usual four
                /// variants has no slot to write to here.
                /// </summary>
                public int standard; // standard
                public int pocket; // open pocket
                public int kimono; // glossy clothing
            }
            public Shelter shelter = new Shelter();

            // Together 🚩 ======================================
            public class Together
            {
                // Standard 🚩 ======================================
                public class Standard
                {
                    /// <summary>
                    /// Together.Standard matches Umberlla.Up member for member but is a separate
                    /// nested type.
                    /// </summary>
                    public int standard; // standard
                    public int pocket; // open pocket
                    public int slim; // slim arm
                    public int kimono; // glossy clothing

                    // Droop
                    public class Droop
                    {
                        public int standard; // standard
                        public int close; // close
                    }
                    public Droop droop = new Droop();
                }
                public Standard standard = new Standard();

                // Down 🚩 =========================================
                public class Down
                {
                    /// <summary>
                    /// Down drops the slim variant but keeps Droop.
                    /// </summary>
                    public int standard; // standard
                    public int pocket; // open pocket
                    public int kimono; // glossy clothing

                    // Droop
                    public class Droop
                    {
                        public int standard; // standard
                        public int close; // close
                    }
                    public Droop droop = new Droop();
                }
                public Down down = new Down();

                // Kiss 🚩 =========================================
                public class Kiss
                {
                    // standard
                    public _Kiss standard = new _Kiss();

                    // pocket
                    public _Kiss pocket = new _Kiss();

                    // close
                    public _Kiss close = new _Kiss();

                    // kimono
                    public _Kiss kimono = new _Kiss();
                }
                /// <summary>
                /// The four fields each get their own _Kiss instance, so an action value set on
                /// standard does not affect pocket, close or kimono.
                /// </summary>
                public Kiss kiss = new Kiss();

                /// <summary>
                /// _Kiss is declared inside Together, so the sibling Kiss class can use it by its
                /// short name. Code outside must write State.Umberlla.Together._Kiss.
                /// </summary>
                public class _Kiss
                {
                    public int action; // action
                    public int end; // end
                }
            }
            public Together together = new Together();
        }
        public Umberlla umberlla = new Umberlla();

        // 🚩 ===================================================
        /* Blow_Bubble */
        public class Blow_Bubble
        {
            /// <summary>
            /// Two single ints that start at 0.
            /// </summary>
            public int ready; // ready
            public int action; // action
        }
        public Blow_Bubble blow_Bubble = new Blow_Bubble();

        // 🚩 ===================================================
        /* whistle */
        public class Whistle
        {
            /// <summary>
            /// standard and close both use _Whistle__Standard, a type declared directly on _Image.
            /// They are two separate instances, so each ready/action pair is stored independently.
            /// </summary>
            public _Whistle__Standard standard = new _Whistle__Standard(); // standard
            public _Whistle__Standard close = new _Whistle__Standard(); // close
        }
        public Whistle whistle = new Whistle();

        // 🚩 ===================================================
        /* slash */
        public class Slash
        {
            // Down 🚩 ==========================================
            public class Down
            {
                /// <summary>
                /// Down and Up share the ready/action/end shape but are distinct types.
                /// </summary>
                public int ready; // ready
                public int action; // action
                public int end; // end
            }
            public Down down = new Down();

            // Up 🚩 ============================================
            public class Up
            {
                public int ready; // ready
                public int action; // action
                public int end; // end
            }
            public Up up = new Up();
        }
        public Slash slash = new Slash();

        // 🚩 ===================================================
        /* gun_Shoot */
        public class Gun_Shoot
        {
            /// <summary>
            /// State.Gun_Shoot holds single ints, unlike the array-based Gun_Shoot under Dash.
            /// </summary>
            public int shoot; // shoot
            public int end; // end
        }
        public Gun_Shoot gun_Shoot = new Gun_Shoot();

        // 🚩 ===================================================
        /* throw */
        public class Throw
        {
            /// <summary>
            /// charge is a single int, while the nested Action holds two arrays (standard and up)
            /// that start as null.
            /// </summary>
            public int charge; // charge

            // Action 🚩 ========================================
            public class Action
            {
                public int[] standard; // standard
                public int[] up; // up
            }
            public Action action = new Action();
        }
        /// <summary>
        /// Reached as state._throw.
        /// </summary>
        public Throw _throw = new Throw();

        // 🚩 ===================================================
        /* Sit */
        public class Sit
        {
            // Side 🚩 ==========================================
            public class Side
            {
                /// <summary>
                /// Sit.Side mixes single ints (standard, jump, smell_Flower, umberlla, whistle)
                /// with arrays (action, clapping). Only the arrays need allocation before indexing.
                /// </summary>
                public int standard; // standard
                public int jump; // jump

                public int[] action; // action

                public int[] clapping; // clapping
                public int smell_Flower; // smell flower

                public int umberlla; // umberlla

                public int whistle; // whistle

                // Eat 🚩
                public class Eat
                {
                    /// <summary>
                    /// Sit.Side.Eat mirrors State.Eat: ready is an int, action is an int[].
                    /// </summary>
                    public int ready; // ready
                    public int[] action; // action
                }
                public Eat eat = new Eat();

                // Rock-paper-scissors
                public __Rock_Paper_Scissors rock_Paper_Scissors = new __Rock_Paper_Scissors();

                // Drink 🚩
                public class Drink
                {
                    // Standard 🚩 ======================================
                    public class Standard
                    {
                        /// <summary>
                        /// Under Sit.Side.Drink, Standard holds two ints while Clink below makes
                        /// action an int[]. The Clink under Sit.Front.Drink keeps action as an int,
                        /// so the two sides differ here.
                        /// </summary>
                        public int ready; // ready
                        public int action; // action
                    }
                    public Standard standard = new Standard();

                    // Clink 🚩 =========================================
                    public class Clink
                    {
                        public int ready; // ready
                        public int[] action; // action
                    }
                    public Clink clink = new Clink();
                }
                public Drink drink = new Drink();

                // Sneeze 🚩 ========================================
                public class Sneeze
                {
                    /// <summary>
                    /// This End keeps only up and down, unlike the five-slot End under
                    /// Sit.Front.Sneeze.
                    /// </summary>
                    public int ready; // ready
                    public int action; // action

                    // end
                    public class End
                    {
                        public int up; // up
                        public int down; // down
                    }
                    public End end = new End();
                }
                public Sneeze sneeze = new Sneeze();

                // Blow_Bubble 🚩 ===================================
                public class Blow_Bubble
                {
                    public int ready; // ready
                    public int action; // action
                }
                public Blow_Bubble blow_Bubble = new Blow_Bubble();

                // Slash 🚩 =========================================
                public class Slash
                {
                    public int ready; // ready
                    public int action; // action
                    public int end; // end
                }
                public Slash slash = new Slash();

                // Gun_Shoot 🚩 =====================================
                public class Gun_Shoot
                {
                    public int shoot; // shoot
                    public int end; // end
                }
                public Gun_Shoot gun_Shoot = new Gun_Shoot();
            }
            public Side side = new Side();

            // Front 🚩 =========================================
            public class Front
            {
                /// <summary>
                /// Sit.Front repeats the Side layout but adds a Kiss group, and drops Eat.
                /// </summary>
                public int standard; // standard
                public int jump; // jump

                public int[] action; // action

                public int[] clapping; // clapping
                public int smell_Flower; // smell flower

                public int umberlla; // umberlla

                public int whistle; // whistle

                // Kiss 🚩
                public class Kiss
                {
                    public int action; // action
                    public int end; // end
                }
                public Kiss kiss = new Kiss();

                // Rock-paper-scissors
                public __Rock_Paper_Scissors rock_Paper_Scissors = new __Rock_Paper_Scissors();

                // Drink 🚩
                public class Drink
                {
                    // Standard 🚩 ======================================
                    public class Standard
                    {
                        public int ready; // ready
                        public int action; // action
                    }
                    public Standard standard = new Standard();

                    // Clink 🚩 =========================================
                    public class Clink
                    {
                        /// <summary>
                        /// action here is a single int, whereas Sit.Side.Drink.Clink.action and
                        /// Kneel.Drink.Clink.action are arrays.
                        /// </summary>
                        public int ready; // ready
                        public int action; // action
                    }
                    public Clink clink = new Clink();
                }
                public Drink drink = new Drink();

                // Sneeze 🚩 ========================================
                public class Sneeze
                {
                    public int ready; // ready
                    public int action; // action

                    // end
                    public class End
                    {
                        /// <summary>
                        /// The full five-slot End, matching Squat.Sneeze.End and State.Sneeze.End.
                        /// </summary>
                        public int middle; // middle
                        public int left; // left
                        public int right; // right
                        public int up; // up
                        public int down; // down
                    }
                    public End end = new End();
                }
                public Sneeze sneeze = new Sneeze();

                // Blow_Bubble 🚩 ===================================
                public class Blow_Bubble
                {
                    public int ready; // ready
                    public int action; // action
                }
                public Blow_Bubble blow_Bubble = new Blow_Bubble();

                // Slash 🚩 =========================================
                public class Slash
                {
                    public int ready; // ready
                    public int action; // action
                    public int end; // end
                }
                public Slash slash = new Slash();

                // Gun_Shoot 🚩 =====================================
                public class Gun_Shoot
                {
                    public int shoot; // shoot
                    public int end; // end
                }
                public Gun_Shoot gun_Shoot = new Gun_Shoot();
            }
            public Front front = new Front();

            // Back 🚩 ==========================================
            public class Back
            {
                /// <summary>
                /// Sit.Back has one int and no nested groups.
                /// </summary>
                public int standard; // standard
            }
            public Back back = new Back();
        }
        public Sit sit = new Sit();

        // 🚩 ===================================================
        /* Kneel */
        public class Kneel
        {
            /// <summary>
            /// sleep, action and clapping are arrays that start as null; standard, smell_Flower,
            /// umberlla and whistle are ints.
            /// </summary>
            public int standard; // standard
            public int[] sleep; // sleep
            public int[] action; // action
            public int[] clapping; // clapping

            public int smell_Flower; // smell flower

            public int umberlla; // umberlla

            public int whistle; // whistle

            // Rock-paper-scissors
            public __Rock_Paper_Scissors rock_Paper_Scissors = new __Rock_Paper_Scissors();

            // Drink 🚩
            public class Drink
            {
                // Standard 🚩 ======================================
                public class Standard
                {
                    public int ready; // ready
                    public int action; // action
                }
                public Standard standard = new Standard();

                // Clink 🚩 =========================================
                public class Clink
                {
                    /// <summary>
                    /// Kneel.Drink.Clink.action is an int[], like the Side version under Sit.
                    /// </summary>
                    public int ready; // ready
                    public int[] action; // action
                }
                public Clink clink = new Clink();
            }
            public Drink drink = new Drink();

            // Sneeze 🚩 ========================================
            public class Sneeze
            {
                public int ready; // ready
                public int action; // action

                // end
                public class End
                {
                    /// <summary>
                    /// Kneel's sneeze End keeps only up and down.
                    /// </summary>
                    public int up; // up
                    public int down; // down
                }
                public End end = new End();
            }
            public Sneeze sneeze = new Sneeze();

            // Blow_Bubble 🚩 ===================================
            public class Blow_Bubble
            {
                public int ready; // ready
                public int action; // action
            }
            public Blow_Bubble blow_Bubble = new Blow_Bubble();

            // Slash 🚩 =========================================
            public class Slash
            {
                public int ready; // ready
                public int action; // action
                public int end; // end
            }
            public Slash slash = new Slash();

            // Gun_Shoot 🚩 =====================================
            public class Gun_Shoot
            {
                public int shoot; // shoot
                public int end; // end
            }
            public Gun_Shoot gun_Shoot = new Gun_Shoot();
        }
        public Kneel kneel = new Kneel();

        // 🚩 ===================================================
        /* kowtow */
        public class Kowtow
        {
            /// <summary>
            /// Two single ints.
            /// </summary>
            public int standard; // standard
            public int action; // action
        }
        public Kowtow kowtow = new Kowtow();

        // 🚩 ===================================================
        /* Sleep */
        public class Sleep
        {
            // Side 🚩 ==========================================
            public class Side
            {
                /// <summary>
                /// Sleep.Side stores action as an int[]. Sleep.Front stores action as a single int
                /// and adds its own Kiss pair.
                /// </summary>
                public int standard; // standard
                public int[] action; // action
            }
            public Side side = new Side();

            // Front 🚩 =========================================
            public class Front
            {
                public int standard; // standard
                public int action; // action

                // Kiss 🚩
                public class Kiss
                {
                    public int action; // action
                    public int end; // end
                }
                public Kiss kiss = new Kiss();
            }
            public Front front = new Front();
        }
        public Sleep sleep = new Sleep();

        // 🚩 ===================================================
        /* Defecate */
        public class Defecate
        {
            // Side
            public class Side
            {
                /// <summary>
                /// Defecate.Side and Defecate.Front share an identical layout, a Tissue group
                /// included, but are separate types that cannot be assigned to each other.
                /// </summary>
                public int piss; // piss
                public int action; // action
                public int end; // end

                // Tissue
                public class Tissue
                {
                    /// <summary>
                    /// Three single ints; nothing here needs allocation.
                    /// </summary>
                    public int up; // up
                    public int down; // down
                    public int drop; // drop
                }
                public Tissue tissue = new Tissue();
            }
            public Side side = new Side();

            // Front
            public class Front
            {
                public int piss; // piss
                public int action; // action
                public int end; // end

                // Tissue
                public class Tissue
                {
                    public int up; // up
                    public int down; // down
                    public int drop; // drop
                }
                public Tissue tissue = new Tissue();
            }
            public Front front = new Front();
        }
        public Defecate defecate = new Defecate();

        // 🚩 ===================================================
        /* hide */
        public class Hide
        {
            /// <summary>
            /// Hide holds three single ints that start at 0.
            /// </summary>
            public int climb; // climb
            public int ready; // ready
            public int hidden; // hidden
        }
        public Hide hide = new Hide();

        // 🚩 ===================================================
        /* tourist Train */
        public class Tourist_Train
        {
            /// <summary>
            /// standard is an int and action an int[].
            /// </summary>
            public int standard; // standard
            public int[] action; // action
        }
        public Tourist_Train tourist_Train = new Tourist_Train();

        // 🚩 ===================================================
        /* Piano */
        public class Piano
        {
            /// <summary>
            /// Both Piano members are arrays.
            /// </summary>
            public int[] front; // front
            public int[] side; // side
        }
        public Piano piano = new Piano();

        // 🚩 ===================================================
        /* Vibraphone */
        public class Vibraphone
        {
            /// <summary>
            /// In Vibraphone, Drum_Kit, Temple_Block and Taiko, idle is a single int and every
            /// other slot is an int[]. Only the arrays need allocation before indexing.
            /// </summary>
            public int idle; // idle
            public int[] right; // right
            public int[] left; // left
        }
        public Vibraphone vibraphone = new Vibraphone();

        // 🚩 ===================================================
        /* Drum_Kit */
        public class Drum_Kit
        {
            /// <summary>
            /// Five array slots, each null until assigned.
            /// </summary>
            public int idle; // idle
            public int[] crash; // crash
            public int[] ride; // ride
            public int[] hi_Hats; // hi-hats
            public int[] snare; // snare
            public int[] floor; // floor
        }
        public Drum_Kit drum_Kit = new Drum_Kit();

        // 🚩 ===================================================
        /* Temple_Block */
        public class Temple_Block
        {
            /// <summary>
            /// hit is the only array here.
            /// </summary>
            public int idle; // idle
            public int[] hit; // hit
        }
        public Temple_Block temple_Block = new Temple_Block();

        // 🚩 ===================================================
        /* Taiko */
        public class Taiko
        {
            /// <summary>
            /// dong and ka are arrays; idle is an int.
            /// </summary>
            public int idle; // idle
            public int[] dong; // dong
            public int[] ka; // ka
        }
        public Taiko taiko = new Taiko();

        // 🚩 ===================================================
        /* Bicycle, Motorcycle */
        // Bicycle
        public class Bicycle
        {
            /// <summary>
            /// Side and Standard have the same members (normal and lean arrays, a jump int) but are
            /// separate types.
            /// </summary>
            public class Side
            {
                public int[] normal; // normal
                public int[] lean; // lean
                public int jump; // jump
            }
            public Side side = new Side();

            public class Standard
            {
                public int[] normal; // normal
                public int[] lean; // lean
                public int jump; // jump
            }
            public Standard standard = new Standard();
        }
        public Bicycle bicycle = new Bicycle();

        // Motorcycle
        public class Motorcycle
        {
            /// <summary>
            /// Motorcycle.Side adds turbo, which Motorcycle.Standard lacks. running is an int[] in
            /// both.
            /// </summary>
            public class Side
            {
                public int idle; // idle
                public int normal; // normal
                public int turbo; // turbo
                public int jump; // jump
                public int[] running; // running
            }
            public Side side = new Side();

            public class Standard
            {
                public int idle; // idle
                public int normal; // normal
                public int jump; // jump
                public int[] running; // running
            }
            public Standard standard = new Standard();
        }
        public Motorcycle motorcycle = new Motorcycle();

        // 🚩 ===================================================
        /* Car */
        public class Car
        {
            // Side
            public class Side
            {
                /// <summary>
                /// Car.Side splits into Forward and Backward groups with the same three ints each
                /// and adds idle. Car.Standard has no idle and no direction split.
                /// </summary>
                public int idle; // idle

                public class Forward
                {
                    public int normal; // normal
                    public int turbo; // turbo
                    public int jump; // jump
                }
                public Forward forward = new Forward();

                public class Backward
                {
                    public int normal; // normal
                    public int turbo; // turbo
                    public int jump; // jump
                }
                public Backward backward = new Backward();
            }
            public Side side = new Side();

            // Standard
            public class Standard
            {
                public int normal; // normal
                public int turbo; // turbo
                public int jump; // jump
            }
            public Standard standard = new Standard();
        }
        public Car car = new Car();

        // 🚩 ===================================================
        /* Trumpet */
        public class Trumpet
        {
            /// <summary>
            /// Two single ints that start at 0.
            /// </summary>
            public int standard; // standard
            public int close; // close
        }
        public Trumpet trumpet = new Trumpet();
    }
    /// <summary>
    /// The static initializer builds the whole State tree once, when _Image's static fields are
    /// first initialized. The field is not readonly: assigning a new State swaps in a fresh tree
    /// with every int at 0 and every array null. Code that kept a reference to an old sub-object,
    /// such as a saved state.idle, would keep seeing the old values.
    /// </summary>
    public static State state = new State();

    /* __State, storage data structure and settings from design drawing */
    public class __State
    {
        // One step of scene for each action
        public class Step
        {
            /// <summary>
            /// These are readonly instance fields, not const, so each is read through the __state
            /// instance and cannot be changed after construction. Every name here matches a State
            /// member that holds int[] data (stun, run, dash, walk, and so on through motorcycle).
            /// kneel_Sleep matches Kneel.sleep.
            /// </summary>
            public readonly int stun = 2;

            public readonly int run = 8;
            public readonly int dash = 4;
            public readonly int walk = 6;

            public readonly int climb = 2;
            public readonly int fly = 3;

            public readonly int action = 2;

            public readonly int clapping = 5;

            public readonly int broom_Sweep = 3;

            public readonly int kneel_Sleep = 3;
            public readonly int swing = 3;

            /// <summary>
            /// The five instrument entries and bicycle/motorcycle follow the same rule: fixed per
            /// instance, so changing a value means editing its initializer.
            /// </summary>
            public readonly int piano = 2;
            public readonly int vibraphone = 2;
            public readonly int drum_Kit = 2;
            public readonly int temple_Block = 2;
            public readonly int taiko = 2;
            public readonly int bicycle = 4;
            public readonly int motorcycle = 4;
        }
        public Step step = new Step();
    }
    /// <summary>
    /// Like state, this is a mutable static reference. Replacing it only produces another Step with
    /// the same initializer values.
    /// </summary>
    public static __State __state = new __State();

    /* whistle */
    public class _Whistle__Standard
    {
        /// <summary>
        /// Used twice by State.Whistle; both fields are single ints.
        /// </summary>
        public int ready; // ready
        public int action; // action
    }

    /* rock-paper-scissors */
    public class __Rock_Paper_Scissors
    {
        /// <summary>
        /// ready is an int[] that starts as null, while rock, paper and scissors are single ints.
        /// This shared type backs seven separate instances in the State tree.
        /// </summary>
        public int[] ready; // ready
        public int rock; // rock
        public int paper; // paper
        public int scissors; // scissors
    }

    /* sprite */
    public class __Sprite
    {
        /// <summary>
        /// enable starts true and name starts as string.Empty rather than null, so a new __Sprite
        /// can be shown and its name compared without a null check.
        /// </summary>
        public bool enable = true;
        public string name = string.Empty;
        public Vector2 size = Vector2.zero;
        public Vector2 position = Vector2.zero;
        /// <summary>
        /// scale starts at Vector2.one. Without this initializer it would default to (0,0), which
        /// collapses any size it is multiplied with.
        /// </summary>
        public Vector2 scale = Vector2.one;
        /// <summary>
        /// angle has no initializer and starts at 0.
        /// </summary>
        public float angle;
    }

    /* object */
    public class _Object
    {
        /// <summary>
        /// All three references start as null; pivot and obj are both GameObjects, and sprite is a
        /// UISprite component.
        /// </summary>
        public GameObject pivot;
        public GameObject obj;
        public UISprite sprite;
    }

    /* _Depth, depth for each part */
    public class _Depth
    {
        /// <summary>
        /// _Depth, _Head, _Body and Hand.Depth hold plain ints that start at 0, so every listed
        /// part shares the same depth until values are set.
        /// </summary>
        public int back; // back
        public int front; // front
        public int number; // number
    }
    /// <summary>
    /// One shared instance, like every static on this class.
    /// </summary>
    public static _Depth _depth = new _Depth();

    /* _Head, depth for each part */
    public class _Head
    {
        public int back; // back
        public int middle; // middle
        public int front; // front
    }
    public static _Head _head = new _Head();

    /* _Body, depth for each part */
    public class _Body
    {
        public int middle; // middle
        public int upper; // depth of upper clothes
    }
    public static _Body _body = new _Body();

    /* head_Sprites */
    public class Head_Sprites
    {
        /// <summary>
        /// Root and Pivot each hold only an angle. Keeping them as separate types lets a root
        /// rotation and a pivot rotation be stored independently.
        /// </summary>
        public class Root
        {
            public float angle;
        }

        public class Pivot
        {
            public float angle;
        }

        // root, pivot
        public Root root = new Root();
        public Pivot pivot = new Pivot();

        /// <summary>
        /// offset is a Vector2, a struct, so it starts at (0,0) even without the initializer.
        /// </summary>
        public Vector2 offset = Vector2.zero;
    }
    /// <summary>
    /// A rectangular two-dimensional array with no initializer, so it is null. It must be allocated
    /// with something like new Head_Sprites[n, m], and each element of that array is itself null
    /// until an object is stored. The same holds for every [,] table below.
    /// </summary>
    public static Head_Sprites[,] head_Sprites;

    /* head_Sprite, sprite size for each part */
    public class Head_Sprite
    {
        /// <summary>
        /// Each *_Sprites table in this file is paired with a *_Sprite class holding an Id of int
        /// slots. Every such slot starts at 0, so unset slots all hold the same value.
        /// </summary>
        public class Id
        {
            // standard
            public int standard;

            // number
            public int number;
        }
        public Id id = new Id();
    }
    public static Head_Sprite head_Sprite = new Head_Sprite();

    /* neck_Sprites */
    public class Neck_Sprites
    {
        public class Pivot
        {
            public float angle;
        }
        public Pivot pivot = new Pivot();

        /// <summary>
        /// Neck_Sprites adds a __Sprite next to its pivot angle and offset, so each element carries
        /// the default sprite settings when created.
        /// </summary>
        public Vector2 offset = Vector2.zero;
        public __Sprite sprite = new __Sprite();
    }
    public static Neck_Sprites[,] neck_Sprites;

    /* neck_Sprite, sprite size for each part */
    public class Neck_Sprite
    {
        /// <summary>
        /// skin, white and number all start at 0.
        /// </summary>
        public class Id
        {
            // skin
            public int skin;

            // white
            public int white;

            // number
            public int number;
        }
        public Id id = new Id();
    }
    public static Neck_Sprite neck_Sprite = new Neck_Sprite();

    /* body_Pivots */
    public class Body_Pivots
    {
        // Body
        public class Body
        {
            // upper, middle, lower
            public _Body_Pivot_Body upper = new _Body_Pivot_Body();
            /// <summary>
            /// upper, middle and lower share the _Body_Pivot_Body type, yet each is its own
            /// instance with its own angle, position and offset.
            /// </summary>
            public _Body_Pivot_Body middle = new _Body_Pivot_Body();
            public _Body_Pivot_Body lower = new _Body_Pivot_Body();
        }
        public Body body = new Body();

        // Head
        public class Head
        {
            public class Pivot
            {
                /// <summary>
                /// The head pivot holds only a position and no angle.
                /// </summary>
                public Vector2 position = Vector2.zero;
            }
            public Pivot pivot = new Pivot();
        }
        public Head head = new Head();

        // Neck
        public _Body_Pivot_Other neck = new _Body_Pivot_Other();

        // Arm
        public class Arm
        {
            // right, left
            public _Body_Pivot_Other right = new _Body_Pivot_Other();
            /// <summary>
            /// The neck and both arms use _Body_Pivot_Other, which carries a position only.
            /// </summary>
            public _Body_Pivot_Other left = new _Body_Pivot_Other();
        }
        public Arm arm = new Arm();

        // Leg
        public class Leg
        {
            // right, left
            public _Body_Pivot_Other right = new _Body_Pivot_Other();
            public _Body_Pivot_Other left = new _Body_Pivot_Other();
        }
        public Leg leg = new Leg();
    }
    /// <summary>
    /// Null until allocated, like head_Sprites, with null elements inside.
    /// </summary>
    public static Body_Pivots[,] body_Pivots;

    /* _Body_Pivot_Body */
    public class _Body_Pivot_Body
    {
        /// <summary>
        /// _Body_Pivot_Body carries both an angle and a position, while _Body_Pivot_Other below
        /// carries a position alone.
        /// </summary>
        public class Pivot
        {
            public float angle;
            public Vector2 position = Vector2.zero;
        }
        public Pivot pivot = new Pivot();

        public Vector2 offset = Vector2.zero;
    }
    public class _Body_Pivot_Other
    {
        public class Pivot
        {
            public Vector2 position = Vector2.zero;
        }
        public Pivot pivot = new Pivot();
    }

    /* body_Pivot, sprite size for each part */
    public class Body_Pivot
    {
        /// <summary>
        /// Body_Pivot, Arm_Pivot, Leg_Pivot, Foot_Pivot, Arm_Sprite and Head_Sprite all use the
        /// same standard/number pair of ints.
        /// </summary>
        public class Id
        {
            // standard
            public int standard;

            // number
            public int number;
        }
        public Id id = new Id();
    }
    public static Body_Pivot body_Pivot = new Body_Pivot();

    /* body_Upper_Sprites */
    public class Body_Upper_Sprites
    {
        /// <summary>
        /// depth is an int that starts at 0; upper and middle are two independent __Sprite
        /// instances with default settings.
        /// </summary>
        public int depth;

        // upper and middle
        public __Sprite upper = new __Sprite();
        public __Sprite middle = new __Sprite();
    }
    public static Body_Upper_Sprites[,] body_Upper_Sprites;

    /* body_Upper_Sprite, sprite size for each part */
    public class Body_Upper_Sprite
    {
        public class Id
        {
            /// <summary>
            /// Sixteen int slots directly on Id plus the nested Tie, Bowtie, Belt, Kimono and Hide
            /// groups. All start at 0, so until assigned no two slots can be told apart by value.
            /// </summary>
            public int clavicle;
            public int clavicle_Dark;
            public int full;
            public int waistcoat;
            public int lower;
            public int coat;
            public int collar;
            public int poloneck;
            public int robe;
            public int bikini;
            public int scarf;
            public int neckerchief;
            public int cape;
            public int oxygen_Tank;
            public int skeleton;
            public int number;

            // Tie
            public class Tie
            {
                public int upper;
                public int lower;
            }
            public Tie tie = new Tie();

            // Bowtie
            public class Bowtie
            {
                /// <summary>
                /// Bowtie has only a lower slot, unlike Tie, which has upper and lower.
                /// </summary>
                public int lower;
            }
            public Bowtie bowtie = new Bowtie();

            // Belt
            public class Belt
            {
                /// <summary>
                /// Four belt slots that start at 0.
                /// </summary>
                public int standard;
                public int buckle;
                public int thin;
                public int rope_Side;
            }
            public Belt belt = new Belt();

            // Kimono
            public class Kimono
            {
                /// <summary>
                /// Kimono holds belt and bowknot; Body_Back_Sprite.Id has its own separate
                /// kimono_Bowknot slot.
                /// </summary>
                public int belt;
                public int bowknot;
            }
            public Kimono kimono = new Kimono();

            // Hide
            public class Hide
            {
                /// <summary>
                /// The same standard/speckle pair appears under Body_Lower_Sprite.Id.Hide as a
                /// separate type.
                /// </summary>
                public int standard;
                public int speckle;
            }
            public Hide hide = new Hide();
        }
        public Id id = new Id();
    }
    public static Body_Upper_Sprite body_Upper_Sprite = new Body_Upper_Sprite();

    /* body_Lower_Sprites */
    public class Body_Lower_Sprites
    {
        /// <summary>
        /// Body_Lower_Sprites holds one depth and one __Sprite, fewer than the two sprites of the
        /// upper body.
        /// </summary>
        public int depth;

        public __Sprite sprite = new __Sprite();
    }
    public static Body_Lower_Sprites[,] body_Lower_Sprites;

    /* body_Lower_Sprite, sprite size for each part */
    public class Body_Lower_Sprite
    {
        public class Id
        {
            /// <summary>
            /// Besides the plain slots, Dress, Robe and Gown group extra slots; Robe has only
            /// _long, and Gown has no _long.
            /// </summary>
            public int standard;
            public int skirt;
            public int coat;
            public int leaf;
            public int skeleton;
            public int number;

            // Dress
            public class Dress
            {
                public int _short;
                public int middle;
                public int _long;
            }
            public Dress dress = new Dress();

            // Robe
            public class Robe
            {
                public int _long;
            }
            public Robe robe = new Robe();

            // Gown
            public class Gown
            {
                public int _short;
                public int middle;
            }
            public Gown gown = new Gown();

            // Hide
            public class Hide
            {
                public int standard;
                public int speckle;
            }
            public Hide hide = new Hide();
        }
        public Id id = new Id();
    }
    public static Body_Lower_Sprite body_Lower_Sprite = new Body_Lower_Sprite();

    /* body_Back_Sprites */
    public class Body_Back_Sprites
    {
        /// <summary>
        /// Same depth-plus-sprite shape as Body_Lower_Sprites, but a distinct type.
        /// </summary>
        public int depth;

        public __Sprite sprite = new __Sprite();
    }
    public static Body_Back_Sprites[,] body_Back_Sprites;

    /* body_Back_Sprite, sprite size for each part */
    public class Body_Back_Sprite
    {
        public class Id
        {
            /// <summary>
            /// Five int slots that start at 0.
            /// </summary>
            public int neckerchief;
            public int cape;
            public int oxygen_Tank;
            public int kimono_Bowknot;
            public int number;
        }
        public Id id = new Id();
    }
    public static Body_Back_Sprite body_Back_Sprite = new Body_Back_Sprite();

    /* arm_Pivots */
    public class Arm_Pivots
    {
        // right, left
        public _Arm_Pivot right = new _Arm_Pivot();
        /// <summary>
        /// right and left are separate _Arm_Pivot instances, each with its own nested upper, lower,
        /// sleeve and hand objects.
        /// </summary>
        public _Arm_Pivot left = new _Arm_Pivot();
    }
    public static Arm_Pivots[,] arm_Pivots;

    /* _Arm_Pivot */
    public class _Arm_Pivot
    {
        /// <summary>
        /// The upper arm keeps an angle and an offset, the lower arm a position and an angle, and
        /// the sleeve and hand a position only.
        /// </summary>
        public class Upper
        {
            public class Pivot
            {
                public float angle;
            }
            public Pivot pivot = new Pivot();

            public Vector2 offset = Vector2.zero;
        }
        public Upper upper = new Upper();

        public class Lower
        {
            public class Pivot
            {
                /// <summary>
                /// No initializer, but Vector2 is a struct, so position starts at (0,0), the same
                /// as the Vector2.zero initializers elsewhere.
                /// </summary>
                public Vector2 position;
                public float angle;
            }
            public Pivot pivot = new Pivot();
        }
        public Lower lower = new Lower();

        public class Sleeve
        {
            public class Pivot
            {
                public Vector2 position;
            }
            public Pivot pivot = new Pivot();
        }
        public Sleeve sleeve = new Sleeve();

        public class Hand
        {
            public class Pivot
            {
                public Vector2 position;
            }
            public Pivot pivot = new Pivot();
        }
        public Hand hand = new Hand();
    }

    /* arm_Pivot, sprite size for each part */
    public class Arm_Pivot
    {
        public class Id
        {
            // standard
            public int standard;

            // number
            public int number;
        }
        public Id id = new Id();
    }
    public static Arm_Pivot arm_Pivot = new Arm_Pivot();

    /* arm_Sprites */
    public class Arm_Sprites
    {
        // right, left
        public _Arm_Sprite right = new _Arm_Sprite();
        public _Arm_Sprite left = new _Arm_Sprite();
    }
    public static Arm_Sprites[,] arm_Sprites;

    /* _Arm_Sprite */
    public class _Arm_Sprite
    {
        // uppers, lowers
        public __Sprite[] uppers;
        /// <summary>
        /// uppers and lowers are arrays of __Sprite with no initializer, so they are null. The
        /// sleeve sprite, by contrast, is created with the object.
        /// </summary>
        public __Sprite[] lowers;

        public __Sprite sleeve = new __Sprite();
    }

    /* arm_Sprite, sprite size for each part */
    public class Arm_Sprite
    {
        public class Id
        {
            // standard
            public int standard;

            // number
            public int number;
        }
        public Id id = new Id();
    }
    public static Arm_Sprite arm_Sprite = new Arm_Sprite();

    /* hand_Sprites */
    public class Hand_Sprites
    {
        // right, left
        public _Hand_Sprite right = new _Hand_Sprite();
        /// <summary>
        /// Separate right and left _Hand_Sprite instances.
        /// </summary>
        public _Hand_Sprite left = new _Hand_Sprite();
    }
    public static Hand_Sprites[,] hand_Sprites;

    /* _Hand_Sprite */
    public class _Hand_Sprite
    {
        /// <summary>
        /// The hand keeps a pivot angle, an offset, a second angle of its own and a sprite array.
        /// </summary>
        public class Hand
        {
            public class Pivot
            {
                public float angle;
            }
            public Pivot pivot = new Pivot();

            public Vector2 offset;
            /// <summary>
            /// angle here and pivot.angle are two distinct fields, so setting one does not change
            /// the other.
            /// </summary>
            public float angle;
            /// <summary>
            /// Null until an array of __Sprite is assigned; each element then starts null too.
            /// </summary>
            public __Sprite[] sprites;
        }
        public Hand hand = new Hand();

        /// <summary>
        /// Handheld and Plus each store a single pivot position.
        /// </summary>
        public class Handheld
        {
            public class Pivot
            {
                public Vector2 position;
            }
            public Pivot pivot = new Pivot();
        }
        public Handheld handheld = new Handheld();

        public class Plus
        {
            public class Pivot
            {
                public Vector2 position;
            }
            public Pivot pivot = new Pivot();
        }
        public Plus plus = new Plus();
    }

    /* hand_Sprite, sprite size for each part */
    public class Hand_Sprite
    {
        /// <summary>
        /// standard, cover, kimono and number start at 0.
        /// </summary>
        public class Id
        {
            // standard
            public int standard;

            // cover
            public int cover;

            // kimono
            public int kimono;

            // number
            public int number;
        }
        public Id id = new Id();
    }
    public static Hand_Sprite hand_Sprite = new Hand_Sprite();

    /* hand */
    public class Hand
    {
        /// <summary>
        /// Hand.Depth holds four ints that start at 0. It is reached through the static hand field,
        /// separate from the per-element _Hand_Sprite data.
        /// </summary>
        public class Depth
        {
            public int back;
            public int middle;
            public int front;
            public int number;
        }
        public Depth depth = new Depth();
    }
    public static Hand hand = new Hand();

    /* leg_Pivots */
    public class Leg_Pivots
    {
        /// <summary>
        /// Leg_Pivots holds one pivot position shared by the pair, plus separate right and left
        /// _Leg_Pivot data.
        /// </summary>
        public class Pivot
        {
            public Vector2 position;
        }
        public Pivot pivot = new Pivot();

        // right, left
        public _Leg_Pivot right = new _Leg_Pivot();
        public _Leg_Pivot left = new _Leg_Pivot();
    }
    public static Leg_Pivots[,] leg_Pivots;

    /* _Leg_Pivot */
    public class _Leg_Pivot
    {
        /// <summary>
        /// The upper and lower leg each keep a sprite_Offset next to their pivot. Only the lower
        /// leg and the foot store a pivot position.
        /// </summary>
        public class Upper
        {
            public Vector2 sprite_Offset;

            public class Pivot
            {
                public float angle;
            }
            public Pivot pivot = new Pivot();
        }
        public Upper upper = new Upper();

        public class Lower
        {
            public Vector2 sprite_Offset;

            public class Pivot
            {
                public Vector2 position;
                public float angle;
            }
            public Pivot pivot = new Pivot();
        }
        public Lower lower = new Lower();

        public class Foot
        {
            public class Pivot
            {
                public Vector2 position;
                public float angle;
            }
            public Pivot pivot = new Pivot();
        }
        public Foot foot = new Foot();
    }

    /* leg_Pivot, sprite size for each part */
    public class Leg_Pivot
    {
        public class Id
        {
            // standard
            public int standard;

            // number
            public int number;
        }
        public Id id = new Id();
    }
    public static Leg_Pivot leg_Pivot = new Leg_Pivot();

    /* leg_Sprites */
    public class Leg_Sprites
    {
        // right, left
        public _Leg_Sprite right = new _Leg_Sprite();
        public _Leg_Sprite left = new _Leg_Sprite();
    }
    public static Leg_Sprites[,] leg_Sprites;

    /* _Leg_Sprite */
    public class _Leg_Sprite
    {
        // upper and lower
        public __Sprite upper = new __Sprite();
        public __Sprite lower = new __Sprite();
    }

    /* leg_Sprite, sprite size for each part */
    public class Leg_Sprite
    {
        public class Id
        {
            /// <summary>
            /// full, bell, lower, empty and number all start at 0.
            /// </summary>
            public int full;
            public int bell;
            public int lower;
            public int empty;
            public int number;
        }
        public Id id = new Id();
    }
    public static Leg_Sprite leg_Sprite = new Leg_Sprite();

    /* foot_Pivots */
    public class Foot_Pivots
    {
        // right, left
        public _Foot_Pivot right = new _Foot_Pivot();
        /// <summary>
        /// Each side holds a _Foot_Pivot, which splits into lower and upper parts.
        /// </summary>
        public _Foot_Pivot left = new _Foot_Pivot();
    }
    public static Foot_Pivots[,] foot_Pivots;

    /* _Foot_Pivot */
    public class _Foot_Pivot
    {
        // lower, upper
        public __Foot_Pivot lower = new __Foot_Pivot();
        public __Foot_Pivot upper = new __Foot_Pivot();
    }
    /// <summary>
    /// __Foot_Pivot holds only an angle, so the lower and upper foot parts can rotate independently
    /// but store no position.
    /// </summary>
    public class __Foot_Pivot
    {
        public class Pivot
        {
            public float angle;
        }
        public Pivot pivot = new Pivot();
    }

    /* foot_Pivot, sprite size for each part */
    public class Foot_Pivot
    {
        public class Id
        {
            // standard
            public int standard;

            // number
            public int number;
        }
        public Id id = new Id();
    }
    public static Foot_Pivot foot_Pivot = new Foot_Pivot();

    /* foot_Sprites */
    public class Foot_Sprites
    {
        // right, left
        public _Foot_Sprite right = new _Foot_Sprite();
        /// <summary>
        /// Separate right and left _Foot_Sprite instances, each with lower and upper sprites in
        /// default state.
        /// </summary>
        public _Foot_Sprite left = new _Foot_Sprite();
    }
    public static Foot_Sprites[,] foot_Sprites;

    /* _Foot_Sprite */
    public class _Foot_Sprite
    {
        // lower and upper
        public __Sprite lower = new __Sprite();
        public __Sprite upper = new __Sprite();
    }

    /* foot_Sprite, sprite size for each part */
    public class Foot_Sprite
    {
        public class Id
        {
            /// <summary>
            /// shoes, boots, alien, fly and number all start at 0.
            /// </summary>
            public int shoes;
            public int boots;
            public int alien;
            public int fly;
            public int number;
        }
        public Id id = new Id();
    }
    public static Foot_Sprite foot_Sprite = new Foot_Sprite();

    /* plus_Sprites */
    public class Plus_Sprites
    {
        // body and hand
        public class Body
        {
            /// <summary>
            /// The plus body keeps a pivot angle and position, a __Sprite and a color.
            /// </summary>
            public class Pivot
            {
                public float angle;
                public Vector2 position = Vector2.zero;
            }
            public Pivot pivot = new Pivot();
            public __Sprite sprite = new __Sprite();
            /// <summary>
            /// Color is a struct whose default is (0,0,0,0), fully transparent black. Starting at
            /// Color.white gives a neutral tint, because multiplying a color by white leaves it
            /// unchanged.
            /// </summary>
            public Color _color = Color.white;
        }
        public Body body = new Body();

        /// <summary>
        /// Separate right and left _Plus_Hand_Sprite instances, each starting white.
        /// </summary>
        public class Hand
        {
            // right, left
            public _Plus_Hand_Sprite right = new _Plus_Hand_Sprite();
            public _Plus_Hand_Sprite left = new _Plus_Hand_Sprite();
        }
        public Hand hand = new Hand();
    }
    public static Plus_Sprites[,] plus_Sprites;

    /* _Plus_Hand_Sprite */
    public class _Plus_Hand_Sprite
    {
        /// <summary>
        /// Unlike the plus body, each plus hand carries its own int depth, starting at 0.
        /// </summary>
        public int depth;
        public class Pivot
        {
            public float angle;
        }
        public Pivot pivot = new Pivot();
        public __Sprite sprite = new __Sprite();
        public Color _color = Color.white;
    }

    /* plus_Sprite, sprite size for each part */
    public class Plus_Sprite
    {
        /// <summary>
        /// standard and number start at 0.
        /// </summary>
        public class Id
        {
            public int standard;
            public int number;
        }
        public Id id = new Id();
    }
    /// <summary>
    /// One shared instance, like every other static on _Image.
    /// </summary>
    public static Plus_Sprite plus_Sprite = new Plus_Sprite();
}
