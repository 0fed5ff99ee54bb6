/*
 * Routes one touch-began event to the handler that owns the current network, multiplayer or
 * account screen. Term__Input is one long chain of blocks. Each block asks mag.main whether one
 * state is active, and every block ends in a return, so only the first active block ever runs.
 * Inside a block, the touched GameObject is compared against that screen's controls in order. The
 * first match calls one handler on the mag tree and returns true to mark the touch as used. A
 * block with no match returns false at once, so later states are never tried.
 */
using UnityEngine;

public class Input__Began__Network : MyBehaviour
{
	/// <summary>
	/// Root of every state test, UI object and handler used below. It must be assigned before the
	/// first touch arrives, or the first mag.main access throws.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Touch helper. Its Term__Inputs and Term__Input__Page tests decide list and page-arrow hits.
	/// After a true result, object_Id or page_Direction is read from it. Its _touch._default array
	/// gives touch positions by Touch_Id.
	/// </summary>
	public Input__Manager input;
	/// <summary>
	/// Supplies the shared OK and No tests for the message box, used by every fail, success and
	/// confirm state. The Yes button is instead compared directly with mag.ui.message.button_Yes.
	/// </summary>
	public Input__Began began;

	/// <summary>
	/// Only forwards to the MyBehaviour constructor. The three fields are not set here.
	/// </summary>
	public Input__Began__Network() : base()
	{
	}

	/// <summary>
	/// Returns true when a handler consumed the touch. Hit_Object is only compared against known
	/// objects, and the first object that matches decides the action. Touch_Id is read only in the
	/// two chat states, to index input._touch._default. Is_Effect is passed on by reference only
	/// from the download data bottom button, so every other path leaves it as the caller set it.
	/// </summary>
	public bool Term__Input
	(
		GameObject Hit_Object,
		int Touch_Id,
		ref bool Is_Effect
	)
	{
		// Top network menu on the three-button layout. Each slot is picked by an id from
		// _menu.button, so the array slot for each id must hold the matching button object.
		// Communication starts the account flow through mag.account._Start.
		if (mag.main.Term__State(_State.network.single.menu))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.Menu__Close();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_3_Button_Objs[mag.network.single._menu.button._id.communication])
			{
				mag.account._Start();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_3_Button_Objs[mag.network.single._menu.button._id.multiplayer_Mode])
			{
				mag.network.single.Multiplayer();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_3_Button_Objs[mag.network.single._menu.button._id.world_Cloud])
			{
				mag.network.single.world_Cloud.Menu();
				return true;
			}
			return false;
		}
		// Two-button layout. Close goes back to the single menu instead of closing it. Only the
		// world slot is tested, so a touch on any other slot returns false.
		if (mag.main.Term__State(_State.network.single.multiplayer))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.Menu();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_2_Button_Objs[mag.network.single._multiplayer.button._id.world])
			{
				mag.network.single.multiplayer.world.Main_();
				return true;
			}
			return false;
		}
		// World main screen. Create and join each start their own Process flow, and the
		// create.process.main and join.process blocks below handle the screens that follow. Close
		// uses Main__Back.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.main))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.multiplayer.world.Main__Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_2_Button_Objs[mag.network.single.multiplayer.world._main.button._id.create])
			{
				mag.network.single.multiplayer.world.create.Process();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_2_Button_Objs[mag.network.single.multiplayer.world._main.button._id.join])
			{
				mag.network.single.multiplayer.world.join.Process();
				return true;
			}
			return false;
		}
		// Create choice screen. Close calls Main_ again, the same call the multiplayer world
		// button makes, so it returns to the world main screen. Quick create and configure are two
		// slots of the three-button layout.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.main))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.multiplayer.world.Main_();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_3_Button_Objs[mag.network.single.multiplayer.world.create._process.button._id.quick_Create])
			{
				mag.network.single.multiplayer.world.create.Process__Input__Quick_Create();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_3_Button_Objs[mag.network.single.multiplayer.world.create._process.button._id.configure])
			{
				mag.network.single.multiplayer.world.create.Process__Input__Configure();
				return true;
			}
			return false;
		}
		// While a quick create is running, only the message box close button is live. Any other
		// touch returns false, so controls behind the box do not react.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.quick_Create.creating))
		{
			if (Hit_Object==mag.ui.message.button_Close_Root)
			{
				mag.network.single.multiplayer.world.create.Quick_Create__Creating__Close();
				return true;
			}
			return false;
		}
		// Failure message for quick create. OK goes through began's shared test, like every other
		// OK in this method.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.create.process.quick_Create.create_Fail))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.network.single.multiplayer.world.create.Quick_Create__Fail__Input__Ok();
				return true;
			}
			return false;
		}
		// First step of the configured create. The bottom button moves the flow on. Touching the
		// room name input object opens text entry through Room_Name__Input__Column.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.create.room_Name.main))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.multiplayer.world.create.configure.Room_Name__Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.network.single.multiplayer.world.create.configure.Room_Name__Input__Button_Bottom();
				return true;
			}
			if (Hit_Object==mag.network.single.multiplayer.world.create.configure.room_Name_Cls.input_Obj)
			{
				mag.network.single.multiplayer.world.create.configure.Room_Name__Input__Column();
				return true;
			}
			return false;
		}
		// Type step of the configured create. It has the same close and bottom pattern as the room
		// name step, with the lock button in place of the text column.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.create.type.main))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.multiplayer.world.create.configure.Type__Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.network.single.multiplayer.world.create.configure.Type__Input__Button_Bottom();
				return true;
			}
			if (Hit_Object==mag.network.single.multiplayer.world.create.configure.type_Cls.button_Lock_Obj)
			{
				mag.network.single.multiplayer.world.create.configure.Type__Input__Button_Lock();
				return true;
			}
			return false;
		}
		// The create.region and join.region blocks call the same three region handlers. A change
		// to one usually belongs in both. The region index given to Input__Region is
		// input.object_Id, read just after Term__Inputs reports a hit among region_Objs.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.create.region))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.multiplayer.world.region.Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.network.single.multiplayer.world.region.Input__Bottom_Button();
				return true;
			}
			if (input.Term__Inputs(Hit_Object,mag.network.single.multiplayer.world.region.cls.region_Objs))
			{
				mag.network.single.multiplayer.world.region.Input__Region(input.object_Id);
				return true;
			}
			return false;
		}
		// Setting step of the configured create. The toggle is mag.multi.setting_Cls.toggle_Obj,
		// the same object and handler used by the in-game server setting block near the end.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.main))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.multiplayer.world.create.configure.Setting__Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom) {
				mag.network.single.multiplayer.world.create.configure.Setting__Confirm();
				return true;
			}
			if (Hit_Object==mag.multi.setting_Cls.toggle_Obj)
			{
				mag.multi.Input_Setting_Allow_Toggle();
				return true;
			}
			return false;
		}
		// Answers to the setting confirmation. No goes through began's shared test, while Yes is a
		// direct comparison. Every yes/no state in this method uses this same pairing.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.network.single.multiplayer.world.create.configure.Setting__Confirm__Input__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.network.single.multiplayer.world.create.configure.Setting__Confirm__Input__Yes();
				return true;
			}
			return false;
		}
		// These mirror the quick-create creating and fail pair, but route to the configure Connect
		// handlers. During creating, only the close button is live.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.creating))
		{
			if (Hit_Object==mag.ui.message.button_Close_Root)
			{
				mag.network.single.multiplayer.world.create.configure.Connect__Creating__Close();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.create_Fail))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.network.single.multiplayer.world.create.configure.Connect__Fail__Input__Ok();
				return true;
			}
			return false;
		}
		// Join choice screen. Close returns to the world main screen through Main_. Quick join and
		// select server are slots of the three-button layout, picked by the _process ids.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.join.process))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.multiplayer.world.Main_();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_3_Button_Objs[mag.network.single.multiplayer.world.join._process.button._id.quick_Join])
			{
				mag.network.single.multiplayer.world.join.Process__Input__Quick_Join();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_3_Button_Objs[mag.network.single.multiplayer.world.join._process.button._id.select_Server])
			{
				mag.network.single.multiplayer.world.join.Process__Input__Select_Server();
				return true;
			}
			return false;
		}
		// Same three handlers as the create.region block. Only the state test differs, so the
		// region screen behaves the same whichever flow opened it.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.join.region))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.multiplayer.world.region.Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.network.single.multiplayer.world.region.Input__Bottom_Button();
				return true;
			}
			if (input.Term__Inputs(Hit_Object,mag.network.single.multiplayer.world.region.cls.region_Objs))
			{
				mag.network.single.multiplayer.world.region.Input__Region(input.object_Id);
				return true;
			}
			return false;
		}
		// Room list. The page arrows are tested before search, keyword close and the join buttons.
		// The join index is input.object_Id, set by the Term__Inputs hit on
		// column_Button_Join_Objs and passed to Input_Join unchanged.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.join.select_Room))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.multiplayer.world.join.select_Room.Back();
				return true;
			}
			if (input.Term__Input__Page(Hit_Object,mag.network.single.multiplayer.world.join.select_Room.cls.button__Page__Roots))
			{
				mag.network.single.multiplayer.world.join.select_Room.Input_Page(input.page_Direction);
				return true;
			}
			if (Hit_Object==mag.network.single.multiplayer.world.join.select_Room.cls.button_Search_Root)
			{
				mag.network.single.multiplayer.world.join.select_Room.Input_Search();
				return true;
			}
			if (Hit_Object==mag.network.single.multiplayer.world.join.select_Room.cls.keyword_Close_Obj)
			{
				mag.network.single.multiplayer.world.join.select_Room.Input_Keyword_Close();
				return true;
			}
			if (input.Term__Inputs(Hit_Object,mag.network.single.multiplayer.world.join.select_Room.cls.column_Button_Join_Objs))
			{
				mag.network.single.multiplayer.world.join.select_Room.Input_Join(input.object_Id);
				return true;
			}
			return false;
		}
		// These four result states after picking a room each route to a select_Room handler. Wrong
		// password, join failure and invite rejection each take a single OK.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.join.password_Wrong))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.network.single.multiplayer.world.join.select_Room.Input_Password_Wrong_Ok();
				return true;
			}
			return false;
		}
		// While an invite is pending, the only live control is the message close button, which
		// cancels the join.
		if (mag.main.Term__State(_State.network.single._multiplayer.world.join.invite))
		{
			if (Hit_Object==mag.ui.message.button_Close_Root)
			{
				mag.network.single.multiplayer.world.join.select_Room.Input_Join_Cancel();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.single._multiplayer.world.join.join_Fail))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.network.single.multiplayer.world.join.select_Room.Input_Join_Room_Fail_Ok();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.single._multiplayer.world.join.invite_Rejected))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.network.single.multiplayer.world.join.select_Room.Input_Invite_Rejected_Ok();
				return true;
			}
			return false;
		}
		// World cloud menu. Share and download both enter their Select screen with false from
		// here. Close returns to the single menu.
		if (mag.main.Term__State(_State.network.single.world_Cloud.main))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.Menu();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_2_Button_Objs[mag.network.single.world_Cloud._menu.button._id.share])
			{
				mag.network.single.world_Cloud.share.Select(false);
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_2_Button_Objs[mag.network.single.world_Cloud._menu.button._id.download])
			{
				mag.network.single.world_Cloud.download.Select(false);
				return true;
			}
			return false;
		}
		// Share picker built on the shared mag.ui.menu.world widget. Its page is kept in
		// share._select.page and passed by reference, so Input_Data_Page changes that field in
		// place. The download.data block below uses the same widget with its own page field.
		if (mag.main.Term__State(_State.network.single.world_Cloud.share.select))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.world_Cloud.Menu();
				return true;
			}
			// The texture viewer is given the state to come back to. Each screen passes its own
			// value: share.select, share.detail, download.detail or download.data.
			if (Hit_Object==mag.ui.menu.world.data__Snapshot__Zoom__Root)
			{
				mag.ui.texture._Start(mag.ui.texture.__state.world_Cloud.share.select);
				return true;
			}
			if (input.Term__Input__Page(Hit_Object,mag.ui.menu.world.data__Button__Page__Roots))
			{
				mag.ui.menu.world.Input_Data_Page(ref mag.network.single.world_Cloud.share._select.page,input.page_Direction,true);
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.network.single.world_Cloud.share.Select__Input__Button();
				return true;
			}
			// Slots are tested last. The slot index from input.object_Id goes to the shared world
			// widget, the same call used on the download data screen.
			if (input.Term__Inputs(Hit_Object,mag.ui.menu.world.data_Slot_Objs))
			{
				mag.ui.menu.world.Input_Data_Slot(input.object_Id);
				return true;
			}
			return false;
		}
		// Detail screen before upload. Editing the title and sharing are separate touches. The
		// zoom root here comes from world_Cloud.detail_Cls, not from the shared world widget.
		if (mag.main.Term__State(_State.network.single.world_Cloud.share.detail))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.world_Cloud.share.Detail__Back();
				return true;
			}
			if (Hit_Object==mag.network.single.world_Cloud.detail_Cls.snapshot__Zoom__Root)
			{
				mag.ui.texture._Start(mag.ui.texture.__state.world_Cloud.share.detail);
				return true;
			}
			if (Hit_Object==mag.network.single.world_Cloud.detail_Cls.title_Input_Obj)
			{
				mag.network.single.world_Cloud.share.Detail__Input__World_Title();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.network.single.world_Cloud.share.Detail__Input__Share();
				return true;
			}
			return false;
		}
		// OK on the upload timeout message is the only live control.
		if (mag.main.Term__State(_State.network.single.world_Cloud.share.upload.timeout))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.network.single.world_Cloud.share.Upload__Input__Timeout__OK();
				return true;
			}
			return false;
		}
		// Browse screen with the most controls. Tests run in order: zoom, page, search, the three
		// date buttons, sort, then the three snapshot columns.
		if (mag.main.Term__State(_State.network.single.world_Cloud.download.select))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.world_Cloud.download.Select__Back();
				return true;
			}
			// Each thumbnail has its own zoom root, and input.object_Id says which one was
			// touched.
			if (input.Term__Inputs(Hit_Object,mag.network.single.world_Cloud.download.browse_Cls.snapshot__Zoom__Roots))
			{
				mag.network.single.world_Cloud.download.Select__Input__Screenshot__Zoom(input.object_Id);
				return true;
			}
			if (input.Term__Input__Page(Hit_Object,mag.network.single.world_Cloud.download.browse_Cls.button__Page__Roots))
			{
				mag.network.single.world_Cloud.download.Select__Input__Page(input.page_Direction);
				return true;
			}
			if (Hit_Object==mag.network.single.world_Cloud.download.browse_Cls.button__Search__Root)
			{
				mag.network.single.world_Cloud.download.Select__Input__Keyword();
				return true;
			}
			// The day, month and year buttons share one handler. They differ only in the filter
			// _type value passed.
			if (Hit_Object==mag.network.single.world_Cloud.download.browse_Cls.button_Day_Obj)
			{
				mag.network.single.world_Cloud.download.Select__Input__Date(mag.network.single.world_Cloud.download._select.filter.date._type.day);
				return true;
			}
			if (Hit_Object==mag.network.single.world_Cloud.download.browse_Cls.button_Month_Obj)
			{
				mag.network.single.world_Cloud.download.Select__Input__Date(mag.network.single.world_Cloud.download._select.filter.date._type.month);
				return true;
			}
			if (Hit_Object==mag.network.single.world_Cloud.download.browse_Cls.button_Year_Obj)
			{
				mag.network.single.world_Cloud.download.Select__Input__Date(mag.network.single.world_Cloud.download._select.filter.date._type.year);
				return true;
			}
			if (Hit_Object==mag.network.single.world_Cloud.download.browse_Cls.button__Sort__Rate__Root)
			{
				mag.network.single.world_Cloud.download.Select__Input__Sort__Rate();
				return true;
			}
			// Each snapshot column has its own collider list, and the column passed (0, 1 or 2) is
			// fixed by which list matched. input.object_Id from these hits is not passed on, so
			// the handler gets only the column number.
			if (input.Term__Inputs(Hit_Object,mag.network.single.world_Cloud.download.browse_Cls.snapshot__Colliders_1))
			{
				mag.network.single.world_Cloud.download.Select__Input__To__Detail(0);
				return true;
			}
			if (input.Term__Inputs(Hit_Object,mag.network.single.world_Cloud.download.browse_Cls.snapshot__Colliders_2))
			{
				mag.network.single.world_Cloud.download.Select__Input__To__Detail(1);
				return true;
			}
			if (input.Term__Inputs(Hit_Object,mag.network.single.world_Cloud.download.browse_Cls.snapshot__Colliders_3))
			{
				mag.network.single.world_Cloud.download.Select__Input__To__Detail(2);
				return true;
			}
			return false;
		}
		// Download detail. The rate root goes to Input__Detail__Like. The bottom button calls
		// Input__Detail__To__Data, and the download.data block below handles that screen.
		if (mag.main.Term__State(_State.network.single.world_Cloud.download.detail))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.world_Cloud.download.Detail__Back();
				return true;
			}
			if (Hit_Object==mag.network.single.world_Cloud.detail_Cls.snapshot__Zoom__Root)
			{
				mag.ui.texture._Start(mag.ui.texture.__state.world_Cloud.download.detail);
				return true;
			}
			if (Hit_Object==mag.network.single.world_Cloud.detail_Cls.button__Rate__Root)
			{
				mag.network.single.world_Cloud.download.Input__Detail__Like();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.network.single.world_Cloud.download.Input__Detail__To__Data();
				return true;
			}
			return false;
		}
		// Download data screen. Close calls Detail, so it returns to the detail screen, not the
		// browse list. Paging uses download._data.page by reference, in the same way as the share
		// picker.
		if (mag.main.Term__State(_State.network.single.world_Cloud.download.data))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.network.single.world_Cloud.download.Detail();
				return true;
			}
			if (Hit_Object==mag.ui.menu.world.data__Snapshot__Zoom__Root)
			{
				mag.ui.texture._Start(mag.ui.texture.__state.world_Cloud.download.data);
				return true;
			}
			if (input.Term__Input__Page(Hit_Object,mag.ui.menu.world.data__Button__Page__Roots))
			{
				mag.ui.menu.world.Input_Data_Page(ref mag.network.single.world_Cloud.download._data.page,input.page_Direction,true);
				return true;
			}
			// This is the only place Is_Effect is used. It is passed by reference, so
			// Data__Input__Button can change the caller's flag.
			if (Hit_Object==mag.ui.menu.button_Bottom) 
			{
				mag.network.single.world_Cloud.download.Data__Input__Button(ref Is_Effect);
				return true;
			}
			if (input.Term__Inputs(Hit_Object,mag.ui.menu.world.data_Slot_Objs))
			{
				mag.ui.menu.world.Input_Data_Slot(input.object_Id);
				return true;
			}
			return false;
		}
		// Yes/No confirmation on the data screen, using the shared No test and a direct Yes
		// comparison.
		if (mag.main.Term__State(_State.network.single.world_Cloud.download.data_Confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.network.single.world_Cloud.download.Data__Confirm__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.network.single.world_Cloud.download.Data__Confirm__Yes();
				return true;
			}
			return false;
		}
		// OK on the download timeout message is the only live control.
		if (mag.main.Term__State(_State.network.single.world_Cloud.download.timeout))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.network.single.world_Cloud.download.Download__Input__Timeout__OK();
				return true;
			}
			return false;
		}
		// After a successful download, the message offers a yes/no choice, and each answer has its
		// own handler.
		if (mag.main.Term__State(_State.network.single.world_Cloud.download.data_Success))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.network.single.world_Cloud.download.Download__Success__Confirm__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.network.single.world_Cloud.download.Download__Success__Confirm__Yes();
				return true;
			}
			return false;
		}
		// Offline account menu on the two-button layout. Login and sign-up each start their
		// Boku_Id entry step. Close calls offline.Close.
		if (mag.main.Term__State(_State.network.account.offline))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.offline.Close();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_2_Button_Objs[mag.account.offline._menu.button._id.login])
			{
				mag.account.login.Boku_Id();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_2_Button_Objs[mag.account.offline._menu.button._id.sign_Up])
			{
				mag.account.sign_Up.Boku_Id();
				return true;
			}
			return false;
		}
		// The field test sits inside a null check on _input_Field.cls, because reading
		// input_Field__Roots through a null cls would throw. The field is picked by the login id
		// constant boku_Id.
		if (mag.main.Term__State(_State.network.account.login.boku_Id.entry))
		{
			if(Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.login.Boku_Id__Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.account.login.Boku_Id__Input__Next();
				return true;
			}
			if (mag.account._input_Field.cls!=null)
			{
				if (Hit_Object==mag.account._input_Field.cls.input_Field__Roots[mag.account.login._boku_Id._id.boku_Id])
				{
					mag.account.login.Boku_Id__Input__Input_Field();
					return true;
				}
			}
			return false;
		}
		// The password field and the forgot-password button both live on the input field view, so
		// both are skipped while its cls is null. The bottom button submits the login.
		if (mag.main.Term__State(_State.network.account.login.password.entry))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.login.Password__Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.account.login.Password__Input__Login();
				return true;
			}
			if (mag.account._input_Field.cls!=null)
			{
				if (Hit_Object==mag.account._input_Field.cls.input_Field__Roots[mag.account.login._password._id.password])
				{
					mag.account.login.Password__Input__Input_Field();
					return true;
				}
				if (Hit_Object==mag.account._input_Field.cls.button__Forget_Password__Root)
				{
					mag.account.login.Password__Input__Forget_Password();
					return true;
				}
			}
			return false;
		}
		// OK on the login failure message is the only live control.
		if (mag.main.Term__State(_State.network.account.login._login.fail))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.account.login.Login__Fail__Input__Ok();
				return true;
			}
			return false;
		}
		// Reset password flow: this email entry, then a yes/no confirm, then a success or failure
		// message, each handled by its own block below.
		if (mag.main.Term__State(_State.network.account.reset_Password.email.entry))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.reset_Password.Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.account.reset_Password.Input__Reset();
				return true;
			}
			if (mag.account._input_Field.cls!=null)
			{
				if (Hit_Object==mag.account._input_Field.cls.input_Field__Roots[mag.account.reset_Password._email._id.email])
				{
					mag.account.reset_Password.Input__Input_Field();
					return true;
				}
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.reset_Password.reset.confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.account.reset_Password.Reset__Confirm__Input__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.account.reset_Password.Reset__Confirm__Input__Yes();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.reset_Password.reset.success))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.account.reset_Password.Reset__Success__Input__Ok();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.reset_Password.reset.fail))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.account.reset_Password.Reset__Fail__Input__Ok();
				return true;
			}
			return false;
		}
		// Sign-up ID entry mirrors the login ID entry, using sign_Up's own id constant for the
		// field.
		if (mag.main.Term__State(_State.network.account.sign_Up.boku_Id.entry))
		{
			if(Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.sign_Up.Boku_Id__Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.account.sign_Up.Boku_Id__Input__Next();
				return true;
			}
			if (mag.account._input_Field.cls!=null)
			{
				if (Hit_Object==mag.account._input_Field.cls.input_Field__Roots[mag.account.sign_Up._boku_Id._id.boku_Id])
				{
					mag.account.sign_Up.Boku_Id__Input__Input_Field();
					return true;
				}
			}
			return false;
		}
		// The sign-up password step has two fields, password and repeat. They are picked by
		// separate ids from the same input_Field__Roots array and call separate handlers.
		if (mag.main.Term__State(_State.network.account.sign_Up.password.entry))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.sign_Up.Password__Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.account.sign_Up.Password__Input__Sign_Up();
				return true;
			}
			if (mag.account._input_Field.cls!=null)
			{
				if (Hit_Object==mag.account._input_Field.cls.input_Field__Roots[mag.account.sign_Up._password._id.password])
				{
					mag.account.sign_Up.Password__Input__Input_Field__Password();
					return true;
				}
				if (Hit_Object==mag.account._input_Field.cls.input_Field__Roots[mag.account.sign_Up._password._id.repeat])
				{
					mag.account.sign_Up.Password__Input__Input_Field__Repeat();
					return true;
				}
			}
			return false;
		}
		// Sign-up results. Success, duplicate ID and failure each take a single OK with a distinct
		// handler.
		if (mag.main.Term__State(_State.network.account.sign_Up._sign_Up.success))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.account.sign_Up.Sign_Up__Success__Input__Ok();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.sign_Up._sign_Up.same_Id))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.account.sign_Up.Sign_Up__Same_Id__Input__Ok();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.sign_Up._sign_Up.fail))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.account.sign_Up.Sign_Up__Fail__Input__Ok();
				return true;
			}
			return false;
		}
		// Paged three-button account menu. The page arrows are tested first, and the page is read
		// only afterwards, so an arrow touch never also counts as a button.
		// Term__Button_3__Hit_Object takes the page and an id. Page 1 holds message, friend list
		// and friend verify. Page 2 holds add friend, blacklist and my account. Page 3 holds
		// change password and logout. Any other page value matches no button and returns false.
		if (mag.main.Term__State(_State.network.account.main))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.main.Menu__Back();
				return false;
			}
			if (input.Term__Input__Page(Hit_Object,mag.ui.menu.button_3__Button__Page__Roots))
			{
				mag.account.main.Input__Menu__Page(input.page_Direction);
				return true;
			}
			int _page=mag.account.main._menu.page;
			if (_page==1)
			{
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.account.main._menu.button._id.message))
				{
					// Lists opened from this menu receive a _from value naming the main menu as
					// their origin.
					mag.account.message_List._Start(mag.account.message_List._from.main);
					return true;
				}
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.account.main._menu.button._id.friend_List))
				{
					mag.account.friend_List._Start(mag.account.friend_List._from.main);
					return true;
				}
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.account.main._menu.button._id.friend_Verify))
				{
					mag.account.friend_Verify.List(mag.account.friend_Verify._list._from.main);
					return true;
				}
			}
			else if (_page==2)
			{
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.account.main._menu.button._id.add_Friend))
				{
					mag.account.add_Friend.Search(mag.account.add_Friend._search._from.menu);
					return true;
				}
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.account.main._menu.button._id.blacklist))
				{
					mag.account.blacklist.List(mag.account.blacklist._list._from.main);
					return true;
				}
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.account.main._menu.button._id.my_Account))
				{
					mag.account.my_Account.Detail(true);
					return true;
				}
			}
			else if (_page==3)
			{
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.account.main._menu.button._id.change_Password))
				{
					mag.account.change_Password.Old_Password(false);
					return true;
				}
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.account.main._menu.button._id.logout))
				{
					mag.account.main.Input__Logout();
					return true;
				}
			}
			return false;
		}
		// Message list. Each row has a body root and a close root at the same index, so the loop
		// checks both for each row and passes that index. user__Close__Roots must be at least as
		// long as user__Roots, or the loop throws. Everything except close is skipped while
		// _user_List.cls is null.
		if (mag.main.Term__State(_State.network.account.message.list))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.message_List.Back();
				return true;
			}
			if (mag.account._user_List.cls!=null)
			{
				if (input.Term__Input__Page(Hit_Object,mag.account._user_List.cls.button__Page__Roots))
				{
					mag.account.message_List.Input__Page(input.page_Direction);
					return true;
				}
				for (int _user=0;_user<mag.account._user_List.cls.user__Roots.Length;_user++)
				{
					if (Hit_Object==mag.account._user_List.cls.user__Roots[_user])
					{
						mag.account.message_List.Input__User(_user);
						return true;
					}
					if (Hit_Object==mag.account._user_List.cls.user__Close__Roots[_user])
					{
						mag.account.message_List.Input__User__Close(_user);
						return true;
					}
				}
			}
			return false;
		}
		// All chat controls live on message_Chat.cls, so nothing in this state reacts while it is
		// null, and the touch returns false.
		if (mag.main.Term__State(_State.network.account.message.chat.main))
		{
			if (mag.account.message_Chat.cls!=null)
			{
				if (Hit_Object==mag.account.message_Chat.cls.button__Back__Root)
				{
					mag.account.message_Chat.Back();
					return true;
				}
				if (Hit_Object==mag.account.message_Chat.cls.portrait__Root)
				{
					mag.account.message_Chat.Input__Portrait();
					return true;
				}
				if (Hit_Object==mag.account.message_Chat.cls.button__More__Root)
				{
					mag.account.message_Chat.Input__More();
					return true;
				}
				if (Hit_Object==mag.account.message_Chat.cls.input_Field__Root)
				{
					mag.account.message_Chat.Input__Input_Field();
					return true;
				}
				if (Hit_Object==mag.account.message_Chat.cls.button__Send__Root)
				{
					mag.account.message_Chat.Input__Send();
					return true;
				}
				// A touch on the message pivot only starts a drag, using the y position of touch
				// 0. Touches with any other id do nothing here. This path never returns true, so
				// control falls to the final return false.
				if (Hit_Object==mag.account.message_Chat.cls.message__Pivot__Root)
				{
					if (Touch_Id==0) {
						mag.account.message_Chat.Message__Input__Began(input._touch._default[Touch_Id].position.y);
					}
				}
				else
				{
					float _message_Start=MyExtension.Opposite(_Screen._anchor.height_Half)+18.0f;
					if (input._touch._default[Touch_Id].position.y>_message_Start && mag.account.message_Chat.messages.Count>0 && mag.account.message_Chat.Term__Message__Display__Refresh())
					{
						// The loop covers display._id.min to max inclusive, so both bounds must be
						// valid indexes into messages. Entries whose cls is null are skipped.
						for (int message=mag.account.message_Chat._message.display._id.min;message<=mag.account.message_Chat._message.display._id.max;message++)
						{
							if (mag.account.message_Chat.messages[message].cls!=null)
							{
								if (Hit_Object==mag.account.message_Chat.messages[message].cls.content__Button__Retry__Root)
								{
									mag.account.message_Chat.Input__Message__Retry(message);
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}
		// Friend list. The row index from input.object_Id goes to Input__User. Page and row tests
		// are skipped while the user list view is null.
		if (mag.main.Term__State(_State.network.account.friend.list))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.friend_List.Back();
				return true;
			}
			if (mag.account._user_List.cls!=null)
			{
				if (input.Term__Input__Page(Hit_Object,mag.account._user_List.cls.button__Page__Roots))
				{
					mag.account.friend_List.Input__Page(input.page_Direction);
					return true;
				}
				if (input.Term__Inputs(Hit_Object,mag.account._user_List.cls.user__Roots))
				{
					mag.account.friend_List.Input__User(input.object_Id);
					return true;
				}
			}
			return false;
		}
		// Friend profile main screen. button__Roots is indexed by _main ids here and by _more ids
		// in the more block below, on the same array.
		if (mag.main.Term__State(_State.network.account.friend.main))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.friend_Profile.Main__Back();
				return true;
			}
			if (mag.account.friend_Profile.cls!=null)
			{
				if (Hit_Object==mag.account.friend_Profile.cls.portrait__Pivot)
				{
					mag.account.friend_Profile.Main__Input__Portrait();
					return true;
				}
				if (Hit_Object==mag.account.friend_Profile.cls.button__Roots[mag.account.friend_Profile._main.button._id.send_Message])
				{
					mag.account.friend_Profile.Main__Input__Send_Message();
					return true;
				}
				if (Hit_Object==mag.account.friend_Profile.cls.button__Roots[mag.account.friend_Profile._main.button._id.detail])
				{
					mag.account.friend_Profile.Main__Input__Detail();
					return true;
				}
				if (Hit_Object==mag.account.friend_Profile.cls.button__Roots[mag.account.friend_Profile._main.button._id.more])
				{
					mag.account.friend_Profile.Main__Input__More();
					return true;
				}
			}
			return false;
		}
		// Only page 1 of the friend detail is tested for an edit button, for the user name, taken
		// from the other line ids of _user_Detail.
		if (mag.main.Term__State(_State.network.account.friend.detail))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.friend_Profile.Detail__Back();
				return true;
			}
			if (mag.account._user_Detail.cls!=null)
			{
				if (input.Term__Input__Page(Hit_Object,mag.account._user_Detail.cls.button__Page__Roots))
				{
					mag.account.friend_Profile.Detail__Input__Page(input.page_Direction);
					return true;
				}
				if (mag.account.friend_Profile._detail.page==1)
				{
					if (Hit_Object==mag.account._user_Detail.cls.button__Edit__Roots[mag.account._user_Detail.line._id.other.user_Name])
					{
						mag.account.friend_Profile.Detail__Input__Rename();
						return true;
					}
				}
			}
			return false;
		}
		// Friend More screen. Rename, reject message and remove friend are picked from
		// button__Roots by the _more ids. The portrait has its own More handler.
		if (mag.main.Term__State(_State.network.account.friend.more))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.friend_Profile.More__Back();
				return true;
			}
			if (mag.account.friend_Profile.cls!=null)
			{
				if (Hit_Object==mag.account.friend_Profile.cls.portrait__Pivot)
				{
					mag.account.friend_Profile.More__Input__Portrait();
					return true;
				}
				if (Hit_Object==mag.account.friend_Profile.cls.button__Roots[mag.account.friend_Profile._more.button._id.rename])
				{
					mag.account.friend_Profile.More__Input__Rename();
					return true;
				}
				if (Hit_Object==mag.account.friend_Profile.cls.button__Roots[mag.account.friend_Profile._more.button._id.reject_Message])
				{
					mag.account.friend_Profile.More__Input__Reject();
					return true;
				}
				if (Hit_Object==mag.account.friend_Profile.cls.button__Roots[mag.account.friend_Profile._more.button._id.remove_Friend])
				{
					mag.account.friend_Profile.More__Input__Remove_Friend();
					return true;
				}
			}
			return false;
		}
		// Three confirm states reached from the More screen. Each takes No and Yes. Remove friend
		// also has a check box on the Yes side, handled apart from Yes itself.
		if (mag.main.Term__State(_State.network.account.friend._more.confirm.reject_Message))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.account.friend_Profile.More__Input__Reject_Message__Confirm__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.account.friend_Profile.More__Input__Reject_Message__Confirm__Yes();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.friend._more.confirm.relieve_Reject))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.account.friend_Profile.More__Input__Relieve_Reject__Confirm__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.account.friend_Profile.More__Input__Relieve_Reject__Confirm__Yes();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.friend._more.confirm.remove_Friend))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.account.friend_Profile.More__Input__Remove_Friend__Confirm__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.account.friend_Profile.More__Input__Remove_Friend__Confirm__Yes();
				return true;
			}
			if (Hit_Object==mag.ui.message.check_Box__Yes__Root)
			{
				mag.account.friend_Profile.More__Input__Remove_Friend__Confirm__Check_Box();
				return true;
			}
			return false;
		}
		// Friend requests list, with the same page and row pattern as the friend list.
		if (mag.main.Term__State(_State.network.account.friend_Verify.list))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.friend_Verify.List__Back();
				return true;
			}
			if (mag.account._user_List.cls!=null)
			{
				if (input.Term__Input__Page(Hit_Object,mag.account._user_List.cls.button__Page__Roots))
				{
					mag.account.friend_Verify.List__Input__Page(input.page_Direction);
					return true;
				}
				if (input.Term__Inputs(Hit_Object,mag.account._user_List.cls.user__Roots))
				{
					mag.account.friend_Verify.List__Input__User(input.object_Id);
					return true;
				}
			}
			return false;
		}
		// Single request view. Portrait, decline and add all live on verify_Cls, so they are
		// skipped while it is null.
		if (mag.main.Term__State(_State.network.account.friend_Verify.verify.main))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.friend_Verify.Verify__Back();
				return true;
			}
			if (mag.account.friend_Verify.verify_Cls!=null)
			{
				if (Hit_Object==mag.account.friend_Verify.verify_Cls.portrait__Pivot)
				{
					mag.account.friend_Verify.Verify__Input__Portrait();
					return true;
				}
				if (Hit_Object==mag.account.friend_Verify.verify_Cls.button__Decline__Root)
				{
					mag.account.friend_Verify.Verify__Input__Decline();
					return true;
				}
				if (Hit_Object==mag.account.friend_Verify.verify_Cls.button__Add__Root)
				{
					mag.account.friend_Verify.Verify__Input__Add();
					return true;
				}
			}
			return false;
		}
		// The decline confirm has a check box on the Yes side, like the remove-friend confirm.
		if (mag.main.Term__State(_State.network.account.friend_Verify.decline_Confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.account.friend_Verify.Input__Verify__Confirm__Decline__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.account.friend_Verify.Input__Verify__Confirm__Decline__Yes();
				return true;
			}
			if (Hit_Object==mag.ui.message.check_Box__Yes__Root)
			{
				mag.account.friend_Verify.Input__Verify__Confirm__Decline__Check_Box();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.friend_Verify.detail))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.friend_Verify.Detail__Back();
				return true;
			}
			if (mag.account._user_Detail.cls!=null)
			{
				if (input.Term__Input__Page(Hit_Object,mag.account._user_Detail.cls.button__Page__Roots))
				{	
					mag.account.friend_Verify.Detail__Input__Page(input.page_Direction);
					return true;
				}
			}
			return false;
		}
		// After a request is accepted, the portrait and a send message button are offered. Both
		// live on success_Cls.
		if (mag.main.Term__State(_State.network.account.friend_Verify.success))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.friend_Verify.Success__Back();
				return true;
			}
			if (mag.account.friend_Verify.success_Cls!=null)
			{
				if (Hit_Object==mag.account.friend_Verify.success_Cls.portrait__Pivot)
				{
					mag.account.friend_Verify.Input__Success__Portrait();
					return true;
				}
				if (Hit_Object==mag.account.friend_Verify.success_Cls.button__Send_Message__Root)
				{
					mag.account.friend_Verify.Input__Success__Send_Message();
					return true;
				}
			}
			return false;
		}
		// Add-friend search screen. The input field, search, add friend and portrait are all on
		// search_Cls and are skipped while it is null.
		if (mag.main.Term__State(_State.network.account.add_Friend.search.main))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.add_Friend.Search__Back();
				return true;
			}
			if (mag.account.add_Friend.search_Cls!=null)
			{
				if (Hit_Object==mag.account.add_Friend.search_Cls.input_Field__Root)
				{
					mag.account.add_Friend.Search__Input__Input_Field();
					return true;
				}
				if (Hit_Object==mag.account.add_Friend.search_Cls.button__Search__Root)
				{
					mag.account.add_Friend.Search__Input__Search();
					return true;
				}
				if (Hit_Object==mag.account.add_Friend.search_Cls.button__Add_Friend__Root)
				{
					mag.account.add_Friend.Search__Input__Add_Friend();
					return true;
				}
				if (Hit_Object==mag.account.add_Friend.search_Cls.portrait__Pivot)
				{
					mag.account.add_Friend.Search__Input__Portrait();
					return true;
				}
			}
			return false;
		}
		// While a search is running, only close works. It calls the same Search__Back as the
		// search screen.
		if (mag.main.Term__State(_State.network.account.add_Friend.search.search))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.add_Friend.Search__Back();
				return true;
			}
			return false;
		}
		// Friend request submit screen. Its controls are on submit_Cls.
		if (mag.main.Term__State(_State.network.account.add_Friend.submit.main))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.add_Friend.Submit__Back();
				return true;
			}
			if (mag.account.add_Friend.submit_Cls!=null)
			{
				if (Hit_Object==mag.account.add_Friend.submit_Cls.input_Field__Root)
				{
					mag.account.add_Friend.Submit__Input__Input_Field();
					return true;
				}
				if (Hit_Object==mag.account.add_Friend.submit_Cls.button__Submit__Root)
				{
					mag.account.add_Friend.Submit__Input__Submit();
					return true;
				}
				if (Hit_Object==mag.account.add_Friend.submit_Cls.portrait__Pivot)
				{
					mag.account.add_Friend.Submit__Input__Portrait();
					return true;
				}
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.add_Friend.submit.fail))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.account.add_Friend.Submit__Submit__Fail__Input__Ok();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.add_Friend.detail))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.add_Friend.Detail__Back();
				return true;
			}
			if (mag.account._user_Detail.cls!=null)
			{
				if (input.Term__Input__Page(Hit_Object,mag.account._user_Detail.cls.button__Page__Roots))
				{
					mag.account.add_Friend.Detail__Input__Page(input.page_Direction);
					return true;
				}
			}
			return false;
		}
		// Blacklist list, with the same page and row pattern as the friend list.
		if (mag.main.Term__State(_State.network.account.blacklist.list))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.blacklist.List__Back();
				return true;
			}
			if (mag.account._user_List.cls!=null)
			{
				if (input.Term__Input__Page(Hit_Object,mag.account._user_List.cls.button__Page__Roots))
				{
					mag.account.blacklist.List__Input__Page(input.page_Direction);
					return true;
				}
				if (input.Term__Inputs(Hit_Object,mag.account._user_List.cls.user__Roots))
				{
					mag.account.blacklist.List__Input__User(input.object_Id);
					return true;
				}
			}
			return false;
		}
		// Blacklist entry. Relieve leads into the confirm block below through
		// Main__Input__Blacklist_Relieve.
		if (mag.main.Term__State(_State.network.account.blacklist.main))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.blacklist.Main__Back();
				return true;
			}
			if (mag.account.blacklist.cls!=null)
			{
				if (Hit_Object==mag.account.blacklist.cls.portrait__Pivot)
				{
					mag.account.blacklist.Main__Input__Portrait();
					return true;
				}
				if (Hit_Object==mag.account.blacklist.cls.button__Relieve__Root)
				{
					mag.account.blacklist.Main__Input__Blacklist_Relieve();
					return true;
				}
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.blacklist.confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.account.blacklist.Main__Input__Blacklist_Relieve__Confirm__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.account.blacklist.Main__Input__Blacklist_Relieve__Confirm__Yes();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.blacklist.detail))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.blacklist.Detail__Back();
				return true;
			}
			if (mag.account._user_Detail.cls!=null)
			{
				if (input.Term__Input__Page(Hit_Object,mag.account._user_Detail.cls.button__Page__Roots))
				{
					mag.account.blacklist.Detail__Input__Page(input.page_Direction);
					return true;
				}
			}
			return false;
		}
		// My account detail. The portrait edit button is tested on every page, and the other edit
		// buttons depend on the page. Page 1 holds user name and gender, page 2 holds birthday and
		// email, and page 3 holds introduce. User name, gender and birthday all call
		// Detail__Input__Edit__Profile, while email and introduce have their own editors.
		if (mag.main.Term__State(_State.network.account.my_Account.detail))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.my_Account.Detail__Back();
				return true;
			}
			if (mag.account._user_Detail.cls!=null)
			{
				if (input.Term__Input__Page(Hit_Object,mag.account._user_Detail.cls.button__Page__Roots))
				{
					mag.account.my_Account.Detail__Input__Page(input.page_Direction);
					return true;
				}
				if (Hit_Object==mag.account._user_Detail.cls.button__Portrait__Edit__Root)
				{
					mag.account.my_Account.Detail__To__Portrait();
					return true;
				}
				int _page=mag.account.my_Account._detail.page;
				if (_page==1)
				{
					if (Hit_Object==mag.account._user_Detail.cls.button__Edit__Roots[mag.account.my_Account._detail.line._id.user_Name])
					{
						mag.account.my_Account.Detail__Input__Edit__Profile();
						return true;
					}
					if (Hit_Object==mag.account._user_Detail.cls.button__Edit__Roots[mag.account.my_Account._detail.line._id.gender])
					{
						mag.account.my_Account.Detail__Input__Edit__Profile();
						return true;
					}
				}
				else if (_page==2)
				{
					if (Hit_Object==mag.account._user_Detail.cls.button__Edit__Roots[mag.account.my_Account._detail.line._id.birthday])
					{
						mag.account.my_Account.Detail__Input__Edit__Profile();
						return true;
					}
					if (Hit_Object==mag.account._user_Detail.cls.button__Edit__Roots[mag.account.my_Account._detail.line._id.email])
					{
						mag.account.my_Account.Detail__Input__Edit__Email();
						return true;
					}
				}
				else if (_page==3)
				{
					if (Hit_Object==mag.account._user_Detail.cls.button__Edit__Roots[mag.account.my_Account._detail.line._id.introduce])
					{
						mag.account.my_Account.Detail__Input__Edit__Introduce();
						return true;
					}
				}
			}
			return false;
		}
		// Portrait editor. The currency button opens candy purchase with a state value for
		// portrait editing. Close and the OK button both call Input__Button__Ok, so leaving always
		// goes through that handler.
		if (mag.main.Term__State(_State.network.account.my_Account.edit_Portrait.edit))
		{
			if (Hit_Object==mag.ui.currency.button_Obj)
			{
				mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.portrait_Edit);
				return true;
			}
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.portrait_Edit.Input__Button__Ok();
				return true;
			}
			if (Hit_Object==mag.account.portrait_Edit.cls.button__Ok__Root)
			{
				mag.account.portrait_Edit.Input__Button__Ok();
				return true;
			}
			// There are three page controls: type arrows, item arrows, and the double item arrows
			// of the shared menu. Each reports input.page_Direction to its own handler.
			if (input.Term__Input__Page(Hit_Object,mag.account.portrait_Edit.cls.type__Button__Page__Roots))
			{
				mag.account.portrait_Edit.Input__Type__Page(input.page_Direction);
				return true;
			}
			if (input.Term__Input__Page(Hit_Object,mag.account.portrait_Edit.cls.item__Button__Page__Roots))
			{
				mag.account.portrait_Edit.Input__Item__Page(input.page_Direction);
				return true;
			}
			if (input.Term__Input__Page(Hit_Object,mag.ui.menu.item__Page__Button__Double__Roots))
			{
				mag.account.portrait_Edit.Input__Item__Page__Double(input.page_Direction);
				return true;
			}
			// Type slots are taken from the row for the current type page, so type__Slot__Roots is
			// indexed by type.page before the hit test.
			if (input.Term__Inputs(Hit_Object,mag.account.portrait_Edit.cls.type__Slot__Roots[mag.account.portrait_Edit.type.page]))
			{
				mag.account.portrait_Edit.Input__Type__Set(input.object_Id);
				return true;
			}
			if (input.Term__Inputs(Hit_Object,mag.account.portrait_Edit.cls.item__Slot__Roots))
			{
				mag.account.portrait_Edit.Input__Item__Set(input.object_Id);
				return true;
			}
			return false;
		}
		// The buy and candy-not-enough states both open candy purchase with portrait_Edit_Buy. The
		// editor state above uses portrait_Edit.
		if (mag.main.Term__State(_State.network.account.my_Account.edit_Portrait.buy))
		{
			if (Hit_Object==mag.ui.currency.button_Obj)
			{
				mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.portrait_Edit_Buy);
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Close_Root)
			{
				mag.account.portrait_Edit.Input__Buy__Close();
				return true;
			}
			if (Hit_Object==mag.ui.message.unlock_Button_Buy_Obj)
			{
				mag.account.portrait_Edit.Input__Buy();
				// After the buy call, input.is_Buy_Item is passed by reference to the inherited
				// True helper.
				True(ref input.is_Buy_Item);
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.my_Account.edit_Portrait.candy_Not_Enough))
		{
			if (Hit_Object==mag.ui.currency.button_Obj)
			{
				mag.ui.menu.get_Candy.Activate(mag.ui.menu.get_Candy.states.portrait_Edit_Buy);
				return true;
			}
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.account.portrait_Edit.Candy_Not_Enough__Confirm__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.account.portrait_Edit.Candy_Not_Enough__Confirm__Yes();
				return true;
			}
			return false;
		}
		// Email edit. The single email field is input_Field__Roots[0], not a named id.
		if (mag.main.Term__State(_State.network.account.my_Account.edit_Email.entry))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.my_Account.Edit_Email__Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.account.my_Account.Edit_Email__Input__Ok();
				return true;
			}
			if (mag.account._input_Field.cls!=null)
			{
				if (Hit_Object==mag.account._input_Field.cls.input_Field__Roots[0])
				{
					mag.account.my_Account.Edit_Email__Input__Input_Field();
					return true;
				}
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.my_Account.edit_Email.upload.fail))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.account.my_Account.Edit_Email__Upload__Fail__Input__Ok();
				return true;
			}
			return false;
		}
		// Change password runs as two entry steps, old and then new with a repeat field. The old
		// step has a check-failure message, and the change ends in a success or failure message.
		if (mag.main.Term__State(_State.network.account.change_Password.old_Password.entry))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.change_Password.Old_Password__Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.account.change_Password.Old_Password__Input__Next();
				return true;
			}
			if (mag.account._input_Field.cls!=null)
			{
				if (Hit_Object==mag.account._input_Field.cls.input_Field__Roots[mag.account.change_Password._old_Password._id.old_Password])
				{
					mag.account.change_Password.Old_Password__Input__Input_Field();
					return true;
				}
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.change_Password.old_Password.check__Fail))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.account.change_Password.Old_Password__Check__Fail__Input__Ok();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.change_Password.new_Password.entry))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.account.change_Password.New_Password__Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.account.change_Password.New_Password__Input__Ok();
				return true;
			}
			if (mag.account._input_Field.cls!=null)
			{
				if (Hit_Object==mag.account._input_Field.cls.input_Field__Roots[mag.account.change_Password._new_Password._id.new_Password])
				{
					mag.account.change_Password.New_Password__Input__Input_Field__New_Password();
					return true;
				}
				if (Hit_Object==mag.account._input_Field.cls.input_Field__Roots[mag.account.change_Password._new_Password._id.repeat])
				{
					mag.account.change_Password.New_Password__Input__Input_Field__Repeat();
					return true;
				}
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.change_Password.change.success))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.account.change_Password.Change__Success__Input__Ok();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.account.change_Password.change.fail))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.account.change_Password.Change__Fail__Input__Ok();
				return true;
			}
			return false;
		}
		// Logout confirmation, using the shared No test and a direct Yes comparison.
		if (mag.main.Term__State(_State.network.account.logout.confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.account.main.Logout__Confirm__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.account.main.Logout__Confirm__Yes();
				return true;
			}
			return false;
		}
		// In-game chat. The pivot and message tests follow the message chat block: a pivot touch
		// from touch 0 starts scrolling and returns false. Other touches above the same 18-unit
		// line test collider__Root of each visible message, from display min to max inclusive.
		if (mag.main.Term__State(_State.network.multiplayer.common.chat))
		{
			if (mag.multi.chat.cls!=null)
			{
				if (Hit_Object==mag.multi.chat.cls.button__Close__Root)
				{
					mag.multi.chat.Close();
					return true;
				}
				if (Hit_Object==mag.multi.chat.cls.button__Voice__Root)
				{
					mag.multi.chat.Input__Voice__Began();
					return true;
				}
				if (Hit_Object==mag.multi.chat.cls.input_Field__Root)
				{
					mag.multi.chat.Input__Input_Field();
					return true;
				}
				if (Hit_Object==mag.multi.chat.cls.button__Send__Root)
				{
					mag.multi.chat.Input__Send();
					return true;
				}
				if (Hit_Object==mag.multi.chat.cls.message__Pivot__Root)
				{
					if (Touch_Id==0) {
						mag.multi.chat.Message__Pivot__Input__Began(input._touch._default[Touch_Id].position.y);
					}
				}
				else
				{
					float _message_Start=MyExtension.Opposite(_Screen._anchor.height_Half)+18.0f;
					if (input._touch._default[Touch_Id].position.y>_message_Start && mag.multi.chat.messages.Count>0 && mag.multi.chat.Term__Message__Display__Refresh())
					{
						for (int message=mag.multi.chat._message.display._id.min;message<=mag.multi.chat._message.display._id.max;message++)
						{
							if (mag.multi.chat.messages[message].cls!=null)
							{
								if (Hit_Object==mag.multi.chat.messages[message].cls.collider__Root)
								{
									mag.multi.chat.Message__Voice__Input__Began(message);
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}
		// Player list. Page arrows go to mag.multi, but the row index from input.object_Id goes to
		// mag.multi.passage.
		if (mag.main.Term__State(_State.network.multiplayer.common.menu.player_List))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.multi.Player_List__Close();
				return true;
			}
			if (input.Term__Input__Page(Hit_Object,mag.ui.menu.button_1__Button__Page__Roots))
			{
				mag.multi.Input_Player_List_Page(input.page_Direction);
				return true;
			}
			if (input.Term__Inputs(Hit_Object,mag.ui.menu.button_1_Button_Objs))
			{
				mag.multi.passage.Input_Player_List(input.object_Id);
				return true;
			}
			return false;
		}
		// Guest profile. Add friend, detail, kick and give candy are read from guest_Profile.cls.
		if (mag.main.Term__State(_State.network.multiplayer.common.menu.guest_Profile))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.multi.guest_Profile.Back();
				return true;
			}
			if (Hit_Object==mag.multi.guest_Profile.cls.add_Friend_Root)
			{
				mag.multi.guest_Profile.Input__Add_Friend();
				return true;
			}
			if (Hit_Object==mag.multi.guest_Profile.cls.detail_Root)
			{
				mag.multi.guest_Profile.Input__Detail();
				return true;
			}
			if (Hit_Object==mag.multi.guest_Profile.cls.button_Kick_Obj)
			{
				mag.multi.guest_Profile.Input__Kick();
				return true;
			}
			if (Hit_Object==mag.multi.guest_Profile.cls.button_Give_Candy_Obj)
			{
				mag.multi.guest_Profile.Input__Give_Candy();
				return true;
			}
			return false;
		}
		// Guest detail. Only paging is live, and it is skipped while the shared user detail view
		// is null.
		if (mag.main.Term__State(_State.network.multiplayer.common.menu.guest_Detail))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.multi.guest_Detail.Back();
				return true;
			}
			if (mag.account._user_Detail.cls!=null)
			{
				if (input.Term__Input__Page(Hit_Object,mag.account._user_Detail.cls.button__Page__Roots))
				{
					mag.multi.guest_Detail.Input__Page(input.page_Direction);
					return true;
				}
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.multiplayer.common.menu.kick_Confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.multi.guest_Profile.Kick_Confirm__Input__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.multi.guest_Profile.Kick_Confirm__Input__Yes();
				return true;
			}
			return false;
		}
		// Number pad for the candy amount. Clear, back and OK are tested before the number keys. A
		// number key's position in keyboard_Number_Objs is passed as input.object_Id.
		if (mag.main.Term__State(_State.network.multiplayer.common.menu.give_Candy.set_Value))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.multi.give_Candy.Back();
				return true;
			}
			if (Hit_Object==mag.multi.give_Candy.cls.keyboard_Clear_Obj)
			{
				mag.multi.give_Candy.Input_Clear();
				return true;
			}
			if (Hit_Object==mag.multi.give_Candy.cls.keyboard_Back_Obj)
			{
				mag.multi.give_Candy.Input_Back();
				return true;
			}
			if (Hit_Object==mag.multi.give_Candy.cls.keyboard_Ok_Obj) {
				mag.multi.give_Candy.Input_Ok();
				return true;
			}
			if (input.Term__Inputs(Hit_Object,mag.multi.give_Candy.cls.keyboard_Number_Objs))
			{
				mag.multi.give_Candy.Input_Number(input.object_Id);
				return true;
			}
			return false;
		}
		// Give-candy confirm screen and the message confirm that follows it. Each has its own
		// Back, Confirm and yes/no handlers.
		if (mag.main.Term__State(_State.network.multiplayer.common.menu.give_Candy.confirm))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.multi.give_Candy_Confirm.Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.multi.give_Candy_Confirm.Confirm();
				return true;
			}
			return false;
		}
		if (mag.main.Term__State(_State.network.multiplayer.common.menu.give_Candy.message_Confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.multi.give_Candy_Confirm.Confirm__Input__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.multi.give_Candy_Confirm.Confirm__Input__Yes();
				return true;
			}
			return false;
		}
		// Room screen. Only close is live.
		if (mag.main.Term__State(_State.network.multiplayer.common.menu.room))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.multi.room.Back();
				return true;
			}
			return false;
		}
		// Disconnect confirmation, reached from both the server and client menus.
		if (mag.main.Term__State(_State.network.multiplayer.common.menu.disconnect.confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.multi.Disconnect__Confirm__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.multi.Disconnect__Confirm__Yes();
				return true;
			}
			return false;
		}
		// Host menu. Close shuts the whole menu. Page 1 holds communication, player list and
		// invite verify. Every other page value falls into the else branch, which tests setting,
		// room and disconnect, so any page other than 1 tests those three ids.
		if (mag.main.Term__State(_State.network.multiplayer.server.menu))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.ui.menu.Close();
				return true;
			}
			if (input.Term__Input__Page(Hit_Object,mag.ui.menu.button_3__Button__Page__Roots))
			{
				mag.multi.server.Menu__Input__Page(input.page_Direction);
				return true;
			}
			int _page=mag.multi.server._menu.page;
			if (_page==1)
			{
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.multi.server._menu.button._id.communication))
				{
					mag.multi.server.Menu__Input__Communication();
					return true;
				}
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.multi.server._menu.button._id.player_List))
				{
					mag.multi.Player_List();
					return true;
				}
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.multi.server._menu.button._id.invite_Verify))
				{
					mag.multi.server.Menu__Input__Invite_Verify();
					return true;
				}
			}
			else
			{
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.multi.server._menu.button._id.setting))
				{
					mag.multi.server.Setting();
					return true;
				}
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.multi.server._menu.button._id.room))
				{
					mag.multi.room.Open();
					return true;
				}
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.multi.server._menu.button._id.disconnect))
				{
					mag.multi.Disconnect_Confirm();
					return true;
				}
			}
			return false;
		}
		// Invite verify list. Close calls Menu(1), so it returns to page 1 of the host menu, where
		// the invite verify button sits.
		if (mag.main.Term__State(_State.network.multiplayer.server.invite_Verify.list))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.multi.server.Menu(1);
				return true;
			}
			if (input.Term__Input__Page(Hit_Object,mag.ui.menu.button_1__Button__Page__Roots))
			{
				mag.multi.server.Invite_Verify__Input__Page(input.page_Direction);
				return true;
			}
			if (input.Term__Inputs(Hit_Object,mag.ui.menu.button_1_Button_Objs))
			{
				mag.multi.server.Invite_Verify__Input__Button(input.object_Id);
				return true;
			}
			return false;
		}
		// Unlike the other confirms, the check box here is on the No side.
		if (mag.main.Term__State(_State.network.multiplayer.server.invite_Verify.confirm))
		{
			if (began.Term__UI_Message__Button_No(Hit_Object))
			{
				mag.multi.server.Invite_Verify__Input__Confirm__No();
				return true;
			}
			if (Hit_Object==mag.ui.message.button_Yes)
			{
				mag.multi.server.Invite_Verify__Input__Confirm__Yes();
				return true;
			}
			if (Hit_Object==mag.ui.message.check_Box__No__Root)
			{
				mag.multi.server.Invite_Verify__Input__Confirm__Check_Box();
				return true;
			}
			return false;
		}
		// While this state is active, every touch is refused. Because the block returns, no state
		// below is tested.
		if (mag.main.Term__State(_State.network.multiplayer.server.invite_Verify.full)) {
			return false;
		}
		// Matched by direct equality on mag.main.state for either transfer state, not through
		// Term__State. In both, only the message close button works, and it reopens host menu page
		// 1.
		if (mag.main.state==_State.network.multiplayer.server.invite_Verify.world_Data_Transfer || mag.main.state==_State.network.multiplayer.server.invite_Verify.beside_Data_Transfer)
		{
			if (Hit_Object==mag.ui.message.button_Close_Root)
			{
				mag.multi.server.Menu(1);
				return true;
			}
			return false;
		}
		// Server setting. Close and the bottom button both call Setting_Back. The toggle uses the
		// same object and handler as the configured-create setting step.
		if (mag.main.Term__State(_State.network.multiplayer.server.setting))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.multi.Setting_Back();
				return true;
			}
			if (Hit_Object==mag.ui.menu.button_Bottom)
			{
				mag.multi.Setting_Back();
				return true;
			}
			if (Hit_Object==mag.multi.setting_Cls.toggle_Obj)
			{
				mag.multi.Input_Setting_Allow_Toggle();
				return true;
			}
			return false;
		}
		// Guest menu. Page 1 holds communication, player list and room. On any other page, only
		// disconnect is tested, through the else-if.
		if (mag.main.Term__State(_State.network.multiplayer.client.menu))
		{
			if (Hit_Object==mag.ui.menu.close_Obj)
			{
				mag.ui.menu.Close();
				return true;
			}
			if (input.Term__Input__Page(Hit_Object,mag.ui.menu.button_3__Button__Page__Roots))
			{
				mag.multi.client.Input_Menu_Page(input.page_Direction);
				return true;
			}
			int _page=mag.multi.client._menu.page;
			if (mag.multi.client._menu.page==1)
			{
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.multi.client._menu.button._id.communication))
				{
					mag.multi.client.Menu__Input__Communication();
					return true;
				}
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.multi.client._menu.button._id.player_List))
				{
					mag.multi.Player_List();
					return true;
				}
				if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.multi.client._menu.button._id.room))
				{
					mag.multi.room.Open();
					return true;
				}
			}
			else if (mag.ui.menu.Term__Button_3__Hit_Object(Hit_Object,_page,mag.multi.client._menu.button._id.disconnect))
			{
				mag.multi.Disconnect_Confirm();
				return true;
			}
			return false;
		}
		// OK on the disconnect message closes the menu directly.
		if (mag.main.Term__State(_State.network.multiplayer.client.disconnect.message))
		{
			if (began.Term__UI_Message__Button_Ok(Hit_Object))
			{
				mag.ui.menu.Close();
				return true;
			}
			return false;
		}
		// No listed state is active, so the touch is reported as not consumed.
		return false;
	}
}
