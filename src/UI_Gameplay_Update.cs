/*
 * Checks once per session, in single mode with the tutorial lock check passing, whether the game
 * was updated or a newer release exists. If the stored version differs from the binary version, it
 * grants the update candy gift and shows a thank-you message. Otherwise, if the update message
 * setting is on, a coroutine downloads the remote version text. While gameplay is active, it
 * compares that text part by part with the binary version and offers a confirm dialog. Yes opens
 * the download page, and No can turn the message off.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_Gameplay_Update : MyBehaviour
{
	public Manager mag;
	
	public class _Check_Version
	{
		public class Filename
		{
			public readonly string        iOS = "Version_iOS.txt",android = "Version_Android.txt";
		}
		public Filename filename    = new Filename();

		public bool   is_Show_Message_Again;
	}
	public _Check_Version _check_Version = new _Check_Version();
	
	public class _Text
	{
		public class Updated
		{
			public string title     = "THANKS FOR UPDATE";
			public string content   = "[Number] CANDIES ARE FOR YOU!";
		}
		public Updated   updated   = new Updated();

		public class New_Version
		{
			public string title     = "UPDATE NOW!";
			public string content   = "ARE YOU SURE TO UPDATE NOW?";
			public string check_Box = "NEVER SHOW THIS MESSAGE AGAIN.";
		}
		public New_Version new_Version   = new New_Version();
	}
	public _Text _text = new _Text();

	public void Check__Update()
	{
		if(!Global.is_Checked_Update && mag.multi.Term_Single_Mode() && mag.tutorial.Term_Lock())
		{		
			if(Global.version!=Global._version.binary)
			{
				Updated();
			}			
			else
			{
				if(Global.setting.update.show_Message)	
				{
					StartCoroutine(Check_Version());
				}
			}
			
			True				(ref Global.is_Checked_Update);
		}
	}
	
	private void Updated()
	{
		PlayerPrefs_Save		(Global._data_Name.version,ref Global.version,Global._version.binary);
		
		// Clamps the gift so the candy total cannot pass int.MaxValue: with a gift of 100 and a
		// total of int.MaxValue-40, only 40 is added.
		if(int.MaxValue-Global.candy.gift.update>=Global.currency.candy)
		{
			mag.ui.currency.Change(Global.candy.gift.update,true);
		}
		else
		{
			int amount = int.MaxValue-Global.currency.candy;

			mag.ui.currency.Change(amount,true);
		}


		string str           = _text.updated.content;
		String_Replace			(ref str,str_Key_Number,Global.candy.gift.update.ToString());

		mag.ui.message.OK(_State._update.updated,_text.updated.title,str,mag.ui.message.common.texts.ok);


		// After an update the update message is switched back on and the rate-it task is reset.
		PlayerPrefs_Save_Bool	(Global._data_Name.setting.update.show_Message,ref Global.setting.update.show_Message,true);
		mag.ui.menu.task.Reset_Rate_It();
	}

	private IEnumerator Check_Version()
	{
		string m_Path		=	_Path.url.server.version+_check_Version.filename.android;
		using(WWW www       =	new WWW(m_Path))
		{
			yield return www;

			if(www.error        ==	null	&& mag.main.Term__State(_State.gameplay.active))
			{
				Check_Version_(www.text);
			}
		}			
	}

	private void Check_Version_(string Version_Remote)
	{
		List<int> 	list_Current	=	new List<int>();
		List<int> 	list_Remote		=	new List<int>();

		Check_Version__String_To_List(ref list_Current,Global._version.binary);
		Check_Version__String_To_List(ref list_Remote ,Version_Remote);

		for(int i=0;i<list_Remote.Count;i++)
		{
			if(list_Current.Count>i)
			{
				if(list_Remote[i]>list_Current[i])          {Update_Confirm();return;}
				else if(list_Remote[i]<list_Current[i])     {return;}
			}
			else                                            {Update_Confirm();return;}
		}
	}
	
	private void Check_Version__String_To_List(ref List<int> List_,string String)
	{
		string[] version    = String_Resolve(String,chr_Dot);

		if(version.Length>0)
		{
			for(int i=0;i<version.Length;i++)
			{
				int version_Number  = 0;

				// Parts that are not integers are skipped, which shifts later parts one place left
				// in the list.
				if(int.TryParse(version[i].Trim(),out version_Number))
				{
					List_.Add(version_Number);
				}
			}
		}
	}
	
	private void Update_Confirm()
	{
		mag.ui.message.Confirm(_State._update.new_Version,_text.new_Version.title,_text.new_Version.content,-1);

		mag.ui.message.Check_Box(				mag.ui.message.common.button._id.no,ref _check_Version.is_Show_Message_Again,false);
		mag.ui.message.Check_Box_Text(			mag.ui.message.common.button._id.no,_text.new_Version.check_Box,-1);
	}

	public void Input__Update_Confirm__Check_Box()
	{
		mag.ui.message.Check_Box_Toggle(mag.ui.message.common.button._id.no,ref _check_Version.is_Show_Message_Again);
		
		mag.sound.Tap				();
	}

	public void Input__Update_Confirm__Yes()
	{
		mag.ui.gameplay.video.Check__Record__Close();
	
        mag.ui.menu.Close();

        mag.sound.Tap				();
		
		Application.OpenURL         (_Path.url.download);
	}

	public void Input__Update_Confirm__No()
	{
		// The check box only turns the message off through the No path; Back clears it first, so
		// backing out never saves it.
		if(_check_Version.is_Show_Message_Again)
		{
			PlayerPrefs_Save_Bool(Global._data_Name.setting.update.show_Message,ref Global.setting.update.show_Message,false);
		}

		mag.ui.menu.Close();

		mag.sound.Tap				();
	}
	public void Input__Update_Confirm__Back()
	{
		False               (ref _check_Version.is_Show_Message_Again);

		Input__Update_Confirm__No();
	}
}
