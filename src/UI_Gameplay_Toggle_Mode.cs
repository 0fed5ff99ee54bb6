/*
 * Switches the gameplay screen into and out of a toggle mode. Open works only when
 * gp.Term_Instrument() is false. It disables the window and free candy, sets the toggle state,
 * hides the normal controls, mirrors the mode button and shows a fully transparent color overlay.
 * Close restores the active state and undoes each of those steps. Both call
 * mag.tile.Change_Refresh after the state change so tiles redraw for the new mode. Refresh dims
 * the mode button whenever the instrument check is true.
 */
using UnityEngine;

public class UI_Gameplay_Toggle_Mode : MyBehaviour
{
	public Manager mag;
	public UI_Gameplay gp;

	private const float bg_Alpha = 0;
	
	// Color 
	public readonly Color tile_Color                                  = new Color(0,1,0,0.5f);

	public void Refresh()
	{
		if (!gp.Term_Instrument())
		{
			Sprite_Alpha(ref gp.storage.button_Toggle_Mode_Sprite,mag.ui.button.alpha.on);
		}
		else
		{
			Sprite_Alpha(ref gp.storage.button_Toggle_Mode_Sprite,mag.ui.button.alpha.off);
		}
	}

	public void Open()
	{
		if(!gp.Term_Instrument())
		{
			gp.window.Disable();
			mag.ui.gameplay.free_Candy.Disable();
			mag.main.State__Set(_State.gameplay.toggle);
			
			UI_Enable(false);
			// A -1 X scale mirrors the mode button while the mode is open; Close sets it back to
			// 1.
			ScaleSetX       (gp.storage.button_Toggle_Mode_Obj,-1);
			
			Active          (gp.color_Root  ,true);
			Sprite_Alpha    (ref gp.color_Sprite,bg_Alpha);

			mag.tile.Change_Refresh();
		}
	}

	public void Close()
	{
		mag.main.State__Set(_State.gameplay.active);

		UI_Enable(true);
		
	    mag.tile.Change_Refresh();
	    
	    mag.ui.gameplay.free_Candy._Start();

		ScaleSetX       (gp.storage.button_Toggle_Mode_Obj,1);
		Active          (gp.color_Root  ,false);
	}

	private void UI_Enable(bool Is_Enable = true)
	{
		int state   = 0;
		
		if(mag.character.state.term.Special(mag.player.state))                      {Set(ref state,mag.player.states.special);}
		else                                                                        {Set(ref state,mag.player.states.standard);}

		gp.Enable_Coord             (Is_Enable);
        
		Active                      (gp.storage.button_Hide_Obj     ,Is_Enable);
		Active(gp.storage.button_Weather_Obj, Is_Enable);
		Active      (gp.storage.button_Period_Obj   ,Is_Enable);
		Active      (gp.storage.button_Background_Obj    ,Is_Enable);
		Active(gp.storage.button_Edit_Mode_Obj, Is_Enable);
		Active      (gp.storage.button_Toggle_Obj   ,Is_Enable);

		Active      (gp.storage.button_Root         ,Is_Enable);

	    Active      (gp.button_Zoom_Root            ,Is_Enable);

        Active(mag.ui.gameplay_Control, Is_Enable);


        gp.Menu_Enable              (Is_Enable);
        
        gp.Clock_Enable             (Is_Enable);
        gp.Battery_Enable           (Is_Enable);

        // The tile menu is toggled only when the player is in the standard state; in the special
        // state it is left as it is, whichever way Is_Enable goes.
        if(state==mag.player.states.standard)   gp.Enable_Tile_Menu             (Is_Enable);     
        
        Active                      (gp.button_Network_Obj          ,Is_Enable);

		mag.sound.Tap();
	}
}
