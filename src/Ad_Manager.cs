using UnityEngine;

/// <summary>
/// Stand-in for the relay of the AdMob and Vungle ad networks' callbacks (an ad service, which is
/// not rebuilt here): the last result each network reported, which Ads._Update polls and clears.
/// No ad network runs in this build, so nothing reports and these stay unset unless a test sets
/// them.
/// </summary>
public class Ad_Manager : MyBehaviour
{
	[System.Serializable]
	public class _Admob
	{
		/// <summary>
		/// Set when AdMob reported an event; event_Name names it (Ads._Admob.Event_Name).
		/// </summary>
		public bool callbacked;
		public string event_Name = string.Empty;
	}
	public static _Admob _admob = new _Admob();

	[System.Serializable]
	public class _Vungle
	{
		/// <summary>
		/// Set when a Vungle video was watched to its end.
		/// </summary>
		public bool callbacked;
	}
	public static _Vungle _vungle = new _Vungle();
}
