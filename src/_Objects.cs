/*
 * Builds static lookup tables for every kind listed in id: id gives each variety a number from 1
 * to 144 and sets number to 145, while state and interact list the ids each ability applies to.
 * The static constructor then turns those lists into one Objects record of booleans per id, so
 * objects[i] holds all of id i's flags without a list search. Slots 0 to 3 of objects are written
 * by hand and kept; slots 4 to 144 are generated. Static fields initialize in textual order before
 * the static constructor body, so a field must stay below every field its initializer reads.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// All members are static, so the tables are read as _Objects.name without placing any instance in
/// a scene. The runtime runs the static field initializers and then the static constructor once,
/// the first time any static member is touched, so objects is complete by the time any reader sees
/// it.
/// </summary>
public class _Objects : MonoBehaviour
{
    /// <summary>
    /// Group codes 0, 1 and 2, named after the three groups inside id. It must stay above objects:
    /// the first entry of objects reads type.other in its initializer, and if this field came later
    /// it would still be null then and type initialization would throw.
    /// </summary>
    public static Type type = new Type
    {
        _object     = 0,
        animal      = 1,
        other       = 2
    };

    /// <summary>
    /// Pivot codes bottom 0 and middle 1. Like type, it must be declared above objects, which reads
    /// it in three hand entries. The static constructor reads it again, giving middle to ids from
    /// 138 up and bottom to every other generated id.
    /// </summary>
    public static Position_Pivot_Type   position_Pivot_Type = new Position_Pivot_Type
    {
        bottom  = 0,
        middle  = 1
    };

    /// <summary>
    /// Four start and end pairs. Each start equals the end of the pair before, so together they
    /// cover 0 to 73 with no gap or overlap. The second pair's bounds, 1 and 65, match ball.red,
    /// the first object id, and chickren, the first animal id; the last two pairs are each four
    /// wide.
    /// </summary>
    public static Types[]   types = 
    {
        new Types
        {
            // Every id in id is at least 1, so this pair spans only the slot below the first id,
            // the same slot as the hand-written objects[0].
            start   = 0,
            end     = 1
        },
        new Types
        {
            start   = 1,
            end     = 65
        },
        new Types
        {
            start   = 65,
            end     = 69
        },
        new Types
        {
            start   = 69,
            end     = 73
        }
    };

    /// <summary>
    /// Indexed by id: objects[i] holds the flags of the kind whose id is i. Only slots 0 to 3 are
    /// written here: slot 0 plus ball.red, ball.orange_A and ball.orange_B. The static constructor
    /// starts at objects.Length, so these four are never rebuilt from the lists and can differ from
    /// them; for example, ids 1 to 3 are in state.pick and ride.up, yet objects[2] has pick false
    /// and objects[1] has ride.up false. Changing the lists does not touch these slots; edit them
    /// here.
    /// </summary>
    public static Objects[] objects = 
    {
        new Objects
        {
            // Slot 0 has no id of its own. Its pivot is taken from type.other, the value 2, rather
            // than from position_Pivot_Type. The nested braces after state and interact carry no
            // new, so they set fields on the State and Interact instances that Objects already
            // creates instead of replacing them.
            data = false,
            eraser = false,
            position_Pivot_Type = type.other,
            state = 
            {
                pick = true,
                _pick =
                {
                    stand = true,
                    squat = true
                },
                ride =
                {
                    up = false,
                    jump = false
                },
                slash =
                {
                    hit = true,
                    destory = false,
                    bounce = true,
                },
                shoot = 
                {
                    hit = true,
                    destory = true,
                    counteract = true,
                }
            },
            interact =
            {
                action = true
            }
        },
        new Objects
        {
            data = true,
            eraser = false,
            position_Pivot_Type = position_Pivot_Type.bottom,
            state = 
            {
                pick = true,
                _pick =
                {
                    stand = true,
                    squat = false
                },
                ride =
                {
                    up = false,
                    jump = false
                },
                slash =
                {
                    hit = true,
                    destory = true,
                    bounce = true,
                },
                shoot = 
                {
                    hit = true,
                    destory = true,
                    counteract = true,
                }
            },
            interact =
            {
                action = true
            }
        },
        new Objects
        {
            data = false,
            eraser = false,
            position_Pivot_Type = position_Pivot_Type.middle,
            state = 
            {
                pick = false
            },
            interact =
            {
                action = false
            }
        },
        new Objects
        {
            data = false,
            eraser = false,
            position_Pivot_Type = position_Pivot_Type.bottom,
            state = 
            {
                pick = true,
                _pick = 
                {
                    stand = true,
                    squat = true
                },
                ride  = 
                {
                    up = false,
                    jump = false
                },
                slash = 
                {
                    hit = false,
                    destory = false,
                    bounce = false
                },
                shoot = 
                {
                    hit = false,
                    destory = false,
                    counteract = false
                }
            },
            interact =
            {
                action = false
            }
        }
    };

    /// <summary>
    /// Ids are contiguous in declaration order: objects 1 to 64 (balls 1 to 12, soccer 13,
    /// basketball 14, gacha balls 15 to 28, squares 29 to 40, bicycles 41 to 51, motorcycles 52 to
    /// 60, cars 61 to 64), animals 65 to 137 and lasers 138 to 144. number is one past the last id,
    /// and the static constructor sizes objects to it, so 145 slots give indices 0 to 144. A new
    /// kind needs the next value, a place in the right state and interact lists, and number raised
    /// by one.
    /// </summary>
    public static Id id = new Id
    {
        _object = new Id._Object
        {
            ball = new Id._Object.Ball
            {
                red         = 1,
                orange_A    = 2,
                orange_B    = 3,
                yellow      = 4,
                green_A     = 5,
                green_B     = 6,
                blue        = 7,
                purple      = 8,
                pink        = 9,
                brown_B     = 10,
                black       = 11,
                white       = 12
            },

            soccer      = 13,
            basketball  = 14,

            gacha_Ball = new Id._Object.Gacha_Ball
            {
                red         = 15,
                orange_A    = 16,
                orange_B    = 17,
                yellow      = 18,
                green_A     = 19,
                green_B     = 20,
                greenblue   = 21,
                blue_A      = 22,
                blue_B      = 23, 
                purple      = 24,
                pink        = 25,
                brown_B     = 26,
                grey        = 27,
                black       = 28
            },

            square = new Id._Object.Square
            {
                red         = 29,
                orange_A    = 30,
                orange_B    = 31,
                yellow      = 32,
                green_A     = 33,
                green_B     = 34,
                blue        = 35,
                purple      = 36,
                pink        = 37,
                brown_B     = 38,
                black       = 39,
                white       = 40
            },

            bicycle = new Id._Object.Bicycle
            {
                red         = 41,
                yellow      = 42,
                orange_B    = 43,
                golden      = 44,
                green_Light = 45,
                blue_Light  = 46,
                blue_B      = 47,
                purple_B    = 48,
                pink_A      = 49,
                white       = 50,
                black       = 51
            },

            motorcycle = new Id._Object.Motorcycle
            {
                red         = 52,
                orange_A    = 53,
                yellow      = 54,
                green_B     = 55,
                blue_B      = 56,
                purple_B    = 57,
                pink_A      = 58,
                white       = 59,
                black       = 60
            },

            car = new Id._Object.Car
            {
                red         = 61,
                blue_B      = 62,
                green_B     = 63,
                pink_A      = 64
            }
        },     
        animal = new Id.Animal
        {
            chickren    = 65,
            duckling    = 66,
            
            hen = new Id.Animal.Hen
            {
                white       = 67,
                brown       = 68,
            },

            duck = new Id.Animal.Duck
            {
                white      = 69,
                mallard    = 70
            },

            sparrow = new Id.Animal.Sparrow
            {
                brown       = 71,
                red         = 72,
                orange_A    = 73,
                orange_B    = 74,
                green       = 75,
                greenblue   = 76,
                blue        = 77,
                purple      = 78,
                pink        = 79,
                grey        = 80,
                black       = 81
            },

            fish = new Id.Animal.Fish
            {
                small = new Id.Animal._Fish
                {
                    red         = 82,
                    orange      = 83,
                    yellow      = 84,
                    green_A     = 85,
                    green_B     = 86,
                    greenblue   = 87,
                    blue_A      = 88,
                    blue_B      = 89,
                    purple      = 90,
                    pink        = 91,
                    brown_B     = 92,
                    white       = 93,
                    grey        = 94,
                    black       = 95
                },

                middle = new Id.Animal._Fish
                {
                    red         = 96,
                    orange      = 97,
                    yellow      = 98,
                    green_A     = 99,
                    green_B     = 100,
                    greenblue   = 101,
                    blue_A      = 102,
                    blue_B      = 103,
                    purple      = 104,
                    pink        = 105,
                    brown_B     = 106,
                    white       = 107,
                    grey        = 108,
                    black       = 109
                }
            },

            turtle = new Id.Animal.Turtle
            {
                green_A = new Id.Animal.Turtle.Green_A
                {
                    brown_B__Brown_B     = 110,
                    brown_A__Brown_A     = 111,
                    green_B__Brown_B     = 112
                },

                brown_A = new Id.Animal.Turtle.Brown_A
                {
                    brown_B__Brown_B     = 113,
                    brown_A__Brown_A     = 114,
                    green_B__Brown_B     = 115
                },

                skin = new Id.Animal.Turtle.Skin
                {
                    green_B__Brown_B     = 116,
                    red__Brown_B         = 117,
                    orange__Brown_B      = 118,
                    yellow__Brown_B      = 119,
                    blue__Brown_B        = 120,
                    purple__Brown_B      = 121,
                    pink__Brown_B        = 122
                },

                grey = new Id.Animal.Turtle.Grey
                {
                    grey__Grey           = 123
                }
            },

            crab = new Id.Animal.Crab
            {
                orange_A    = 124,
                red         = 125,
                orange_B    = 126,
                yellow      = 127,
                green_A     = 128,
                green_B     = 129,
                greenblue   = 130,
                blue        = 131,
                purple      = 132,
                pink        = 133,
                brown_A     = 134,
                brown_B     = 135,
                white       = 136,
                black       = 137
            }
        },   
        other = new Id.Other
        {
            laser = new Id.Other.Laser
            {
                red     = 138,
                yellow  = 139,
                green   = 140,
                blue    = 141,
                purple  = 142,
                pink    = 143,
                white   = 144
            }
        },   

        number =  145
    };

    /// <summary>
    /// Each list names the ids that have one ability; the static constructor reads them only
    /// through Contains, so order and duplicates do not matter. pick, ride.up and slash.hit hold
    /// the object ids 1 to 64; ride.jump, slash.destory and shoot.destory hold every animal, 65 to
    /// 137. slash.bounce holds 1 to 40 and 65 to 123, leaving out vehicles and crabs. shoot.hit
    /// holds 1 to 64, fish and turtles 82 to 123, and lasers 138 to 144. counteract holds only the
    /// lasers. It must stay below id, whose values it copies.
    /// </summary>
    public static State state = new State
    {
        pick = new List<int>
        {
            id._object.ball.red, id._object.ball.orange_A, id._object.ball.orange_B, id._object.ball.yellow, id._object.ball.green_A, id._object.ball.green_B, id._object.ball.blue, id._object.ball.purple, id._object.ball.pink, id._object.ball.brown_B, id._object.ball.black, id._object.ball.white,
            id._object.soccer,
            id._object.basketball,
            id._object.gacha_Ball.red, id._object.gacha_Ball.orange_A, id._object.gacha_Ball.orange_B, id._object.gacha_Ball.yellow, id._object.gacha_Ball.green_A, id._object.gacha_Ball.green_B, id._object.gacha_Ball.greenblue, id._object.gacha_Ball.blue_A, id._object.gacha_Ball.blue_B, id._object.gacha_Ball.purple, id._object.gacha_Ball.pink, id._object.gacha_Ball.brown_B, id._object.gacha_Ball.grey, id._object.gacha_Ball.black,
            id._object.square.red, id._object.square.orange_A, id._object.square.orange_B, id._object.square.yellow, id._object.square.green_A, id._object.square.green_B, id._object.square.blue, id._object.square.purple, id._object.square.pink, id._object.square.brown_B, id._object.square.black, id._object.square.white,
            id._object.bicycle.red, id._object.bicycle.yellow, id._object.bicycle.orange_B, id._object.bicycle.golden, id._object.bicycle.green_Light, id._object.bicycle.blue_Light, id._object.bicycle.blue_B, id._object.bicycle.purple_B, id._object.bicycle.pink_A, id._object.bicycle.white, id._object.bicycle.black,    
            id._object.motorcycle.red, id._object.motorcycle.orange_A, id._object.motorcycle.yellow, id._object.motorcycle.green_B, id._object.motorcycle.blue_B, id._object.motorcycle.purple_B, id._object.motorcycle.pink_A, id._object.motorcycle.white, id._object.motorcycle.black,   
            id._object.car.red, id._object.car.blue_B, id._object.car.green_B, id._object.car.pink_A                
        },
        ride = new State.Ride
        {
            up = new List<int>
            {
                id._object.ball.red, id._object.ball.orange_A, id._object.ball.orange_B, id._object.ball.yellow, id._object.ball.green_A, id._object.ball.green_B, id._object.ball.blue, id._object.ball.purple, id._object.ball.pink, id._object.ball.brown_B, id._object.ball.black, id._object.ball.white,
                id._object.soccer,
                id._object.basketball,
                id._object.gacha_Ball.red, id._object.gacha_Ball.orange_A, id._object.gacha_Ball.orange_B, id._object.gacha_Ball.yellow, id._object.gacha_Ball.green_A, id._object.gacha_Ball.green_B, id._object.gacha_Ball.greenblue, id._object.gacha_Ball.blue_A, id._object.gacha_Ball.blue_B, id._object.gacha_Ball.purple, id._object.gacha_Ball.pink, id._object.gacha_Ball.brown_B, id._object.gacha_Ball.grey, id._object.gacha_Ball.black,
                id._object.square.red, id._object.square.orange_A, id._object.square.orange_B, id._object.square.yellow, id._object.square.green_A, id._object.square.green_B, id._object.square.blue, id._object.square.purple, id._object.square.pink, id._object.square.brown_B, id._object.square.black, id._object.square.white,
                id._object.bicycle.red, id._object.bicycle.yellow, id._object.bicycle.orange_B, id._object.bicycle.golden, id._object.bicycle.green_Light, id._object.bicycle.blue_Light, id._object.bicycle.blue_B, id._object.bicycle.purple_B, id._object.bicycle.pink_A, id._object.bicycle.white, id._object.bicycle.black,    
                id._object.motorcycle.red, id._object.motorcycle.orange_A, id._object.motorcycle.yellow, id._object.motorcycle.green_B, id._object.motorcycle.blue_B, id._object.motorcycle.purple_B, id._object.motorcycle.pink_A, id._object.motorcycle.white, id._object.motorcycle.black,   
                id._object.car.red, id._object.car.blue_B, id._object.car.green_B, id._object.car.pink_A     
            },
            jump = new List<int>
            {
                id.animal.chickren,
                id.animal.duckling,

                id.animal.hen.white, id.animal.hen.brown,    

                id.animal.duck.white, id.animal.duck.mallard,    

                id.animal.sparrow.brown, id.animal.sparrow.red, id.animal.sparrow.orange_A, id.animal.sparrow.orange_B, id.animal.sparrow.green, id.animal.sparrow.greenblue, id.animal.sparrow.blue, id.animal.sparrow.purple, id.animal.sparrow.pink, id.animal.sparrow.grey, id.animal.sparrow.black,

                id.animal.fish.small.red, id.animal.fish.small.orange, id.animal.fish.small.yellow, id.animal.fish.small.green_A, id.animal.fish.small.green_B, id.animal.fish.small.greenblue, id.animal.fish.small.blue_A, id.animal.fish.small.blue_B, id.animal.fish.small.purple, id.animal.fish.small.pink, id.animal.fish.small.brown_B, id.animal.fish.small.white, id.animal.fish.small.grey, id.animal.fish.small.black,
                id.animal.fish.middle.red, id.animal.fish.middle.orange, id.animal.fish.middle.yellow, id.animal.fish.middle.green_A, id.animal.fish.middle.green_B, id.animal.fish.middle.greenblue, id.animal.fish.middle.blue_A, id.animal.fish.middle.blue_B, id.animal.fish.middle.purple, id.animal.fish.middle.pink, id.animal.fish.middle.brown_B, id.animal.fish.middle.white, id.animal.fish.middle.grey, id.animal.fish.middle.black,

                id.animal.turtle.green_A.brown_B__Brown_B, id.animal.turtle.green_A.brown_A__Brown_A, id.animal.turtle.green_A.green_B__Brown_B,
                id.animal.turtle.brown_A.brown_B__Brown_B, id.animal.turtle.brown_A.brown_A__Brown_A, id.animal.turtle.brown_A.green_B__Brown_B, 
                id.animal.turtle.skin.green_B__Brown_B, id.animal.turtle.skin.red__Brown_B, id.animal.turtle.skin.orange__Brown_B, id.animal.turtle.skin.yellow__Brown_B, id.animal.turtle.skin.blue__Brown_B, id.animal.turtle.skin.purple__Brown_B, id.animal.turtle.skin.pink__Brown_B,
                id.animal.turtle.grey.grey__Grey,

                id.animal.crab.orange_A, id.animal.crab.red, id.animal.crab.orange_B, id.animal.crab.yellow, id.animal.crab.green_A, id.animal.crab.green_B, id.animal.crab.greenblue, id.animal.crab.blue, id.animal.crab.purple, id.animal.crab.pink, id.animal.crab.brown_A, id.animal.crab.brown_B, id.animal.crab.white, id.animal.crab.black
            }
        },
        slash = new State.Slash
        {
            hit = new List<int>
            {
                id._object.ball.red, id._object.ball.orange_A, id._object.ball.orange_B, id._object.ball.yellow, id._object.ball.green_A, id._object.ball.green_B, id._object.ball.blue, id._object.ball.purple, id._object.ball.pink, id._object.ball.brown_B, id._object.ball.black, id._object.ball.white,
                id._object.soccer,
                id._object.basketball,
                id._object.gacha_Ball.red, id._object.gacha_Ball.orange_A, id._object.gacha_Ball.orange_B, id._object.gacha_Ball.yellow, id._object.gacha_Ball.green_A, id._object.gacha_Ball.green_B, id._object.gacha_Ball.greenblue, id._object.gacha_Ball.blue_A, id._object.gacha_Ball.blue_B, id._object.gacha_Ball.purple, id._object.gacha_Ball.pink, id._object.gacha_Ball.brown_B, id._object.gacha_Ball.grey, id._object.gacha_Ball.black,
                id._object.square.red, id._object.square.orange_A, id._object.square.orange_B, id._object.square.yellow, id._object.square.green_A, id._object.square.green_B, id._object.square.blue, id._object.square.purple, id._object.square.pink, id._object.square.brown_B, id._object.square.black, id._object.square.white,
                id._object.bicycle.red, id._object.bicycle.yellow, id._object.bicycle.orange_B, id._object.bicycle.golden, id._object.bicycle.green_Light, id._object.bicycle.blue_Light, id._object.bicycle.blue_B, id._object.bicycle.purple_B, id._object.bicycle.pink_A, id._object.bicycle.white, id._object.bicycle.black,    
                id._object.motorcycle.red, id._object.motorcycle.orange_A, id._object.motorcycle.yellow, id._object.motorcycle.green_B, id._object.motorcycle.blue_B, id._object.motorcycle.purple_B, id._object.motorcycle.pink_A, id._object.motorcycle.white, id._object.motorcycle.black,   
                id._object.car.red, id._object.car.blue_B, id._object.car.green_B, id._object.car.pink_A
            },
            destory = new List<int>
            {
                id.animal.chickren,
                id.animal.duckling,

                id.animal.hen.white, id.animal.hen.brown,    

                id.animal.duck.white, id.animal.duck.mallard,    

                id.animal.sparrow.brown, id.animal.sparrow.red, id.animal.sparrow.orange_A, id.animal.sparrow.orange_B, id.animal.sparrow.green, id.animal.sparrow.greenblue, id.animal.sparrow.blue, id.animal.sparrow.purple, id.animal.sparrow.pink, id.animal.sparrow.grey, id.animal.sparrow.black,

                id.animal.fish.small.red, id.animal.fish.small.orange, id.animal.fish.small.yellow, id.animal.fish.small.green_A, id.animal.fish.small.green_B, id.animal.fish.small.greenblue, id.animal.fish.small.blue_A, id.animal.fish.small.blue_B, id.animal.fish.small.purple, id.animal.fish.small.pink, id.animal.fish.small.brown_B, id.animal.fish.small.white, id.animal.fish.small.grey, id.animal.fish.small.black,
                id.animal.fish.middle.red, id.animal.fish.middle.orange, id.animal.fish.middle.yellow, id.animal.fish.middle.green_A, id.animal.fish.middle.green_B, id.animal.fish.middle.greenblue, id.animal.fish.middle.blue_A, id.animal.fish.middle.blue_B, id.animal.fish.middle.purple, id.animal.fish.middle.pink, id.animal.fish.middle.brown_B, id.animal.fish.middle.white, id.animal.fish.middle.grey, id.animal.fish.middle.black,

                id.animal.turtle.green_A.brown_B__Brown_B, id.animal.turtle.green_A.brown_A__Brown_A, id.animal.turtle.green_A.green_B__Brown_B,
                id.animal.turtle.brown_A.brown_B__Brown_B, id.animal.turtle.brown_A.brown_A__Brown_A, id.animal.turtle.brown_A.green_B__Brown_B, 
                id.animal.turtle.skin.green_B__Brown_B, id.animal.turtle.skin.red__Brown_B, id.animal.turtle.skin.orange__Brown_B, id.animal.turtle.skin.yellow__Brown_B, id.animal.turtle.skin.blue__Brown_B, id.animal.turtle.skin.purple__Brown_B, id.animal.turtle.skin.pink__Brown_B,
                id.animal.turtle.grey.grey__Grey,

                id.animal.crab.orange_A, id.animal.crab.red, id.animal.crab.orange_B, id.animal.crab.yellow, id.animal.crab.green_A, id.animal.crab.green_B, id.animal.crab.greenblue, id.animal.crab.blue, id.animal.crab.purple, id.animal.crab.pink, id.animal.crab.brown_A, id.animal.crab.brown_B, id.animal.crab.white, id.animal.crab.black
            },
            bounce = new List<int>
            {
                id._object.ball.red, id._object.ball.orange_A, id._object.ball.orange_B, id._object.ball.yellow, id._object.ball.green_A, id._object.ball.green_B, id._object.ball.blue, id._object.ball.purple, id._object.ball.pink, id._object.ball.brown_B, id._object.ball.black, id._object.ball.white,
                id._object.soccer,
                id._object.basketball,
                id._object.gacha_Ball.red, id._object.gacha_Ball.orange_A, id._object.gacha_Ball.orange_B, id._object.gacha_Ball.yellow, id._object.gacha_Ball.green_A, id._object.gacha_Ball.green_B, id._object.gacha_Ball.greenblue, id._object.gacha_Ball.blue_A, id._object.gacha_Ball.blue_B, id._object.gacha_Ball.purple, id._object.gacha_Ball.pink, id._object.gacha_Ball.brown_B, id._object.gacha_Ball.grey, id._object.gacha_Ball.black,
                id._object.square.red, id._object.square.orange_A, id._object.square.orange_B, id._object.square.yellow, id._object.square.green_A, id._object.square.green_B, id._object.square.blue, id._object.square.purple, id._object.square.pink, id._object.square.brown_B, id._object.square.black, id._object.square.white,
                id.animal.chickren,
                id.animal.duckling,

                id.animal.hen.white, id.animal.hen.brown,    

                id.animal.duck.white, id.animal.duck.mallard,    

                id.animal.sparrow.brown, id.animal.sparrow.red, id.animal.sparrow.orange_A, id.animal.sparrow.orange_B, id.animal.sparrow.green, id.animal.sparrow.greenblue, id.animal.sparrow.blue, id.animal.sparrow.purple, id.animal.sparrow.pink, id.animal.sparrow.grey, id.animal.sparrow.black,

                id.animal.fish.small.red, id.animal.fish.small.orange, id.animal.fish.small.yellow, id.animal.fish.small.green_A, id.animal.fish.small.green_B, id.animal.fish.small.greenblue, id.animal.fish.small.blue_A, id.animal.fish.small.blue_B, id.animal.fish.small.purple, id.animal.fish.small.pink, id.animal.fish.small.brown_B, id.animal.fish.small.white, id.animal.fish.small.grey, id.animal.fish.small.black,
                id.animal.fish.middle.red, id.animal.fish.middle.orange, id.animal.fish.middle.yellow, id.animal.fish.middle.green_A, id.animal.fish.middle.green_B, id.animal.fish.middle.greenblue, id.animal.fish.middle.blue_A, id.animal.fish.middle.blue_B, id.animal.fish.middle.purple, id.animal.fish.middle.pink, id.animal.fish.middle.brown_B, id.animal.fish.middle.white, id.animal.fish.middle.grey, id.animal.fish.middle.black,

                id.animal.turtle.green_A.brown_B__Brown_B, id.animal.turtle.green_A.brown_A__Brown_A, id.animal.turtle.green_A.green_B__Brown_B,
                id.animal.turtle.brown_A.brown_B__Brown_B, id.animal.turtle.brown_A.brown_A__Brown_A, id.animal.turtle.brown_A.green_B__Brown_B, 
                id.animal.turtle.skin.green_B__Brown_B, id.animal.turtle.skin.red__Brown_B, id.animal.turtle.skin.orange__Brown_B, id.animal.turtle.skin.yellow__Brown_B, id.animal.turtle.skin.blue__Brown_B, id.animal.turtle.skin.purple__Brown_B, id.animal.turtle.skin.pink__Brown_B,
                id.animal.turtle.grey.grey__Grey
            }
        },
        shoot = new State.Shoot
        {
            hit = new List<int>
            {
                id._object.ball.red, id._object.ball.orange_A, id._object.ball.orange_B, id._object.ball.yellow, id._object.ball.green_A, id._object.ball.green_B, id._object.ball.blue, id._object.ball.purple, id._object.ball.pink, id._object.ball.brown_B, id._object.ball.black, id._object.ball.white,
                id._object.soccer,
                id._object.basketball,
                id._object.gacha_Ball.red, id._object.gacha_Ball.orange_A, id._object.gacha_Ball.orange_B, id._object.gacha_Ball.yellow, id._object.gacha_Ball.green_A, id._object.gacha_Ball.green_B, id._object.gacha_Ball.greenblue, id._object.gacha_Ball.blue_A, id._object.gacha_Ball.blue_B, id._object.gacha_Ball.purple, id._object.gacha_Ball.pink, id._object.gacha_Ball.brown_B, id._object.gacha_Ball.grey, id._object.gacha_Ball.black,
                id._object.square.red, id._object.square.orange_A, id._object.square.orange_B, id._object.square.yellow, id._object.square.green_A, id._object.square.green_B, id._object.square.blue, id._object.square.purple, id._object.square.pink, id._object.square.brown_B, id._object.square.black, id._object.square.white,
                id._object.bicycle.red, id._object.bicycle.yellow, id._object.bicycle.orange_B, id._object.bicycle.golden, id._object.bicycle.green_Light, id._object.bicycle.blue_Light, id._object.bicycle.blue_B, id._object.bicycle.purple_B, id._object.bicycle.pink_A, id._object.bicycle.white, id._object.bicycle.black,    
                id._object.motorcycle.red, id._object.motorcycle.orange_A, id._object.motorcycle.yellow, id._object.motorcycle.green_B, id._object.motorcycle.blue_B, id._object.motorcycle.purple_B, id._object.motorcycle.pink_A, id._object.motorcycle.white, id._object.motorcycle.black,   
                id._object.car.red, id._object.car.blue_B, id._object.car.green_B, id._object.car.pink_A,             
                id.animal.fish.small.red, id.animal.fish.small.orange, id.animal.fish.small.yellow, id.animal.fish.small.green_A, id.animal.fish.small.green_B, id.animal.fish.small.greenblue, id.animal.fish.small.blue_A, id.animal.fish.small.blue_B, id.animal.fish.small.purple, id.animal.fish.small.pink, id.animal.fish.small.brown_B, id.animal.fish.small.white, id.animal.fish.small.grey, id.animal.fish.small.black,
                id.animal.fish.middle.red, id.animal.fish.middle.orange, id.animal.fish.middle.yellow, id.animal.fish.middle.green_A, id.animal.fish.middle.green_B, id.animal.fish.middle.greenblue, id.animal.fish.middle.blue_A, id.animal.fish.middle.blue_B, id.animal.fish.middle.purple, id.animal.fish.middle.pink, id.animal.fish.middle.brown_B, id.animal.fish.middle.white, id.animal.fish.middle.grey, id.animal.fish.middle.black,
                id.animal.turtle.green_A.brown_B__Brown_B, id.animal.turtle.green_A.brown_A__Brown_A, id.animal.turtle.green_A.green_B__Brown_B,
                id.animal.turtle.brown_A.brown_B__Brown_B, id.animal.turtle.brown_A.brown_A__Brown_A, id.animal.turtle.brown_A.green_B__Brown_B, 
                id.animal.turtle.skin.green_B__Brown_B, id.animal.turtle.skin.red__Brown_B, id.animal.turtle.skin.orange__Brown_B, id.animal.turtle.skin.yellow__Brown_B, id.animal.turtle.skin.blue__Brown_B, id.animal.turtle.skin.purple__Brown_B, id.animal.turtle.skin.pink__Brown_B,
                id.animal.turtle.grey.grey__Grey,
                id.other.laser.red, id.other.laser.yellow, id.other.laser.green, id.other.laser.blue, id.other.laser.purple, id.other.laser.pink, id.other.laser.white
            },
            destory = new List<int>
            {
                id.animal.chickren,
                id.animal.duckling,

                id.animal.hen.white, id.animal.hen.brown,    

                id.animal.duck.white, id.animal.duck.mallard,    

                id.animal.sparrow.brown, id.animal.sparrow.red, id.animal.sparrow.orange_A, id.animal.sparrow.orange_B, id.animal.sparrow.green, id.animal.sparrow.greenblue, id.animal.sparrow.blue, id.animal.sparrow.purple, id.animal.sparrow.pink, id.animal.sparrow.grey, id.animal.sparrow.black,

                id.animal.fish.small.red, id.animal.fish.small.orange, id.animal.fish.small.yellow, id.animal.fish.small.green_A, id.animal.fish.small.green_B, id.animal.fish.small.greenblue, id.animal.fish.small.blue_A, id.animal.fish.small.blue_B, id.animal.fish.small.purple, id.animal.fish.small.pink, id.animal.fish.small.brown_B, id.animal.fish.small.white, id.animal.fish.small.grey, id.animal.fish.small.black,
                id.animal.fish.middle.red, id.animal.fish.middle.orange, id.animal.fish.middle.yellow, id.animal.fish.middle.green_A, id.animal.fish.middle.green_B, id.animal.fish.middle.greenblue, id.animal.fish.middle.blue_A, id.animal.fish.middle.blue_B, id.animal.fish.middle.purple, id.animal.fish.middle.pink, id.animal.fish.middle.brown_B, id.animal.fish.middle.white, id.animal.fish.middle.grey, id.animal.fish.middle.black,

                id.animal.turtle.green_A.brown_B__Brown_B, id.animal.turtle.green_A.brown_A__Brown_A, id.animal.turtle.green_A.green_B__Brown_B,
                id.animal.turtle.brown_A.brown_B__Brown_B, id.animal.turtle.brown_A.brown_A__Brown_A, id.animal.turtle.brown_A.green_B__Brown_B, 
                id.animal.turtle.skin.green_B__Brown_B, id.animal.turtle.skin.red__Brown_B, id.animal.turtle.skin.orange__Brown_B, id.animal.turtle.skin.yellow__Brown_B, id.animal.turtle.skin.blue__Brown_B, id.animal.turtle.skin.purple__Brown_B, id.animal.turtle.skin.pink__Brown_B,
                id.animal.turtle.grey.grey__Grey,

                id.animal.crab.orange_A, id.animal.crab.red, id.animal.crab.orange_B, id.animal.crab.yellow, id.animal.crab.green_A, id.animal.crab.green_B, id.animal.crab.greenblue, id.animal.crab.blue, id.animal.crab.purple, id.animal.crab.pink, id.animal.crab.brown_A, id.animal.crab.brown_B, id.animal.crab.white, id.animal.crab.black
            },
            counteract = new List<int>
            {
                id.other.laser.red, id.other.laser.yellow, id.other.laser.green, id.other.laser.blue, id.other.laser.purple, id.other.laser.pink, id.other.laser.white
            }
        },
    };

    /// <summary>
    /// action lists every animal id, 65 to 137, and nothing else. The static constructor copies
    /// membership into objects[i].interact.action for ids 4 and up only, so objects[1] keeps its
    /// hand-set true even though id 1 is not listed here. It is declared below id, which its
    /// initializer reads.
    /// </summary>
    public static Interact   interact = new Interact
    {
        action = new List<int>
        {
            id.animal.chickren,
            id.animal.duckling,

            id.animal.hen.white, id.animal.hen.brown,    

            id.animal.duck.white, id.animal.duck.mallard,    

            id.animal.sparrow.brown, id.animal.sparrow.red, id.animal.sparrow.orange_A, id.animal.sparrow.orange_B, id.animal.sparrow.green, id.animal.sparrow.greenblue, id.animal.sparrow.blue, id.animal.sparrow.purple, id.animal.sparrow.pink, id.animal.sparrow.grey, id.animal.sparrow.black,

            id.animal.fish.small.red, id.animal.fish.small.orange, id.animal.fish.small.yellow, id.animal.fish.small.green_A, id.animal.fish.small.green_B, id.animal.fish.small.greenblue, id.animal.fish.small.blue_A, id.animal.fish.small.blue_B, id.animal.fish.small.purple, id.animal.fish.small.pink, id.animal.fish.small.brown_B, id.animal.fish.small.white, id.animal.fish.small.grey, id.animal.fish.small.black,
            id.animal.fish.middle.red, id.animal.fish.middle.orange, id.animal.fish.middle.yellow, id.animal.fish.middle.green_A, id.animal.fish.middle.green_B, id.animal.fish.middle.greenblue, id.animal.fish.middle.blue_A, id.animal.fish.middle.blue_B, id.animal.fish.middle.purple, id.animal.fish.middle.pink, id.animal.fish.middle.brown_B, id.animal.fish.middle.white, id.animal.fish.middle.grey, id.animal.fish.middle.black,

            id.animal.turtle.green_A.brown_B__Brown_B, id.animal.turtle.green_A.brown_A__Brown_A, id.animal.turtle.green_A.green_B__Brown_B,
            id.animal.turtle.brown_A.brown_B__Brown_B, id.animal.turtle.brown_A.brown_A__Brown_A, id.animal.turtle.brown_A.green_B__Brown_B, 
            id.animal.turtle.skin.green_B__Brown_B, id.animal.turtle.skin.red__Brown_B, id.animal.turtle.skin.orange__Brown_B, id.animal.turtle.skin.yellow__Brown_B, id.animal.turtle.skin.blue__Brown_B, id.animal.turtle.skin.purple__Brown_B, id.animal.turtle.skin.pink__Brown_B,
            id.animal.turtle.grey.grey__Grey,

            id.animal.crab.orange_A, id.animal.crab.red, id.animal.crab.orange_B, id.animal.crab.yellow, id.animal.crab.green_A, id.animal.crab.green_B, id.animal.crab.greenblue, id.animal.crab.blue, id.animal.crab.purple, id.animal.crab.pink, id.animal.crab.brown_A, id.animal.crab.brown_B, id.animal.crab.white, id.animal.crab.black
        }
    };

    /// <summary>
    /// objects gives the first ids by hand; every later id up to id.number gets its entry here, from
    /// the id lists in state and interact (a static constructor runs after every field initializer,
    /// so they are filled by then). The kinds placed from tiles (1 to 137) are saved and stand on
    /// their bottom; the lasers (other) are not saved and turn about their middle.
    /// </summary>
    static _Objects()
    {
        // The hand-written slots run from 0 to Length - 1, so generation starts at 4 and leaves
        // them as written. Adding a hand entry moves this start up by one.
        int start = objects.Length;
        // Array.Resize allocates a 145-slot array, copies the four existing entries and stores the
        // new array in objects; slots 4 to 144 start null until the loop fills them. If number
        // were ever smaller than the hand-written count, the extra hand entries would be cut off
        // and the loop would not run.
        System.Array.Resize(ref objects, id.number);
        // Runs for i from 4 to 144, one pass per id, because the bound is the resized length,
        // number.
        for (int i = start; i < objects.Length; i++)
        {
            // Ids from laser.red (138) upward form the other group. For i = 140, other is true;
            // for i = 137, the last crab, it is false. This test relies on the lasers having the
            // highest ids.
            bool other = i >= id.other.laser.red;
            // Inside this initializer the left-hand names are Objects members, while state and
            // interact on the right are the static list tables. Both stand and squat copy pick
            // membership, so for generated ids they are always equal. For example, i = 70
            // (duck.mallard) gives data true, bottom pivot, pick false, ride.jump true,
            // slash.destory and bounce true, shoot.destory true, shoot.hit false and action true.
            // For i = 140 it gives data false, middle pivot, and only shoot.hit and counteract
            // true. Each Contains is a linear scan, but the whole pass runs once.
            objects[i] = new Objects
            {
                data = !other,
                eraser = false,
                position_Pivot_Type = other ? position_Pivot_Type.middle : position_Pivot_Type.bottom,
                state = 
                {
                    pick = state.pick.Contains(i),
                    _pick =
                    {
                        stand = state.pick.Contains(i),
                        squat = state.pick.Contains(i)
                    },
                    ride =
                    {
                        up = state.ride.up.Contains(i),
                        jump = state.ride.jump.Contains(i)
                    },
                    slash =
                    {
                        hit = state.slash.hit.Contains(i),
                        destory = state.slash.destory.Contains(i),
                        bounce = state.slash.bounce.Contains(i),
                    },
                    shoot = 
                    {
                        hit = state.shoot.hit.Contains(i),
                        destory = state.shoot.destory.Contains(i),
                        counteract = state.shoot.counteract.Contains(i),
                    }
                },
                interact =
                {
                    action = interact.action.Contains(i)
                }
            };
        }
    }

    /// <summary>
    /// Public, static and not readonly, so any code can overwrite it at run time, and every reader
    /// then sees the new value.
    /// </summary>
    public static int sprite_Depth_Number = 20;

    /// <summary>
    /// One pair of bounds in the types table; the class enforces nothing, so start is never checked
    /// against end.
    /// </summary>
    public class Types
    {
        /// <summary>
        /// Equal to the end of the pair before it in types.
        /// </summary>
        public int start;
        /// <summary>
        /// Equal to the start of the next pair in types; it is 73 for the last pair.
        /// </summary>
        public int end;
    }

    /// <summary>
    /// Holds the three group codes as mutable int fields; the static type field is the only
    /// instance built here.
    /// </summary>
    public class Type
    {
        public int _object;
        public int animal;
        public int other;
    }

    /// <summary>
    /// Per-id record of flags, built once from the static lists so that a reader can test
    /// objects[id].state.shoot.hit directly. Its nested State and Interact are separate classes
    /// from _Objects.State and _Objects.Interact: these hold booleans for one id, while those hold
    /// id lists for all ids.
    /// </summary>
    public class Objects
    {
        /// <summary>
        /// True for every generated id below 138 and for the hand-written objects[1]; false for
        /// slots 0, 2 and 3 and for the seven lasers.
        /// </summary>
        public bool data;
        /// <summary>
        /// False in every entry built here, both hand-written and generated.
        /// </summary>
        public bool eraser;
        /// <summary>
        /// An int rather than an enum, so any value fits; entries hold 0 (bottom), 1 (middle), or 2
        /// in objects[0], taken from type.other.
        /// </summary>
        public int position_Pivot_Type;
        /// <summary>
        /// Created with each Objects so that the nested initializers in objects and in the static
        /// constructor can write into it; those initializers have no new, so a null here would make
        /// them throw.
        /// </summary>
        public State state = new State();
        /// <summary>
        /// Created up front for the same reason as state.
        /// </summary>
        public Interact interact = new Interact();

        /// <summary>
        /// Boolean counterpart of _Objects.State for one id; every nested object is created at
        /// construction, so all flags start false and only those set become true.
        /// </summary>
        public class State
        {
            /// <summary>
            /// For generated ids, this is true exactly when the id is in state.pick, which holds 1
            /// to 64.
            /// </summary>
            public bool pick;
            /// <summary>
            /// Generated entries set stand and squat both equal to pick; only objects[1] differs,
            /// with stand true and squat false.
            /// </summary>
            public _Pick _pick = new _Pick();
            /// <summary>
            /// up comes from state.ride.up and jump from state.ride.jump, so generated object ids
            /// get up and animal ids get jump.
            /// </summary>
            public Ride ride = new Ride();
            /// <summary>
            /// hit, destory and bounce each copy membership in the list of the same name in
            /// state.slash.
            /// </summary>
            public Slash slash = new Slash();
            /// <summary>
            /// hit, destory and counteract copy membership in state.shoot; lasers have hit and
            /// counteract but not destory.
            /// </summary>
            public Shoot shoot = new Shoot();

            public class _Pick
            {
                public bool stand;
                public bool squat;
            }

            /// <summary>
            /// For generated ids, up and jump are never both true: up covers 4 to 64 and jump 65 to
            /// 137, and lasers have neither.
            /// </summary>
            public class Ride
            {
                public bool up;
                public bool jump;
            }

            /// <summary>
            /// For generated ids, hit covers objects up to 64 and destory covers animals, so no
            /// generated id has both.
            /// </summary>
            public class Slash
            {
                public bool hit;
                public bool destory;
                public bool bounce;
            }

            /// <summary>
            /// For generated ids, hit and destory overlap on fish and turtles, 82 to 123, which
            /// have both.
            /// </summary>
            public class Shoot
            {
                public bool hit;
                public bool destory;
                public bool counteract;
            }
        }

        /// <summary>
        /// action is true for generated animal ids, 65 to 137, and in the hand-written slots 0 and
        /// 1.
        /// </summary>
        public class Interact
        {
            public bool action;
        }
    }

    /// <summary>
    /// Tree of id numbers. Every nested object is created by field initializers and then replaced
    /// by the object initializer in the static id field, so those defaults are seen only by an Id
    /// built elsewhere. Fields are set by name, so declaration order does not affect which number a
    /// field gets.
    /// </summary>
    public class Id
    {
        /// <summary>
        /// Set to 145, one past the largest id; the static constructor resizes objects to this
        /// count.
        /// </summary>
        public int number;
        /// <summary>
        /// Object ids 1 to 64; soccer and basketball are plain ints, and the other six groups are
        /// colour sets.
        /// </summary>
        public _Object _object = new _Object();
        /// <summary>
        /// Animal ids 65 to 137: chickren 65, duckling 66, hens 67 and 68, ducks 69 and 70,
        /// sparrows 71 to 81, fish 82 to 109, turtles 110 to 123, and crabs 124 to 137.
        /// </summary>
        public Animal animal = new Animal();
        /// <summary>
        /// Holds only the lasers, 138 to 144; the static constructor treats every id from laser.red
        /// up as this group.
        /// </summary>
        public Other other = new Other();

        public class _Object
        {
            public int soccer;
            public int basketball;
            public Ball ball = new Ball();
            public Gacha_Ball gacha_Ball = new Gacha_Ball();
            public Square square = new Square();
            public Bicycle bicycle = new Bicycle();
            public Motorcycle motorcycle = new Motorcycle();
            public Car car = new Car();

            /// <summary>
            /// Twelve colours, 1 to 12; ids 1 to 3 are the hand-written slots of objects.
            /// </summary>
            public class Ball
            {
                public int red;
                public int orange_A;
                public int orange_B;
                public int yellow;
                public int green_A;
                public int green_B;
                public int blue;
                public int purple;
                public int pink;
                public int brown_B;
                public int black;
                public int white;
            }

            /// <summary>
            /// Fourteen colours, 15 to 28; gacha balls are in state.slash.bounce, like plain balls
            /// and squares.
            /// </summary>
            public class Gacha_Ball
            {
                public int red;
                public int orange_A;
                public int orange_B;
                public int yellow;
                public int green_A;
                public int green_B;
                public int greenblue;
                public int blue_A;
                public int blue_B;
                public int purple;
                public int pink;
                public int brown_B;
                public int grey;
                public int black;
            }

            /// <summary>
            /// Twelve colours, 29 to 40; squares are the last object group in state.slash.bounce,
            /// so bounce's object ids stop at 40.
            /// </summary>
            public class Square
            {
                public int red;
                public int orange_A;
                public int orange_B;
                public int yellow;
                public int green_A;
                public int green_B;
                public int blue;
                public int purple;
                public int pink;
                public int brown_B;
                public int black;
                public int white;
            }

            /// <summary>
            /// Fields are declared in a different order from the values given in id; golden, for
            /// instance, comes after white here yet gets 44 while white gets 50. Object
            /// initializers assign by name, so this order has no effect.
            /// </summary>
            public class Bicycle
            {
                public int red;
                public int orange_B;
                public int blue_B;
                public int yellow;
                public int green_Light;
                public int blue_Light;
                public int purple_B;
                public int pink_A;
                public int white;
                public int golden;
                public int black;
            }

            /// <summary>
            /// Nine colours, 52 to 60, present in pick, ride.up, slash.hit and shoot.hit but not in
            /// slash.bounce.
            /// </summary>
            public class Motorcycle
            {
                public int red;
                public int orange_A;
                public int yellow;
                public int green_B;
                public int blue_B;
                public int purple_B;
                public int pink_A;
                public int white;
                public int black;
            }

            /// <summary>
            /// Four colours, 61 to 64; car.pink_A, 64, is the highest object id.
            /// </summary>
            public class Car
            {
                public int red;
                public int blue_B;
                public int green_B;
                public int pink_A;
            }
        }

        public class Animal
        {
            public int chickren;
            public int duckling;
            public Hen hen = new Hen();
            public Duck duck = new Duck();
            public Sparrow sparrow = new Sparrow();
            public Fish fish = new Fish();
            public Turtle turtle = new Turtle();
            public Crab crab = new Crab();

            /// <summary>
            /// White is 67 and brown is 68.
            /// </summary>
            public class Hen
            {
                public int white;
                public int brown;
            }

            public class Duck
            {
                public int white;
                public int mallard;
            }

            /// <summary>
            /// Eleven colours, 71 to 81; sparrow.black, 81, is the last of ids 65 to 81, which are
            /// left out of state.shoot.hit.
            /// </summary>
            public class Sparrow
            {
                public int brown;
                public int red;
                public int orange_A;
                public int orange_B;
                public int green;
                public int greenblue;
                public int blue;
                public int purple;
                public int pink;
                public int grey;
                public int black;
            }

            /// <summary>
            /// small and middle share the _Fish type, so each size has the same fourteen colour
            /// fields; small runs from 82 to 95 and middle from 96 to 109.
            /// </summary>
            public class Fish
            {
                public _Fish small = new _Fish();
                public _Fish middle = new _Fish();
            }

            /// <summary>
            /// Fourteen colour fields used by both fish sizes.
            /// </summary>
            public class _Fish
            {
                public int red;
                public int orange;
                public int yellow;
                public int green_A;
                public int green_B;
                public int greenblue;
                public int blue_A;
                public int blue_B;
                public int purple;
                public int pink;
                public int brown_B;
                public int white;
                public int grey;
                public int black;
            }

            /// <summary>
            /// Four subgroups with three, three, seven and one fields, numbered 110 to 123 in that
            /// order.
            /// </summary>
            public class Turtle
            {
                public Green_A green_A = new Green_A();
                public Brown_A brown_A = new Brown_A();
                public Skin skin = new Skin();
                public Grey grey = new Grey();

                public class Green_A
                {
                    public int brown_B__Brown_B;
                    public int brown_A__Brown_A;
                    public int green_B__Brown_B;
                }

                public class Brown_A
                {
                    public int brown_B__Brown_B;
                    public int brown_A__Brown_A;
                    public int green_B__Brown_B;
                }

                /// <summary>
                /// Seven fields, 116 to 122.
                /// </summary>
                public class Skin
                {
                    public int green_B__Brown_B;
                    public int red__Brown_B;
                    public int orange__Brown_B;
                    public int yellow__Brown_B;
                    public int blue__Brown_B;
                    public int purple__Brown_B;
                    public int pink__Brown_B;
                }

                /// <summary>
                /// A single field, 123, which is the last turtle id and the last id in
                /// state.slash.bounce.
                /// </summary>
                public class Grey
                {
                    public int grey__Grey;
                }
            }

            /// <summary>
            /// Crab ids 124 to 137 are the only animals left out of state.slash.bounce and,
            /// together with ids 65 to 81, out of state.shoot.hit.
            /// </summary>
            public class Crab
            {
                public int orange_A;
                public int red;
                public int orange_B;
                public int yellow;
                public int green_A;
                public int green_B;
                public int greenblue;
                public int blue;
                public int purple;
                public int pink;
                public int brown_A;
                public int brown_B;
                public int white;
                public int black;
            }
        }

        public class Other
        {
            public Laser laser = new Laser();

            /// <summary>
            /// Lasers 138 to 144 are the only ids in state.shoot.counteract and the only generated
            /// ones with data false and a middle pivot.
            /// </summary>
            public class Laser
            {
                public int red;
                public int yellow;
                public int green;
                public int blue;
                public int purple;
                public int pink;
                public int white;
            }
        }
    }

    /// <summary>
    /// Id lists, one per ability, that the static state field fills and the static constructor
    /// reads. Each list starts empty from its field initializer, and the object initializer on
    /// state replaces every one, so an empty list appears only in a State built elsewhere.
    /// </summary>
    public class State
    {
        public List<int> pick = new List<int>();
        public Ride ride = new Ride();
        public Slash slash = new Slash();
        public Shoot shoot = new Shoot();

        /// <summary>
        /// In the static state field, up holds only object ids and jump only animal ids.
        /// </summary>
        public class Ride
        {
            public List<int> up = new List<int>();
            public List<int> jump = new List<int>();
        }

        /// <summary>
        /// bounce is the only list in this class that mixes object and animal ids.
        /// </summary>
        public class Slash
        {
            public List<int> hit = new List<int>();
            public List<int> destory = new List<int>();
            public List<int> bounce = new List<int>();
        }

        /// <summary>
        /// These lists are read only for ids 4 and up, so listing a lower id here changes nothing
        /// in objects.
        /// </summary>
        public class Shoot
        {
            public List<int> hit = new List<int>();
            public List<int> destory = new List<int>();
            public List<int> counteract = new List<int>();
        }
    }

    /// <summary>
    /// Holds the action id list; as with State, ids 0 to 3 ignore it because they are never
    /// regenerated.
    /// </summary>
    public class Interact
    {
        public List<int> action = new List<int>();
    }

    /// <summary>
    /// Two pivot codes as mutable int fields; the static position_Pivot_Type instance is the one
    /// place they get values, 0 and 1.
    /// </summary>
    public class Position_Pivot_Type
    {
        public int bottom;
        public int middle;
    }
}
