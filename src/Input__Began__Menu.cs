/*
 * Routes a touch that has just begun on a menu screen to the action for whichever menu state is
 * current. Term__Input walks a fixed else-if chain of mag.main.Term__State checks, so only the
 * first matching state's block runs. It compares the hit object with that screen's buttons, calls
 * the matching menu method, and returns true when the touch is consumed. Many branches ask a
 * mag.tutorial lock first and drop the touch when it refuses. Candy-screen origins are stored as
 * get_Candy states, and Get_Candys__Close maps them back to the screen to reopen;
 * World__Data__Get_Candy__State picks the world origin.
 */
using UnityEngine;

public class Input__Began__Menu : MyBehaviour
{
	/// <summary>
	/// Root object through which every menu screen, message box, tutorial lock and the global state
	/// check are reached.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Supplies the page and slot matchers; Term__Input__Page leaves its result in page_Direction
	/// and Term__Inputs leaves its result in object_Id, and both are read right after the call that
	/// set them.
	/// </summary>
	public Input__Manager input;
	/// <summary>
	/// Shared began-touch helpers: message-box No/Ok matching and the close-effect adjustment used
	/// by the main menu close.
	/// </summary>
	public Input__Began began;
	
	/// <summary>
	/// Hit_Object is the UI object under the touch, Touch_Id indexes input._touch.ui, and Is_Effect
	/// is passed by ref so the main-menu close and the world save OK can change it for the caller.
	/// Returns true only when a handler ran. A false return covers three cases: no state matched,
	/// no button in the matched block was hit, or a tutorial lock refused. In that last case the
	/// other buttons of the block are not tried, because the lock sits inside an else-if arm.
	/// </summary>
	public bool Term__Input(GameObject Hit_Object, int Touch_Id, ref bool Is_Effect)
	{
		// Main menu. Close and the page arrows are tested before the paged button grid, so they
		// take priority over any grid button.
		if (mag.main.Term__State(_State.menu.main))
		{
			// Close shuts the whole menu, but only when the tutorial allows it. Otherwise the
			// touch falls through to return false.
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				if (mag.tutorial.Term_Lock_Input_Main_Menu_Close())
				{
					// Runs before Close so the adjustment of Is_Effect happens while the menu is
					// still open.
					began.Check_Menu_Close_Effect_False(ref Is_Effect);
					mag.ui.menu.Close();
					return true;
				}
			}
			else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.button_1__Button__Page__Roots))
			{
				// Page arrows are allowed only when the generic tutorial lock permits them.
				// Main__Input__Page reads the direction that Term__Input__Page just stored in
				// input.page_Direction.
				if (mag.tutorial.Term_Lock())
				{
					// input.page_Direction must still hold the value from the Term__Input__Page
					// test above; no other input helper may run between them.
					mag.ui.menu.main.Main__Input__Page(input.page_Direction);
					return true;
				}
			}
			else
			{
				// The same button_1 objects are reused on every page, so each grid test passes the
				// current page along with a button id. For example, on page 2 a tap is tested only
				// against download, message, contact, about, homepage and tutorial. A page other
				// than 1, 2 or 3 matches nothing and returns false.
				int p = mag.ui.menu.main._main.page;
				
				if (p == 1)
				{
					// Here a true result from the tutorial means the tap is swallowed: it is
					// reported as handled and no button runs. This is the reverse of the other
					// lock calls, whose true result lets the action proceed.
					if (mag.tutorial.Term_Lock_Input_Main_Menu_Buttons(Hit_Object)) return true;
					
					if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.world))
					{
						// The world button needs a second, world-specific tutorial permission. If
						// it is refused, no other page-1 button is tried.
						if (mag.tutorial.Term_Lock_Input_Main_Menu_World())
						{
							mag.ui.menu.world.Main_Menu();
							return true;
						}
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.shop))
					{
						// Shop, profile, task, setting and rate buttons run without any further
						// tutorial check.
						mag.ui.menu.main.Shop();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.profile))
					{
						// The profile screen is given main_Menu as its origin.
						mag.ui.menu.profile._Start(mag.ui.menu.profile._from.main_Menu);
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.task))
					{
						mag.ui.menu.task._Start();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.setting))
					{
						// Entering settings from the main menu passes false. The settings
						// sub-screens pass true when they return to it (see the sound screen
						// below).
						mag.ui.menu.setting.Main_(false);
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.rate_It))
					{
						mag.ui.menu.main.Rate_It__Confirm();
						return true;
					}
				}
				else if (p == 2)
				{
					if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.download))
					{
						mag.ui.menu.download._Start();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.message))
					{
						mag.ui.menu.message._Start();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.contact))
					{
						mag.ui.menu.contact.Open();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.about))
					{
						mag.ui.menu.about._Start();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.homepage))
					{
						mag.ui.menu.main.Homepage__Confirm();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.tutorial))
					{
						mag.ui.menu.main.Tutorial__Confirm();
						return true;
					}
				}
				else if (p == 3)
				{
					// Page 3 holds only the quit button.
					if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.main._main.button._id.quit))
					{
						mag.ui.menu.main.Quit__Confirm();
						return true;
					}
				}
			}
		}
		else if (mag.main.Term__State(_State.menu.world))
		{
			// World menu. Close returns to the main menu, gated by its own tutorial lock.
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				if (mag.tutorial.Term_Lock_Input_Menu_World_Close())
				{
					mag.ui.menu.main.Main_(false);
					return true;
				}
			}
			else if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.ui.menu.world._main.button.id._new])
			{
				// The world menu's buttons are picked from button_2_Button_Objs by the world
				// screen's button ids. New, load and delete use the generic lock; save has a
				// dedicated lock.
				if (mag.tutorial.Term_Lock())
				{
					// Opening new-world setup from the world menu passes true. The terrain,
					// geology and size pickers pass false when they return to it.
					mag.ui.menu.world.New_Main(true);
					return true;
				}
			}
			else if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.ui.menu.world._main.button.id.save])
			{
				// Save uses a save-specific lock, unlike the other world buttons.
				if (mag.tutorial.Term_Lock_Input_Menu_World_Save())
				{
					mag.ui.menu.world.Save();
					return true;
				}
			}
			else if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.ui.menu.world._main.button.id.load])
			{
				if (mag.tutorial.Term_Lock())
				{
					mag.ui.menu.world.Load();
					return true;
				}
			}
			else if (Hit_Object == mag.ui.menu.button_2_Button_Objs[mag.ui.menu.world._main.button.id.delete])
			{
				if (mag.tutorial.Term_Lock())
				{
					mag.ui.menu.world.Delete();
					return true;
				}
			}
		}
		else if (mag.main.Term__State(_State.menu._world._new.main))
		{
			// New-world setup screen: none of its buttons consult the tutorial. Close goes back to
			// the world menu.
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.world.Main_Menu();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.button_Bottom)
			{
				// The bottom button starts the create confirmation rather than creating the world
				// directly; the confirm state below handles the answer.
				mag.ui.menu.world.Input_New_Confirm();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.world.new_Button_Objs[mag.ui.menu.world._new.button.id.terrain])
			{
				mag.ui.menu.world.New_Terrain();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.world.new_Button_Objs[mag.ui.menu.world._new.button.id.geology])
			{
				mag.ui.menu.world.New_Geology();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.world.new_Button_Objs[mag.ui.menu.world._new.button.id.size])
			{
				mag.ui.menu.world.New_Size();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.world.new_Button_Default_Obj)
			{
				mag.ui.menu.world.Input_New_Main_Default();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._world._new.confirm))
		{
			// Message box: No is matched through began's helper, Yes by direct comparison with the
			// message box's Yes object.
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.ui.menu.world.Input_New_Confirm_No();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				mag.ui.menu.world.Input_New_Confirm_Yes();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._world._new.terrain))
		{
			// Terrain picker: close and the bottom button both return to new-world setup without a
			// separate confirm.
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.world.New_Main(false);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.button_Bottom)
			{
				mag.ui.menu.world.New_Main(false);
				return true;
			}
			else if (input.Term__Inputs(Hit_Object, mag.ui.menu.world.new_Terrain_Button_Objs))
			{
				// input.object_Id is the index within new_Terrain_Button_Objs that Term__Inputs
				// matched; it is passed on as the terrain choice.
				mag.ui.menu.world.Input_New_Terrain(input.object_Id);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._world._new.geology))
		{
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.world.New_Main(false);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.button_Bottom)
			{
				mag.ui.menu.world.New_Main(false);
				return true;
			}
			else if (input.Term__Inputs(Hit_Object, mag.ui.menu.world.new_Geology_Button_Objs))
			{
				// Same index rule as terrain, over new_Geology_Button_Objs.
				mag.ui.menu.world.Input_New_Geology(input.object_Id);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._world._new.size))
		{
			// Size picker: four separate buttons step width or height, and close or the bottom
			// button return to setup.
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.world.New_Main(false);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.button_Bottom)
			{
				mag.ui.menu.world.New_Main(false);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.world.world_Size_Button_Width_Decrease)
			{
				// width_int, height_int, decrease_int and increase_int are not declared in this
				// class; they come from the MyBehaviour base. Each call passes one axis and one
				// direction.
				mag.ui.menu.world.Input_New_Size_Change(width_int, decrease_int);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.world.world_Size_Button_Width_Increase)
			{
				mag.ui.menu.world.Input_New_Size_Change(width_int, increase_int);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.world.world_Size_Button_Height_Decrease)
			{
				mag.ui.menu.world.Input_New_Size_Change(height_int, decrease_int);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.world.world_Size_Button_Height_Increase)
			{
				mag.ui.menu.world.Input_New_Size_Change(height_int, increase_int);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._world.save))
		{
			// World save screen. Every button here goes through a tutorial lock, unlike the load
			// and delete screens.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				if (mag.tutorial.Term_Lock())
				{
					// Opening the candy screen with world.save as origin means that closing it
					// reopens the save screen (see Get_Candys__Close).
					mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.world.save);
					return true;
				}
			}
			else if (Hit_Object == mag.ui.menu.close_Obj)
			{
				if (mag.tutorial.Term_Lock_Input_Menu_World_Save_Close())
				{
					mag.ui.menu.world.Main_Menu();
					return true;
				}
			}
			else if (Hit_Object == mag.ui.menu.world.data__Snapshot__Zoom__Root)
			{
				if (mag.tutorial.Term_Lock())
				{
					// The snapshot opens the texture viewer in its save mode. The viewer's close
					// is handled in the menu.texture state at the end of the chain.
					mag.ui.texture._Start(mag.ui.texture.__state.data.save);
					return true;
				}
			}
			else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.world.data__Button__Page__Roots))
			{
				if (mag.tutorial.Term_Lock())
				{
					// Save, load and delete each keep their own page number in Global._data.page,
					// updated by ref here. The third argument is false only for save; load and
					// delete pass true.
					mag.ui.menu.world.Input_Data_Page(ref Global._data.page.save, input.page_Direction, false);
					return true;
				}
			}
			else if (Hit_Object == mag.ui.menu.button_Bottom)
			{
				if (mag.tutorial.Term_Lock_Input_Menu_World_Save_Ok())
				{
					// Is_Effect is passed on by ref so Save_Ready can change the caller's flag.
					mag.ui.menu.world.Save_Ready(ref Is_Effect);
					return true;
				}
			}
			else if (mag.tutorial.Term_Lock_Input_Menu_World_Save_Slot(Hit_Object))
			{
				// The tutorial slot lock sees the hit object before it is matched to a slot, and
				// only after every other save-screen button has been ruled out. If the lock
				// refuses, false is returned.
				if (input.Term__Inputs(Hit_Object, mag.ui.menu.world.data_Slot_Objs))
				{
					mag.ui.menu.world.Input_Data_Slot(input.object_Id);
					return true;
				}
			}
		}
		else if (mag.main.Term__State(_State.menu._world.save_Confirm))
		{
			// Both answers of the save confirmation carry their own tutorial locks.
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				if (mag.tutorial.Term_Lock_Input_Menu_World_Save_Confirm_No())
				{
					mag.ui.menu.world.Input_Save_Confirm_No();
					return true;
				}
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				if (mag.tutorial.Term_Lock_Input_Menu_World_Save_Confirm_Yes())
				{
					mag.ui.menu.world.Input_Save_Confirm_Yes();
					return true;
				}
			}
		}
		else if (mag.main.Term__State(_State.menu._world.load))
		{
			// Load screen: the same layout as save, but with no tutorial checks, and the bottom
			// button asks for load confirmation.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.world.load);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.world.Main_Menu();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.world.data__Snapshot__Zoom__Root)
			{
				mag.ui.texture._Start(mag.ui.texture.__state.data.load);
				return true;
			}
			else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.world.data__Button__Page__Roots))
			{
				// true here, unlike the save screen's false.
				mag.ui.menu.world.Input_Data_Page(ref Global._data.page.load, input.page_Direction, true);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.button_Bottom)
			{
				mag.ui.menu.world.Load_Confirm();
				return true;
			}
			else if (input.Term__Inputs(Hit_Object, mag.ui.menu.world.data_Slot_Objs))
			{
				mag.ui.menu.world.Input_Data_Slot(input.object_Id);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._world.load_Confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.ui.menu.world.Input_Load_Confirm_No();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				mag.ui.menu.world.Input_Load_Confirm_Yes();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._world.delete))
		{
			// Delete screen mirrors load, with its own page counter and delete confirmation.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.world.delete);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.world.Main_Menu();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.world.data__Snapshot__Zoom__Root)
			{
				mag.ui.texture._Start(mag.ui.texture.__state.data.delete);
				return true;
			}
			else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.world.data__Button__Page__Roots))
			{
				mag.ui.menu.world.Input_Data_Page(ref Global._data.page.delete, input.page_Direction, true);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.button_Bottom)
			{
				mag.ui.menu.world.Delete_Confirm();
				return true;
			}
			else if (input.Term__Inputs(Hit_Object, mag.ui.menu.world.data_Slot_Objs))
			{
				mag.ui.menu.world.Input_Data_Slot(input.object_Id);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._world.delete_Confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.ui.menu.world.Input_Delete_Confirm_No();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				mag.ui.menu.world.Input_Delete_Confirm_Yes();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._world.slot.buy))
		{
			// Buy-slot dialog. The candy origin is not fixed: it is derived from the world
			// screen's current mode, so closing the candy screen returns to that same save, load
			// or delete screen.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.get_Candy.Activate(World__Data__Get_Candy__State());
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Close_Root)
			{
				// The dialog's close and buy controls are the message box's close root and unlock
				// buy objects.
				mag.ui.menu.world.Input_Data_Slot_Add_Close();
				return true;
			}
			else if (Hit_Object == mag.ui.message.unlock_Button_Buy_Obj)
			{
				mag.ui.menu.world.Input_Data_Slot_Add_Buy();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._world.slot.candy_Not_Enough))
		{
			// Not-enough-candy prompt for a slot purchase: the currency button takes the same
			// derived origin; Yes and No have separate handlers.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.get_Candy.Activate(World__Data__Get_Candy__State());
				return true;
			}
			else if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.ui.menu.world.Data_Slot_Add_Candy_Not_Enough_No();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				mag.ui.menu.world.Data_Slot_Add_Candy_Not_Enough_Yes();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.shop))
		{
			// Shop. The currency button and the get-candy button both open the candy screen with
			// shop as origin, so either way closing it returns to Shop.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.shop);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.main.Main_(false);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.ui.menu.main._shop.button._id.get_Candys])
			{
				mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.shop);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.ui.menu.main._shop.button._id.unlock_Tile])
			{
				// Tile and dressing unlock menus are reached only from the shop's button_3
				// objects.
				mag.ui.menu.unlock.Tile_Menu();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.button_3_Button_Objs[mag.ui.menu.main._shop.button._id.unlock_Dressing])
			{
				mag.ui.menu.unlock.Dressing_Menu();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.get_Candys))
		{
			// Candy screen: close does not always return to one place. Get_Candys__Close picks the
			// target from the stored origin.
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				Get_Candys__Close();
				return true;
			}
			else if (input.Term__Inputs(Hit_Object, mag.ui.menu.get_Candy.button_Objs))
			{
				// The index of the tapped get_Candy button is passed on as the chosen entry.
				mag.ui.menu.get_Candy.Input(input.object_Id);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.free_Candys_Confirm))
		{
			// Free-candy confirmation: the currency button and the close root both cancel; only Ok
			// confirms.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.get_Candy.Input_Confirm_Close();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Close_Root)
			{
				mag.ui.menu.get_Candy.Input_Confirm_Close();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Ok)
			{
				mag.ui.menu.get_Candy.Input_Confirm_OK();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.iap_Closed_Message))
		{
			// IAP-closed message: the currency button and Ok both dismiss it through the same
			// call.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.get_Candy.Input_Message();
				return true;
			}
			else if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.ui.menu.get_Candy.Input_Message();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.unlock.tile.menu))
		{
			// Tile unlock menu. The candy screen is opened through unlock.Menu_To_Get_Candy with
			// the tile.menu origin rather than through Activate directly.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.unlock.Menu_To_Get_Candy(mag.ui.menu.get_Candy.states.unlock.tile.menu);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.unlock.Menu_Back();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.unlock.menu_Cls.button_Objs[mag.ui.menu.unlock._button.all])
			{
				// Tile_Buy_All is also what Get_Candys__Close calls for the tile buy_All origin,
				// so returning from the candy screen reopens this same step.
				mag.ui.menu.unlock.Tile_Buy_All();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.unlock.menu_Cls.button_Objs[mag.ui.menu.unlock._button.type])
			{
				mag.ui.menu.unlock.Tile_Menu_To_Type();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.unlock.tile._all.confirm))
		{
			// Buy-all confirmation: the candy origin changes to buy_All, and closing returns to
			// the tile unlock menu.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.unlock.Menu_To_Get_Candy(mag.ui.menu.get_Candy.states.unlock.tile.buy_All);
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Close_Root)
			{
				mag.ui.menu.unlock.Tile_Menu();
				return true;
			}
			else if (Hit_Object == mag.ui.message.unlock_Button_Buy_Obj)
			{
				mag.ui.menu.unlock.Input_Tile_Buy_All_Buy();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.unlock.tile._all.candy_Not_Enough))
		{
			// Not-enough-candy after buy-all keeps the buy_All origin.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.unlock.Menu_To_Get_Candy(mag.ui.menu.get_Candy.states.unlock.tile.buy_All);
				return true;
			}
			else if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.ui.menu.unlock.Tile_Buy_All_Candy_Not_Enough_No();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				mag.ui.menu.unlock.Tile_Buy_All_Candy_Not_Enough_Yes();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.unlock.tile.type))
		{
			// Tile type list. It uses Tile_Type_To_Get_Candy instead of Menu_To_Get_Candy, and
			// pages and slots are matched separately.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.unlock.Tile_Type_To_Get_Candy(mag.ui.menu.get_Candy.states.unlock.tile.type);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.unlock.Tile_Type_Back();
				return true;
			}
			else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.unlock.tile_Cls.button__Page__Roots))
			{
				mag.ui.menu.unlock.Input_Tile_Type_Page(input.page_Direction);
				return true;
			}
			else if (input.Term__Inputs(Hit_Object, mag.ui.menu.unlock.tile_Cls.slot_Objs))
			{
				// tile_Cls.slot_Objs is a single array, so object_Id is its index there, with no
				// page offset added here.
				mag.ui.menu.unlock.Input_Tile_Type_Slot(input.object_Id);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.unlock.tile._type.confirm))
		{
			// Per-type confirmation: closing it returns to the type list through Tile_Type.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.unlock.Tile_Type_To_Get_Candy(mag.ui.menu.get_Candy.states.unlock.tile.buy_Type);
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Close_Root)
			{
				mag.ui.menu.unlock.Tile_Type();
				return true;
			}
			else if (Hit_Object == mag.ui.message.unlock_Button_Buy_Obj)
			{
				mag.ui.menu.unlock.Input_Tile_Buy_Type_Buy();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.unlock.tile._type.candy_Not_Enough))
		{
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.unlock.Tile_Type_To_Get_Candy(mag.ui.menu.get_Candy.states.unlock.tile.buy_Type);
				return true;
			}
			else if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.ui.menu.unlock.Tile_Buy_Type_Candy_Not_Enough_No();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				mag.ui.menu.unlock.Tile_Buy_Type_Candy_Not_Enough_Yes();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.unlock.dressing.menu))
		{
			// Dressing unlock menu mirrors the tile unlock menu, with dressing origins and
			// actions.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.unlock.Menu_To_Get_Candy(mag.ui.menu.get_Candy.states.unlock.dressing.menu);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.unlock.Menu_Back();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.unlock.menu_Cls.button_Objs[mag.ui.menu.unlock._button.all])
			{
				mag.ui.menu.unlock.Dressing_Buy_All();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.unlock.menu_Cls.button_Objs[mag.ui.menu.unlock._button.type])
			{
				mag.ui.menu.unlock.Dressing_Menu_To_Type();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.unlock.dressing._all.confirm))
		{
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.unlock.Menu_To_Get_Candy(mag.ui.menu.get_Candy.states.unlock.dressing.buy_All);
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Close_Root)
			{
				mag.ui.menu.unlock.Dressing_Menu();
				return true;
			}
			else if (Hit_Object == mag.ui.message.unlock_Button_Buy_Obj)
			{
				mag.ui.menu.unlock.Input_Dressing_Buy_All_Buy();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.unlock.dressing._all.candy_Not_Enough))
		{
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.unlock.Menu_To_Get_Candy(mag.ui.menu.get_Candy.states.unlock.dressing.buy_All);
				return true;
			}
			else if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.ui.menu.unlock.Dressing_Buy_All_Candy_Not_Enough_No();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				mag.ui.menu.unlock.Dressing_Buy_All_Candy_Not_Enough_Yes();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.unlock.dressing.type))
		{
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.unlock.Dressing_Type_To_Get_Candy(mag.ui.menu.get_Candy.states.unlock.dressing.type);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.unlock.Dressing_Type_Back();
				return true;
			}
			else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.unlock.dressing_Cls.button__Page__Roots))
			{
				mag.ui.menu.unlock.Input_Dressing_Type_Page(input.page_Direction);
				return true;
			}
			else if (input.Term__Inputs(Hit_Object, mag.ui.menu.unlock.dressing_Cls.slot_Objs[mag.ui.menu.unlock.__dressing.type.page]))
			{
				// Unlike tile slots, dressing slots are a separate array per page, chosen by
				// __dressing.type.page. object_Id is therefore the index within the page currently
				// shown.
				mag.ui.menu.unlock.Input_Dressing_Type_Slot(input.object_Id);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.unlock.dressing._type.confirm))
		{
			// Dressing per-type confirmation; closing returns to the dressing type list.
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.unlock.Dressing_Type_To_Get_Candy(mag.ui.menu.get_Candy.states.unlock.dressing.buy_Type);
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Close_Root)
			{
				mag.ui.menu.unlock.Dressing_Type();
				return true;
			}
			else if (Hit_Object == mag.ui.message.unlock_Button_Buy_Obj)
			{
				mag.ui.menu.unlock.Input_Dressing_Buy_Type_Buy();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.unlock.dressing._type.candy_Not_Enough))
		{
			if (Hit_Object == mag.ui.currency.button_Obj)
			{
				mag.ui.menu.unlock.Dressing_Type_To_Get_Candy(mag.ui.menu.get_Candy.states.unlock.dressing.buy_Type);
				return true;
			}
			else if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.ui.menu.unlock.Dressing_Buy_Type_Candy_Not_Enough_No();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				mag.ui.menu.unlock.Dressing_Buy_Type_Candy_Not_Enough_Yes();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.profile))
		{
			// Profile: close goes back through profile.Back rather than a fixed screen.
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.profile.Back();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.profile.cls.name_Input_Root)
			{
				mag.ui.menu.profile.Input__Name();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.profile.cls.name_Button_Random_Root)
			{
				mag.ui.menu.profile.Input__Name__Random();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.profile.cls.gender_Button_Objs[_User.gender._id.male])
			{
				// gender_Button_Objs is indexed by the _User.gender ids, and the same id is passed
				// to Input__Gender; male, female and unknown each have a slot.
				mag.ui.menu.profile.Input__Gender(_User.gender._id.male);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.profile.cls.gender_Button_Objs[_User.gender._id.female])
			{
				mag.ui.menu.profile.Input__Gender(_User.gender._id.female);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.profile.cls.gender_Button_Objs[_User.gender._id.unknown])
			{
				mag.ui.menu.profile.Input__Gender(_User.gender._id.unknown);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.profile.cls.birthday_Objs[mag.ui.menu.profile._birthday.day])
			{
				// birthday_Objs is indexed by the profile's day, month and year ids, and the same
				// id tells Input__Birthday which field was tapped.
				mag.ui.menu.profile.Input__Birthday(mag.ui.menu.profile._birthday.day);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.profile.cls.birthday_Objs[mag.ui.menu.profile._birthday.month])
			{
				mag.ui.menu.profile.Input__Birthday(mag.ui.menu.profile._birthday.month);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.profile.cls.birthday_Objs[mag.ui.menu.profile._birthday.year])
			{
				mag.ui.menu.profile.Input__Birthday(mag.ui.menu.profile._birthday.year);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.task))
		{
			// Task list: page arrows and reward buttons; object_Id is the index into
			// reward_Button_Objs.
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.task.Back();
				return true;
			}
			else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.task.cls.page__Button__Roots))
			{
				mag.ui.menu.task.Input_Page(input.page_Direction);
				return true;
			}
			else if (input.Term__Inputs(Hit_Object, mag.ui.menu.task.cls.reward_Button_Objs))
			{
				mag.ui.menu.task.Input_Reward(input.object_Id);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.setting))
		{
			// Settings main screen reuses the main menu's paged button_1 grid and page arrows,
			// with its own page counter.
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.main.Main_(false);
				return true;
			}
			else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.button_1__Button__Page__Roots))
			{
				mag.ui.menu.setting.Main__Input__Page(input.page_Direction);
				return true;
			}
			else
			{
				// Only pages 1 and 2 have buttons; any other page returns false.
				int p = mag.ui.menu.setting._main.page;
				
				if (p == 1)
				{
					if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.setting._main.button._id.sound))
					{
						mag.ui.menu.setting.Setting_Sound();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.setting._main.button._id.ui))
					{
						mag.ui.menu.setting.UI();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.setting._main.button._id.graphic))
					{
						mag.ui.menu.setting.Graphic();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.setting._main.button._id.multiplay))
					{
						mag.ui.menu.setting.Multiplayer();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.setting._main.button._id.player))
					{
						mag.ui.menu.setting.Player();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.setting._main.button._id.language))
					{
						mag.ui.menu.setting.language._Start();
						return true;
					}
				}
				else if (p == 2)
				{
					if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.setting._main.button._id.update))
					{
						mag.ui.menu.setting._Update();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.setting._main.button._id.advertise))
					{
						mag.ui.menu.setting.Advertise();
						return true;
					}
					else if (mag.ui.menu.Term__Button_1__Hit_Object(Hit_Object, p, mag.ui.menu.setting._main.button._id.protect))
					{
						mag.ui.menu.setting.Protect();
						return true;
					}
				}
			}
		}
		else if (mag.main.Term__State(_State.menu._setting.sound))
		{
			// Each settings sub-screen except language returns with Main_(true) on close.
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.setting.Main_(true);
				return true;
			}
			else if (Touch_Id == 0)
			{
				if (Hit_Object == mag.ui.menu.slider_Bar_Objs[mag.ui.menu.setting.__sound.button._id.music])
				{
					// The slider receives the touch's starting x from input._touch.ui; given the
					// check above, that is always entry 0.
					mag.ui.menu.setting.Sound__Input__Music__Began(input._touch.ui[Touch_Id].position.x);
					return true;
				}
				else if (Hit_Object == mag.ui.menu.slider_Bar_Objs[mag.ui.menu.setting.__sound.button._id.sound])
				{
					mag.ui.menu.setting.Sound__Input__Sound__Began(input._touch.ui[Touch_Id].position.x);
					return true;
				}
				else if (Hit_Object == mag.ui.menu.slider_Bar_Objs[mag.ui.menu.setting.__sound.button._id.noise])
				{
					mag.ui.menu.setting.Sound__Input__Noise__Began(input._touch.ui[Touch_Id].position.x);
					return true;
				}
			}
		}
		else if (mag.main.Term__State(_State.menu._setting.ui))
		{
			// UI toggles come from toggle_1_Button_Roots; graphic, multiplayer, update, advertise
			// and protect use toggle_2_Button_Roots.
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.setting.Main_(true);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_1_Button_Roots[mag.ui.menu.setting._ui.button._id.clock])
			{
				mag.ui.menu.setting.UI__Input__Clock();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_1_Button_Roots[mag.ui.menu.setting._ui.button._id.battery])
			{
				mag.ui.menu.setting.UI__Input__Battery();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_1_Button_Roots[mag.ui.menu.setting._ui.button._id.coord])
			{
				mag.ui.menu.setting.UI__Input__Coord();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_1_Button_Roots[mag.ui.menu.setting._ui.button._id.name])
			{
				mag.ui.menu.setting.UI__Input__Name();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._setting.graphic))
		{
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.setting.Main_(true);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[mag.ui.menu.setting._graphic.button._id.light])
			{
				mag.ui.menu.setting.Graphic__Input__Light();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[mag.ui.menu.setting._graphic.button._id.shadow])
			{
				mag.ui.menu.setting.Graphic__Input__Shadow();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[mag.ui.menu.setting._graphic.button._id.mask])
			{
				mag.ui.menu.setting.Graphic__Input__Mask();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._setting.multiplayer))
		{
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.setting.Main_(true);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[mag.ui.menu.setting._multiplayer.button._id.guest_Name])
			{
				mag.ui.menu.setting.Multiplayer__Input__Guest_Name();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[mag.ui.menu.setting._multiplayer.button._id.chat_Pop])
			{
				mag.ui.menu.setting.Multiplayer__Input__Chat();
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[mag.ui.menu.setting._multiplayer.button._id.voice_Auto_Play])
			{
				mag.ui.menu.setting.Multiplayer__Input__Voice();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._setting.player))
		{
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.setting.Main_(true);
				return true;
			}
			else if (input.Term__Inputs(Hit_Object, mag.ui.menu.choice_Slot_Objs[0]))
			{
				mag.ui.menu.setting.Player__Input__Strong_Hand(input.object_Id);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._setting.language))
		{
			// Language is opened through setting.language, so it returns through its own Back
			// instead of Main_(true).
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.setting.language.Back();
				return true;
			}
			else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.setting.language.cls.page__Button__Roots))
			{
				mag.ui.menu.setting.language.Input_Page(input.page_Direction);
				return true;
			}
			else if (input.Term__Inputs(Hit_Object, mag.ui.menu.setting.language.cls.button_Objs))
			{
				mag.ui.menu.setting.language.Input_Button(input.object_Id);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._setting.update))
		{
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.setting.Main_(true);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[0])
			{
				mag.ui.menu.setting.Update__Input__Show_Message();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._setting.advertise))
		{
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.setting.Main_(true);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[0])
			{
				mag.ui.menu.setting.Advertise__Input__Ad_Pop();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._setting.protect))
		{
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.setting.Main_(true);
				return true;
			}
			else if (Hit_Object == mag.ui.menu.toggle_2_Button_Roots[0])
			{
				mag.ui.menu.setting.Protect__Input__IAP();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.rate_It_Confirm))
		{
			// Rate, homepage, tutorial and quit confirmations follow the same No/Yes message-box
			// pattern, each with its own handlers on menu.main.
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.ui.menu.main.Rate_It__Confirm__Input__No();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				mag.ui.menu.main.Rate_It__Confirm__Input__Yes();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.download))
		{
			// Download and message screens only offer close.
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.download.Back();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.message))
		{
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.message.Back();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.contact))
		{
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.contact.Back();
				return true;
			}
			else if (input.Term__Inputs(Hit_Object, mag.ui.menu.contact.cls.button_Objs))
			{
				mag.ui.menu.contact.Input_Button(input.object_Id);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.about))
		{
			if (Hit_Object == mag.ui.menu.close_Obj)
			{
				mag.ui.menu.about.Back();
				return true;
			}
			else if (input.Term__Input__Page(Hit_Object, mag.ui.menu.about.cls.page__Button__Roots))
			{
				mag.ui.menu.about.Input_Page(input.page_Direction);
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.homepage_Confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.ui.menu.main.Homepage__Confirm__Input__No();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				mag.ui.menu.main.Homepage__Confirm__Input__Yes();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._tutorial.confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.ui.menu.main.Tutorial__Confirm__Input__No();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				mag.ui.menu.main.Tutorial__Confirm__Input__Yes();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu._quit.confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.ui.menu.main.Quit__Confirm__Input__No();
				return true;
			}
			else if (Hit_Object == mag.ui.message.button_Yes)
			{
				mag.ui.menu.main.Quit__Confirm__Input__Yes();
				return true;
			}
		}
		else if (mag.main.Term__State(_State.menu.texture))
		{
			// Texture viewer opened from a world data snapshot; only its close root is handled.
			if (Hit_Object == mag.ui.texture.close__Root)
			{
				mag.ui.texture.Close();
				return true;
			}
		}
		// Reached when no state matched, no button in the matched block was hit, or a tutorial
		// lock refused.
		return false;
	}
	
	/// <summary>
	/// Maps the world data screen's mode to the matching world candy origin. For example, if
	/// worlds.state equals states.load, the result is get_Candy.states.world.load, and closing the
	/// candy screen later runs world.Load(). If the mode matches none of the three, state stays 0
	/// and 0 is returned.
	/// </summary>
	private int World__Data__Get_Candy__State()
	{
		int state = 0;
		
		if (mag.ui.menu.world.worlds.state == mag.ui.menu.world.worlds.states.save)
		{
			// Set is inherited from MyBehaviour and receives state by ref together with the chosen
			// value.
			Set(ref state, mag.ui.menu.get_Candy.states.world.save);
		}
		else if (mag.ui.menu.world.worlds.state == mag.ui.menu.world.worlds.states.load)
		{
			Set(ref state, mag.ui.menu.get_Candy.states.world.load);
		}
		else if (mag.ui.menu.world.worlds.state == mag.ui.menu.world.worlds.states.delete)
		{
			Set(ref state, mag.ui.menu.get_Candy.states.world.delete);
		}
		return state;
	}
	
	/// <summary>
	/// Picks the screen to return to when the candy screen closes, by comparing get_Candy.state
	/// with each known origin in turn. The Activate and To_Get_Candy calls above pass the unlock
	/// and world origins used here. It is public, so code outside this class may also call it.
	/// </summary>
	public void Get_Candys__Close()
	{
		if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.gameplay)
		{
			// Gameplay origin: the menu closes entirely instead of reopening a screen.
			mag.ui.menu.Close();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.tile)
		{
			mag.ui.menu.tile.Open(mag.ui.menu.tile.tile_Menu_Slot_Select);
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.tile_Buy)
		{
			// Open runs first so the buy confirmation for item.buy_Id follows the rebuilt tile
			// menu at its previously selected slot.
			mag.ui.menu.tile.Open(mag.ui.menu.tile.tile_Menu_Slot_Select);
			mag.ui.menu.tile.Buy_Confirm(mag.ui.menu.tile.item.buy_Id);
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.dressing)
		{
			mag.ui.menu.dressing._Start();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.dressing_Buy)
		{
			// The same two-step reopen as the tile purchase: dressing screen first, then its buy
			// confirmation.
			mag.ui.menu.dressing._Start();
			mag.ui.menu.dressing.Buy__Confirm(mag.ui.menu.dressing.item.buy_Id);
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.shop)
		{
			mag.ui.menu.main.Shop();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.tile.menu)
		{
			mag.ui.menu.unlock.Tile_Menu();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.tile.buy_All)
		{
			// Unlock origins reopen the exact step they came from, whether menu, buy-all, type
			// list or per-type buy.
			mag.ui.menu.unlock.Tile_Buy_All();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.tile.type)
		{
			mag.ui.menu.unlock.Tile_Type();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.tile.buy_Type)
		{
			mag.ui.menu.unlock.Tile_Buy_Type();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.dressing.menu)
		{
			mag.ui.menu.unlock.Dressing_Menu();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.dressing.buy_All)
		{
			mag.ui.menu.unlock.Dressing_Buy_All();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.dressing.type)
		{
			mag.ui.menu.unlock.Dressing_Type();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.unlock.dressing.buy_Type)
		{
			mag.ui.menu.unlock.Dressing_Buy_Type();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.world.save)
		{
			// World origins reopen the save, load or delete screen, matching what
			// World__Data__Get_Candy__State and the world screens passed.
			mag.ui.menu.world.Save();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.world.load)
		{
			mag.ui.menu.world.Load();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.world.delete)
		{
			mag.ui.menu.world.Delete();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.portrait_Edit)
		{
			// Portrait editing lives under mag.account, not the menu UI; the _Buy variant also
			// reopens its buy confirmation.
			mag.account.portrait_Edit._Start();
		}
		else if (mag.ui.menu.get_Candy.state == mag.ui.menu.get_Candy.states.portrait_Edit_Buy)
		{
			mag.account.portrait_Edit._Start();
			mag.account.portrait_Edit.Buy__Confirm(mag.account.portrait_Edit.item.buy_Id);
		}
		else
		{
			// Any unrecognised origin, including the 0 that World__Data__Get_Candy__State can
			// return, closes the menu, the same as the gameplay origin.
			mag.ui.menu.Close();
		}
	}
}
