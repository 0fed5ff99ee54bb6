/*
 * Forwards gameplay events to the world's network transfer objects: profile edits, dressing,
 * tiles, objects, mini-games, horns, effects and sounds. Most methods do nothing unless multi
 * reports both multiplayer mode and the multiplayer world. Events that either role may send go
 * straight to world.common_Transfer. Tile and object changes are split by role: a server sends the
 * change outright through server_Transfer, while a client sends a request through client_Transfer,
 * which for tile edits can carry an Enforcement flag. Background, period and weather changes use
 * server_Transfer alone, and the explosion methods add their own role check so each runs for one
 * role only.
 */
using UnityEngine;

public class Network__Multiplayer__Passage : MyBehaviour
{
    /// <summary>
    /// Gives access to the UI menu and the guest list, which only Input_Player_List_ reads in this
    /// class.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Source of every mode and role check in this class, and of the player list page and guest
    /// profile used when a player is picked.
    /// </summary>
    public Network__Multiplayer multi;
    /// <summary>
    /// Holds common_Transfer, server_Transfer and client_Transfer, the three send paths this class
    /// chooses between.
    /// </summary>
    public Network__Multiplayer__World world; 
    public Network__Multiplayer__Beside beside;
    public Network__Multiplayer__Server server;
    public Network__Multiplayer__Client client;
    
      
    /// <summary>
    /// Runs the common transfer's per-frame work only while in a multiplayer world. The name is not
    /// a Unity message, so this runs only when another component calls it.
    /// </summary>
    public void _Update() 
    {
        // Multiplayer 모드가 아닌 상황에서는 통신하지 않기 때문에 아래와 같이 '상태'를 체크해 준다.
        if (multi.Term_Multiplay_Mode() && multi.Term_Multiplay_World()) 
        {
            world.common_Transfer._Update(); 
        }
    }
    
    
    /// <summary>
    /// Unlike the other forwarding methods, this checks only the multiplayer mode and not the world
    /// scene, so multi.Update_State_Now also runs outside the world.
    /// </summary>
    public void Update_State_Now()
    {
        if (multi.Term_Multiplay_Mode() == false)
        {
            return;            
        }
     
        multi.Update_State_Now();        
    }
        
 
    /// <summary>
    /// Handles a pick on the player list only in a multiplayer world; the lookup itself is done in
    /// Input_Player_List_.
    /// </summary>
    public void Input_Player_List(int Id) 
    {           
        // Multiplayer 모드가 아닌 상황에서는 통신하지 않기 때문에 아래와 같이 '상태'를 체크해 준다.
        if (multi.Term_Multiplay_Mode() && multi.Term_Multiplay_World())
        {            
            Input_Player_List_(Id); 
        }
    }
    
    
    private void Input_Player_List_(int Id) 
    {
        // Turns the slot number into a guest index, using the player list's current page and the
        // menu's button objects.
        int temp_Id = mag.ui.menu.Slot_To_Id(multi._player_List.page, mag.ui.menu.button_1_Button_Objs, Id);

        // A slot past the last guest is ignored. With 3 guests, indexes 0 to 2 open a profile,
        // while an index of 3 or more returns here without changing the selection.
        if (mag.guest.guests.Count <= temp_Id)
        {
            return;
        }
        
        // The selection is set first, then the guest profile is started with it in place.
        Set(ref multi.guest_Profile.select, temp_Id);
        multi.guest_Profile._Start();
    }
    

    //===== '옷 선택' 갱신 =====
    public void Profile_Name_Change()
    {
        // The name value is not passed in, so Guest__Profile__Name__Send has to read the current
        // profile itself.
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        world.common_Transfer.Guest__Profile__Name__Send();
    }
    
    
    public void Profile_Gender_Change()
    {
        // Same shape as the name change: the transfer method reads the gender value, it is not
        // passed here.
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        world.common_Transfer.Guest__Profile__Gender__Send();
    }
    
    
    public void Profile_Birthday_Day_Change()
    {
        // Each birthday part (day, month, year) goes out through its own method, so changing one
        // part sends only that part.
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        world.common_Transfer.Guest__Profile__Birthday__Day__Send();
    }


    public void Profile_Birthday_Month_Change()
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        world.common_Transfer.Guest__Profile__Birthday__Month__Send();
    }


    public void Profile_Birthday_Year_Change()
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        world.common_Transfer.Guest__Profile__Birthday__Year__Send();
    }

    
    public void Dressing_Change_Self(int Type, int Id)
    {
        // Reports this player's own dressing change as a Type and Id pair; both roles send it the
        // same way.
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        world.common_Transfer.Dressing__Change__Self(Type, Id);
    }
    
    
    public void Dressing_Change_Guest(string Id_Name, int Type, int Id) 
    {
        // Like Dressing_Change_Self, but tagged with Id_Name to name the player whose outfit
        // changed.
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        world.common_Transfer.Dressing__Change__Guest(Id_Name, Type, Id);
    }
    
    
    //===== '타일' 갱신 =====
    public void Tile_Replace(Vector2 Position, int Depth, int Id, int Is_Effect, string String) 
    {
        // The overload with a String payload always passes Enforcement as false.
        Tile_Replace_(Position, Depth, Id, Is_Effect, String, false);
    }
    

    public void Tile_Replace(Vector2 Position, int Depth, int Id, int Is_Effect, bool Enforcement = false) 
    {
        // The overload without a payload sends an empty string. Enforcement defaults to false and
        // matters only when this peer is a client.
        Tile_Replace_(Position, Depth, Id, Is_Effect, string.Empty, Enforcement);
    }
    
    
    /// <summary>
    /// Shared body of both Tile_Replace overloads.
    /// </summary>
    private void Tile_Replace_(Vector2 Position, int Depth, int Id, int Is_Effect, string String = "", bool Enforcement = false) 
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        // On the server the change is sent outright and Enforcement is dropped, because the server
        // send takes no such argument. A client sends a request instead.
        if (multi.Term_Server_Mode())
        {     
            world.server_Transfer.Tile__Replace__Send(Position, Depth, Id, Is_Effect, String);
        }
        
        else
        {        
            world.client_Transfer.Tile__Replace__Request(Position, Depth, Id, Is_Effect, String, Enforcement);
        }
    }
    

    /// <summary>
    /// Same role split as Tile_Replace, with String and Enforcement both optional here.
    /// </summary>
    public void Tile_Add(Vector2 Position, int Depth, int Id, int Is_Effect, string String = "", bool Enforcement = false) 
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        if (multi.Term_Server_Mode())
        {     
            world.server_Transfer.Tile__Add__Send(Position, Depth, Id, Is_Effect, String);
        }
        
        else
        {        
            world.client_Transfer.Tile__Add__Request(Position, Depth, Id, Is_Effect, String, Enforcement);
        }
    }


	// Enforcement (강제성)
	// ※ Client가 Tile을 요청하는 경우에는 반드시 Enforcement(강제성) = false로 설정해 주어야 한다.
	// ※ Client는 Enforcement = true, Host의 승인을 받지 않으며 독단적으로 Tile을 추가/제거할 수 있다.
    public void Tile_Remove(Vector2 Position, int Depth, int Effect_Type, bool Enforcement = false) 
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        // Removal sends only position, depth and effect type, with no tile Id or payload. The
        // server branch ignores Enforcement.
        if (multi.Term_Server_Mode())
        {     
            world.server_Transfer.Tile__Remove__Send(Position, Depth, Effect_Type);
        }
        
        else
        {        
            world.client_Transfer.Tile__Remove__Request(Position, Depth, Effect_Type, Enforcement);
        }
    }


    public void Tile_Clear(Vector2 Position, int Is_Effect) 
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        // Clear takes no Enforcement at all, so a client can only ask for it through a plain
        // request.
        if (multi.Term_Server_Mode())
        {     
            world.server_Transfer.Tile__Clear__Send(Position, Is_Effect);
        }
        
        else
        {        
            world.client_Transfer.Tile__Clear__Request(Position, Is_Effect);
        }
    }
    
    
    //===== '타일 잠금' 갱신 =====
    public void Tile_Lock(int X, int Y, int Depth, bool Enable)
    {
		// Locking goes through the common path from either role. It is not split into a server
		// send and a client request like the tile edits above.
		if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
		world.common_Transfer.Tile__Lock__Send(X, Y, Depth, Enable);
    }
    

    //===== '보이지 않는 사다리' 감지 갱신 =====
    public void Tile_Trigger_Origin(int X, int Y, int Type)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        // Trigger origin follows the server send / client request split, with plain X and Y
        // instead of a Vector2.
        if (multi.Term_Server_Mode())
        {     
            world.server_Transfer.Tile__Trigger_Origin__Send(X, Y, Type);
        }
        
        else
        {        
            world.client_Transfer.Tile__Trigger_Origin__Request(X, Y, Type);
        }        
    }


    //===== '타일 상태' 토글 갱신 ====
    public void Tile_Toggle_State(int X, int Y, int Depth, int State, int Direction = 0)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        } 
        
		// Direction defaults to 0 when the caller gives none, and is sent as given.
		world.common_Transfer.Tile__Toggle_State__Send(X, Y, Depth, State, Direction);
    }
    

    //===== '타일 상태' 단계 갱신 =====
    public void Tile_State_Step(int X, int Y, int Depth, int Step)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        } 
        
        world.common_Transfer.Tile__State__Step__Send(X, Y, Depth, Step);
    }


    //===== '타일 상태' 타이머 & 속력 갱신 =====
    public void Tile_State_Swing_Leave_Jump(int X, int Y, int Depth, float Timer, float Speed)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        // Timer and Speed are forwarded as the given floats; nothing is recomputed here.
        world.common_Transfer.Tile__State__Swing_Leave_Jump__Send(X, Y, Depth, Timer, Speed);
    }
	

	//===== '타일 상태' 드럼킷 =====
	public void Tile_State_Drum_Kit(int X, int Y, int Depth, int State_Id)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        world.common_Transfer.Tile__State__Drum_Kit__Send(X, Y, Depth, State_Id);
	}

    
    //===== '오브젝트' 갱신 =====
    public void Objects_Add(int Script_Id, Vector2 Position, int Direction)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        // Plain object adds are split by role. Gacha balls and bullets below are not: they go
        // through the common path from either role.
        if (multi.Term_Server_Mode())
        {     
            world.server_Transfer.Objects__Add__Send(Script_Id, Position, Direction);
        }
        
        else
        {        
            world.client_Transfer.Objects__Add__Request(Script_Id, Position, Direction);
        }
    }


    public void Objects_Add_Gacha_Ball(int Script_Id, Vector2 Position, int Speed_X)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        world.common_Transfer.Objects__Add__Gacha_Ball__Send(Script_Id , Position, Speed_X);
    }
    
    
    public void Objects_Add_Bullet(int Script_Id, Vector2 Position, int Angle, int Speed, string Parent, int Bullet_Id)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        world.common_Transfer.Objects__Add__Bullet__Send(Script_Id , Position, Angle, Speed, Parent, Bullet_Id);        
    }


    public void Objects_Remove(int Script_Id, int Object_Id)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        // Removal is split by role like adding, keyed by Script_Id and Object_Id.
        if (multi.Term_Server_Mode())
        { 
            world.server_Transfer.Objects__Remove__Send(Script_Id, Object_Id);
        }
        
        else
        {                 
            world.client_Transfer.Objects__Remove__Request(Script_Id, Object_Id);
        }
    }


    public void Objects_Pick_Up(int Script_Id, int Object_Id, int Parent_Id)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
      
		// Picking up, putting down, throwing and riding all go through the common path, so
		// whichever peer acts sends it directly.
		world.common_Transfer.Objects__Pick_Up__Send(Script_Id, Object_Id, Parent_Id);
    }


    public void Objects_Pick_Down(int Script_Id, int Parent_Id, Vector2 Position, int Direction)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
		world.common_Transfer.Objects__Pick_Down__Send(Script_Id, Parent_Id, Position, Direction);
    } 
    
    
    public void Objects_Throw(int Script_Id, int Parent_Id, Vector2 Position, int Direction, int Speed_X, int Speed_Y, int Throw_State)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
		// Throw_State is forwarded together with both speed components.
		world.common_Transfer.Objects__Throw__Send(Script_Id, Parent_Id, Position, Direction, Speed_X, Speed_Y, Throw_State);
    }  
    
    
    public void Objects_Ride(int Script_Id, int Object_Id, int Parent_Id)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
		world.common_Transfer.Objects__Ride__Send(Script_Id, Object_Id, Parent_Id);
    }

    
    public void Objects_Ride_Out_Idle(int Script_Id, int Parent_Id, Vector2 Position, int Direction)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
		// Leaving a ride has two messages. The idle form sends only position and direction; the
		// move form, below, also sends float speeds.
		world.common_Transfer.Objects__Ride_Out__Idle__Send(Script_Id, Parent_Id, Position, Direction);
	}
    

	public void Objects_Ride_Out_Move(int Script_Id, int Parent_Id, Vector2 Position, int Direction, float Speed_X, float Speed_Y)
	{
		if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
		{
			return;            
		}
        
        world.common_Transfer.Objects__Ride_Out__Move__Send(Script_Id, Parent_Id, Position, Direction, Speed_X, Speed_Y);
	}


	//===== '오브젝트' 램프 갱신 =====
	public void Objects_Bicycle_Light_Step(int Script_Id, string Parent_Name, int Parent_Id, int Step) 
	{	
		if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
		{
			return;            
		}
     
		// Bicycle and motorcycle lamps send the same fields (parent name, parent id, step) through
		// separate transfer methods.
		world.common_Transfer.Objects__Bicycle__Light__Step__Send(Script_Id, Parent_Name, Parent_Id, Step);
	}
    
    
    public void Objects_Motorcycle_Light_Step(int Script_Id, string Parent_Name, int Parent_Id, int Step) 
	{	
		if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
		{
			return;            
		}
		
		world.common_Transfer.Objects__Motorcycle__Light__Step__Send(Script_Id, Parent_Name, Parent_Id, Step);
	}
    
    
    //===== '오브젝트' 튕김 갱신 =====
    public void Objects_Bounce(int Script_Id, int Prev_Parent_Length, string Prev_Parent_Name, int Prev_Id, int New_Parent_Length, string New_Parent_Name, int New_Id, Vector2 Position, int Angle, int Speed)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        world.common_Transfer.Objects__Bounce__Send(Script_Id , Prev_Parent_Name, Prev_Id, New_Parent_Name, New_Id, Position, Angle, Speed);
    }


    //===== '우산' 갱신 =====
	public void Umberlla_Together(string Id_Name)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        // Id_Name is the only data sent for the umbrella event.
        world.common_Transfer.Umberlla__Together__Send(Id_Name);
    }


    //===== '앞에서 다가오는 음료 & 빌드 컵 & 이펙트 기본' 갱신 =====
	public void Sit_Front_Drink_Ready_Side(string Id_Name)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }   
     
        world.common_Transfer.Sit__Front__Drink__Ready__Side__Send(Id_Name);
    }

    
    //===== '그네 - 주인공 타고 별' 갱신 =====	
    public void Swing_Speed(float Speed)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {                                    
            return;            
        }       
     
		// Only the swing speed is sent; no position or player name goes with it.
		world.common_Transfer.Swing__Speed__Send(Speed);
	}


    //===== '자전거 벨' 갱신 =====
	public void Bicycle_Bell() 
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        // Bell, horn play and horn stop carry no data, so they name no player or position.
        world.common_Transfer.Bicycle__Bell__Send();
	}
	

	//===== '오토바이 경적' 갱신 =====
	public void Motorcycle_Horn_Play() 
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        world.common_Transfer.Motorcycle__Horn__Play__Send();
	}


	public void Motorcycle_Horn_Stop() 
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        world.common_Transfer.Motorcycle__Horn__Stop__Send();
	}


	//===== '자동차 경적' 갱신 =====
	public void Car_Horn_Play() 
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        // The car horn, like the motorcycle horn, is split into a play message and a stop message.
        world.common_Transfer.Car__Horn__Play__Send();
	}


	public void Car_Horn_Stop() 
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        world.common_Transfer.Car__Horn__Stop__Send();
	}


    //===== '일시정지' 갱신 =====
    public void Stun(string Id_Name)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {                                    
            return;            
        }
     
        // Stun and Shy each carry only the player name Id_Name.
        world.common_Transfer.Stun__Send(Id_Name);
	}
	

	//===== '부끄러움' 갱신 =====
	public void Shy(string Id_Name)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {                                    
            return;            
        }
        
        world.common_Transfer.Shy__Send(Id_Name);
	}


	//===== '배경 전환' 갱신 =====
	public void Background_Change()
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

		// Background, period and weather changes go through server_Transfer only. These methods
		// add no server-mode check and have no client branch.
		world.server_Transfer.Background_Change();      
	}
	

	//===== '시간대 전환' 갱신 =====
	public void Period_Change()
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        world.server_Transfer.Period_Change();
	}
	

	//===== '날씨 전환' 갱신 =====
	public void Weather_Change()
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        world.server_Transfer.Weather_Change();
	}


	//===== '악어 치과 의사' 갱신 =====
	public void Crocodile_Dentist__Ready__Request(Vector2 Position)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        // First half of a pair. The ready request carries only the game's Position, while
        // Crocodile_Dentist__Ready__Send__Open carries a Receiver name and the tooth array.
        world.common_Transfer.Crocodile_Dentist__Ready__Request__Send(Position);
	}


	public void Crocodile_Dentist__Ready__Send__Open(string Receiver, bool[] Tooth_Presseds)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        // The whole Tooth_Presseds array is passed on in one call.
        world.common_Transfer.Crocodile_Dentist__Ready__Send__Open__Send(Receiver, Tooth_Presseds);
	}


	public void Crocodile_Dentist__State(Vector2 Position, int State)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        // State is an int forwarded unchanged, and the game is identified by Position as in the
        // other crocodile messages.
        world.common_Transfer.Crocodile_Dentist__State__Send(Position, State);
	}


	public void Crocodile_Dentist__Tooth__Press(Vector2 Position, int Tooth_Id)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
        
        world.common_Transfer.Crocodile_Dentist__Tooth__Press__Send(Position, Tooth_Id);
	}


	public void Crocodile_Dentist__To_Close(Vector2 Position, int Tooth_Id)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        world.common_Transfer.Crocodile_Dentist__To_Close__Send(Position, Tooth_Id);
	}


	//===== '펭귄 얼음 덫' 갱신 =====
	public void Penguin_Trap__Ready__Request(Vector2 Position)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        // The penguin trap uses the same request and reply pair. The reply names a Receiver and
        // carries State, Ice_Cube_Data and Wheel_Angle.
        world.common_Transfer.Penguin_Trap__Ready__Request__Send(Position);
	}
	

	public void Penguin_Trap__Ready__Send(string Receiver, int State, string Ice_Cube_Data, float Wheel_Angle)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        world.common_Transfer.Penguin_Trap__Ready__Send__Send(Receiver, State, Ice_Cube_Data, Wheel_Angle);
	}


	public void Penguin_Trap__State__Start(Vector2 Position, string Ice_Cube_Data)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        // Start sends the ice cube data again together with the position; End sends the position
        // only.
        world.common_Transfer.Penguin_Trap__State__Start__Send(Position, Ice_Cube_Data);
	}


	public void Penguin_Trap__State__End(Vector2 Position)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        world.common_Transfer.Penguin_Trap__State__End__Send(Position);
	}


    public void Penguin_Trap__Ice_Cube__Input_Effect(Vector2 Position, int Id)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        world.common_Transfer.Penguin_Trap__Ice_Cube__Input_Effect__Send(Position, Id);
    }


    public void Penguin_Trap__Ice_Cube__Hit(Vector2 Position, int Id, float Hp, float Angle)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        // Hit forwards Hp and Angle for one cube, while Drop forwards only Angle. In both, the
        // cube is picked by Id at the trap's Position.
        world.common_Transfer.Penguin_Trap__Ice_Cube__Hit__Send(Position, Id, Hp, Angle);
    }


    public void Penguin_Trap__Ice_Cube__Drop(Vector2 Position, int Id, float Angle)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        world.common_Transfer.Penguin_Trap__Ice_Cube__Drop__Send(Position, Id, Angle);
    }


	public void Penguin_Trap__Wheel__Rotate(Vector2 Position, float Time, float Speed)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        // Wheel rotation sends a time and a speed, while Penguin_Trap__Wheel__Angle sends a fixed
        // angle.
        world.common_Transfer.Penguin_Trap__Wheel__Rotate__Send(Position, Time, Speed);
	}


    	public void Penguin_Trap__Wheel__Angle(Vector2 Position, float Angle)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        world.common_Transfer.Penguin_Trap__Wheel__Angle__Send(Position, Angle);
	}

    
    //===== '커넥트 포' 갱신 =====
	public void Connect_Four__Ready__Request(Vector2 Position)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        // Connect Four follows the same pair: a Position-only request, and a reply to Receiver
        // that carries Slot_Data.
        world.common_Transfer.Connect_Four__Ready__Request__Send(Position);
	}


    public void Connect_Four__Ready__Send(string Receiver, string Slot_Data)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        world.common_Transfer.Connect_Four__Ready__Send__Send(Receiver, Slot_Data);
    }


    public void Connect_Four__Piece__Pick(Vector2 Position, int Type, Vector2 Piece_Position)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
		// Pick and keep send the piece Type and its own Piece_Position alongside the board
		// Position.
		world.common_Transfer.Connect_Four__Piece__Pick__Send(Position, Type, Piece_Position);
    }


    public void Connect_Four__Piece__Keep(Vector2 Position, int Type, Vector2 Piece_Position)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
		world.common_Transfer.Connect_Four__Piece__Keep__Send(Position, Type, Piece_Position);
    }


    public void Connect_Four__Piece__Fall__Drop(Vector2 Position)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
		world.common_Transfer.Connect_Four__Piece__Fall__Drop__Send(Position);
    }

      
    public void Connect_Four__Piece__Fall__Slot(Vector2 Position, int Type, Vector2 Piece_Position, int I, int J)
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
		world.common_Transfer.Connect_Four__Piece__Fall__Slot__Send(Position, Type, Piece_Position, I, J);
    }


	public void Connect_Four__Reset(Vector2 Position)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        world.common_Transfer.Connect_Four__Reset__Send(Position);
	}
    
    
    //===== '폭발' 갱신 =====
    public void Explosion_Range(Vector2 Position, int Step) 
    {       
        // Range explosions are only requested by a client. A server, or any peer outside a
        // multiplayer world, returns here.
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false || multi.Term_Client_Mode() == false)
        {
            return;            
        }

        world.client_Transfer.Explosion__Range__Request(Position, Step);
    }


    public void Explosion_Player(Vector2 Position, int Step) 
    {       
        // The player and camera-shake explosions are the reverse: only the server sends them, and
        // a client returns without sending.
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false || multi.Term_Server_Mode() == false)
        {
            return;            
        }

        world.server_Transfer.Explosion__Player__Send(Position, Step);
    }


    public void Explosion_Camera_Shake(Vector2 Position) 
    {       
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false || multi.Term_Server_Mode() == false)
        {
            return;            
        }

        world.server_Transfer.Explosion__Camera_Shake__Send(Position);
    }


    //===== '이펙트' 갱신 =====
    public void Effect(int Effect_Id, Vector2 Position, int Direction = 0, int Type = 0) 
    {
        // Standard effect: Direction and Type default to 0.
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        world.common_Transfer.Effect__Standard__Send(Effect_Id, Position, Direction, Type);
    }
    
    
    /// <summary>
    /// Colored effect overload, chosen when a Color is passed; Number defaults to 1.
    /// </summary>
    public void Effect(int Effect_Id, Vector2 Position, Color _Color, int Number = 1) 
    {
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }
     
        world.common_Transfer.Effect__Color__Send(Effect_Id, Position, _Color, Number);
    }
    
    
    //===== '사운드' 갱신 =====
    // Sound__Play(Id); 하위 코드에서 Multiplayer 모드 및 World 씬임을 체크해 주기 때문에 아래의 코드들에서는 별도로 체크해 줄 필요 없다.
    public void Sound(int Sound_Id) 
    {
        Sound__Play(Sound_Id);
    }
    
    
    public void Sound(int Sound_Id, Vector2 Position) 
    {
        // Without an offset argument, display_Offset_Standard is used, so Sound(id, pos) behaves
        // like Sound(id, pos, display_Offset_Standard).
        Sound__Play__Position(Sound_Id, Position, display_Offset_Standard);
    }
    
    
    public void Sound(int Sound_Id, Vector2 Position, int Offset) 
    {
        Sound__Play__Position(Sound_Id, Position, Offset);
    }


    public void Sound__Play(int Sound_Id) 
    { 
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        world.common_Transfer.Sound__Play__Send(Sound_Id);
    }


    public void Sound__Play__Position(int Sound_Id, Vector2 Position, int Offset) 
    { 
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        world.common_Transfer.Sound__Play__Position__Send(Sound_Id, Position, Offset);
    }


	public void Sound__Stop(int Sound_Id)
	{
        if (multi.Term_Multiplay_Mode() == false || multi.Term_Multiplay_World() == false)
        {
            return;            
        }

        // Stop is sent by Sound_Id only, with no position.
        world.common_Transfer.Sound__Stop__Send(Sound_Id);
	}
	
	
	//===== '칭호 해금' 갱신 =====
	public void Give_Candy_Confirm()
	{
	}
}
