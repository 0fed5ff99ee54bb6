/*
 * Runs the download side of the world cloud in three steps: a browse page that searches and lists
 * worlds three at a time, a detail page for one entry, and the world menu's data page, where a
 * save slot is picked and the world's zip is unpacked into it. Filters and page number live in
 * _select and build each search request. Search bumps a counter so that only the newest Search_
 * coroutine may fill the page. slot_Id picks the entry that the detail, like and download steps
 * read. Every network step waits through the share class's Transfer_, and a failure goes to the
 * timeout message with the state to return to.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using UnityEngine;

/// <summary>
/// Browses the world cloud and downloads a shared world into a save slot. The browse page shows
/// three worlds a page, found by the standard order (newest first), by date (shared this day,
/// month or year), by keyword or by both, each sorted by likes on request; a world's detail page
/// can like it; the data page (the world menu's in its cloud download state) picks the slot, and
/// the world's zip is unpacked into it. A request that fails or outlasts the world cloud's transfer
/// timer ends in the timeout message.
/// </summary>
public class Network__Single__World_Cloud__Download : MyBehaviour
{
    public Manager mag;
    public Network__Single__World_Cloud world_Cloud;

    public GameObject browse_Prefab;
    /// <summary>
    /// Stays null until Select first creates the browse page, and is destroyed by Select__Back and
    /// by loading a downloaded world.
    /// </summary>
    GameObject browse_Obj;
    [NonSerialized]
    public Network__Single__World_Cloud__Browse__Prefab browse_Cls;

    /// <summary>
    /// The entry (0 to 2) of the page that was zoomed or opened.
    /// </summary>
    [NonSerialized]
    public int slot_Id;

    public _Select _select = new _Select();

    public class _Select
    {
        /// <summary>
        /// Pages start at 1; Select__Input__Page moves it by the direction given, and the filters
        /// and a fresh Select set it back to 1.
        /// </summary>
        public int page = 1;
        /// <summary>
        /// Taken from the count on the first line of each search answer.
        /// </summary>
        public int page_Max = 1;
        /// <summary>
        /// Fixes both how many worlds a request asks for and the length of screenshots, which the
        /// browse prefab's per-entry arrays are indexed by.
        /// </summary>
        public readonly int number = 3;
        public Screenshot[] screenshots;
        public Filter filter = new Filter();
        // Counts the searches, so that an answer to an older search is dropped.
        public int search;

        public class Screenshot
        {
            /// <summary>
            /// An empty path marks an entry with no world; the refresh hides it, and it cannot open
            /// a detail page.
            /// </summary>
            public string path = string.Empty;
            public string title = string.Empty;
            public int rate;
            public string date = string.Empty;
            public int width;
            public int height;
            public string user_Name = string.Empty;
            /// <summary>
            /// Kept only on this object, so a new search, which builds fresh entries, forgets it.
            /// </summary>
            public bool is_Liked;
            /// <summary>
            /// Stays null until that world's snapshot has loaded, and the zoom and the snapshot
            /// image are shown only when it is set.
            /// </summary>
            public Texture2D texture2Ds;
        }

        public class Filter
        {
            public string keyword = string.Empty;
            /// <summary>
            /// The keyboard's text is cut to this many characters after special characters are
            /// removed and it is trimmed.
            /// </summary>
            public readonly int keyword_Length = 30;
            public bool sort_Rate;
            public Date date = new Date();

            public class Date
            {
                // One of _type, or -1 when no date is chosen.
                public int type = -1;
                public _Type _type = new _Type();

                public class _Type
                {
                    public int day;
                    public int month;
                    public int year;
                }
            }
        }

        public _Text _text = new _Text();

        public class _Text
        {
            public string title = "DOWNLOAD";
            public string searching = "SEARCHING";
            public string no_World = "NO WORLD";
            public string keyword = "KEYWORD";
            public string day = "DAY";
            public string month = "MONTH";
            public string year = "YEAR";
            public string sort_Rate = "LIKES";
        }

        public Sprite_Name sprite_Name = new Sprite_Name();

        public class Sprite_Name
        {
            public readonly string on = "UI_Menu_Toggle_On";
            public readonly string off = "UI_Menu_Toggle_Off";
        }
    }

    public _Detail _detail = new _Detail();

    public class _Detail
    {
        public _Text _text = new _Text();

        public class _Text
        {
            public string title = "DOWNLOAD";
            public string bottom_Button = "DOWNLOAD";
        }

        public Sprite_Name sprite_Name = new Sprite_Name();

        public class Sprite_Name
        {
            public readonly string like = "UI_Menu_Network_Cloud_Like";
            public readonly string liked = "UI_Menu_Network_Cloud_Liked";
        }
    }

    public _Data _data = new _Data();

    public class _Data
    {
        public int page = 1;
        public _Text _text = new _Text();

        public class _Text
        {
            public string title = "SELECT SLOT";
            public string progress = "DOWNLOADING";
            public Confirm confirm = new Confirm();
            public Success success = new Success();
            public Timeout timeout = new Timeout();

            public class Confirm
            {
                public string title = "REPLACE?";
                public string content = "REPLACE THE OLD WORLD?";
            }
            public class Success
            {
                public string title = "DOWNLOADED";
                public string content = "LOAD THE WORLD NOW?";
            }
            public class Timeout
            {
                public string title = "TIMEOUT";
                public string content = "THE SERVER DID NOT ANSWER. PLEASE TRY AGAIN LATER.";
            }
        }
    }

    // The state the timeout message goes back to.
    int timeout_State;

    public void Init()
    {
        // Day, month and year get their values from Order with the shared counter n.
        // Date_Type__Name and the toggle sprites compare filter.date.type against these, while -1
        // means no date.
        int n = -1;
        Order(ref n, ref _select.filter.date._type.day);
        Order(ref n, ref _select.filter.date._type.month);
        Order(ref n, ref _select.filter.date._type.year);

        _select.screenshots = new _Select.Screenshot[_select.number];
        for (int i = 0; i < _select.screenshots.Length; i++)
        {
            _select.screenshots[i] = new _Select.Screenshot();
        }
        // slot_Id starts at entry 0 so that the detail and like code always index inside
        // screenshots.
        Zero(ref slot_Id);
    }

    #region Select
    /// <summary>
    /// From the world cloud menu (Is_Back false) the filters are cleared and the first page is
    /// searched; back from a detail, the page found before is shown again.
    /// </summary>
    public void Select(bool Is_Back)
    {
        // Any message that is open is closed and the browse state is set.
        mag.ui.message.Disable(_State.network.single.world_Cloud.download.select, true);

        Browse__Instantiate();
        Active(browse_Obj, true);

        mag.ui.menu.Enable(mag.ui.menu._id.world_Cloud.browse);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_select._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();

        Active(mag.ui.menu.item_Page_Root, false);

        Language_Text__Browse();

        // Going back keeps the entries, textures and likes found before, so no request is sent
        // again.
        if (Is_Back)
        {
            Select__Refresh();
        }
        else
        {
            Set(ref _select.filter.keyword, string.Empty);
            False(ref _select.filter.sort_Rate);
            Set(ref _select.filter.date.type, -1);
            Set(ref _select.page, 1);

            Search();
        }

        mag.sound.Tap();
    }

    void Browse__Instantiate()
    {
        // browse_Cls is fetched and initialised only when Term__Instantiate returns true.
        if (mag.ui.menu.Term__Instantiate(ref browse_Obj, browse_Prefab, "World__Cloud__Browse"))
        {
            browse_Cls = browse_Obj.GetComponent<Network__Single__World_Cloud__Browse__Prefab>();
            browse_Cls.Init();
        }
    }

    void Browse__Destory()
    {
        if (browse_Obj != null)
        {
            // The component is destroyed as well as its GameObject; browse_Obj itself is not
            // cleared here.
            Destroy(browse_Cls);
            Destroy(browse_Obj);
        }
    }

    void Language_Text__Browse()
    {
        Label_Text(ref browse_Cls.button_Day_Label, _select._text.day);
        Label_Text(ref browse_Cls.button_Month_Label, _select._text.month);
        Label_Text(ref browse_Cls.button_Year_Label, _select._text.year);
        Label_Text(ref browse_Cls.button__Sort__Rate__Label, _select._text.sort_Rate);
    }

    public void Select__Back()
    {
        Browse__Destory();

        // The browse page is gone before the world cloud menu opens, so a later Select builds a
        // new one.
        world_Cloud.Menu();
    }

    /// <summary>
    /// The zoomed snapshot closed: the browse page is still up.
    /// </summary>
    public void Select__From__Screenshot__Zoom()
    {
        mag.main.State__Set(_State.network.single.world_Cloud.download.select);
    }

    public void Select__Input__Screenshot__Zoom(int Id)
    {
        // The entry is stored first, because the zoom is opened for the page's current slot_Id.
        Set(ref slot_Id, Id);

        mag.ui.texture._Start(mag.ui.texture.__state.world_Cloud.download.select);
    }

    public void Select__Input__Page(int Page_Direction)
    {
        // This moves the page with no bounds check, and the whole page is searched again.
        _select.page += Page_Direction;

        Search();

        mag.sound.Tap();
    }

    public void Select__Input__Keyword()
    {
        mag.sound.Tap();

        // As the share title: the keyboard keeps the browse state, and the search runs when it
        // closes. Closing it empty clears the keyword.
        if (Term_Platform_Mobile())
        {
            // Off mobile the tap only plays the sound; the keyword cannot be typed.
            mag.ui.Keyboard__Open(_State.network.single.world_Cloud.download.select, TouchScreenKeyboardType.Default, _select.filter.keyword);
            StartCoroutine(Select__Keyword__Keyboard_());
        }
    }

    IEnumerator Select__Keyword__Keyboard_()
    {
        while (!mag.ui.keyboard.done)
        {
            yield return null;
        }

        // If the keyboard closes without input, keyword stays empty, and that clears the filter.
        string keyword = string.Empty;
        if (mag.ui.Term__Keyboard__Inputted())
        {
            Set(ref keyword, String_Special_Character_Remove(mag.ui.keyboard.text).Trim());
            String_Crop_Tail(ref keyword, _select.filter.keyword_Length);
        }
        Set(ref _select.filter.keyword, keyword);

        // The state goes back before the search starts, so the search's messages come up in the
        // browse state.
        mag.main.State__Set__Prev();

        // The player may have left the browse page while the keyboard was open, and Search reaches
        // into browse_Cls.
        if (browse_Obj != null)
        {
            Set(ref _select.page, 1);
            Search();
        }
    }

    /// <summary>
    /// Tapping the chosen date again clears it.
    /// </summary>
    public void Select__Input__Date(int Type)
    {
        // With day set, tapping day sets -1 (no date), and tapping month switches straight to
        // month.
        if (_select.filter.date.type == Type)
        {
            Set(ref _select.filter.date.type, -1);
        }
        else
        {
            Set(ref _select.filter.date.type, Type);
        }
        // A filter change always goes back to page 1, since the old page number may lie past the
        // new result's end.
        Set(ref _select.page, 1);

        Search();

        mag.sound.Tap();
    }

    public void Select__Input__Sort__Rate()
    {
        // Each tap flips likes sorting, and the search runs again from page 1.
        Set(ref _select.filter.sort_Rate, !_select.filter.sort_Rate);
        Set(ref _select.page, 1);

        Search();

        mag.sound.Tap();
    }

    public void Select__Input__To__Detail(int Id)
    {
        // Only an entry that the page holds opens.
        if (_select.screenshots[Id].path.Length > 0)
        {
            // The detail page, the like and the download all read the entry through slot_Id.
            Set(ref slot_Id, Id);

            Detail();
        }
    }

    void Search()
    {
        // Any Search_ still running holds the old number, so it stops at its next check and cannot
        // write over this page.
        _select.search++;

        // Fresh entries, not cleared ones, so a Like_ that still holds an old entry no longer
        // matches the page's entry and leaves the new detail alone.
        for (int i = 0; i < _select.screenshots.Length; i++)
        {
            _select.screenshots[i] = new _Select.Screenshot();
        }
        Select__Refresh();
        // Select__Refresh has just set the message to no world, and this replaces it with
        // searching until the answer comes.
        Active(browse_Cls.message__Label__Obj, true);
        Label_Text(ref browse_Cls.message__Label, _select._text.searching);

        StartCoroutine(Search_(_select.search));
    }

    /// <summary>
    /// The script follows the filters: date and keyword, date, keyword, or neither (standard).
    /// The answer's first line is the number of worlds found; each next line is one world of the
    /// page: path¦title¦likes¦date¦width¦height¦sharer.
    /// </summary>
    IEnumerator Search_(int Search)
    {
        bool is_Date = _select.filter.date.type != -1;
        bool is_Keyword = _select.filter.keyword.Length > 0;
        string url = _Path.url.server.world_Cloud.search.standard;
        // Both filters pick the date-and-keyword script; the standard script is used only when
        // neither filter is set.
        if (is_Date && is_Keyword) { Set(ref url, _Path.url.server.world_Cloud.search.date_Keyword); }
        else if (is_Date) { Set(ref url, _Path.url.server.world_Cloud.search.date); }
        else if (is_Keyword) { Set(ref url, _Path.url.server.world_Cloud.search.keyword); }

        // The search starts from the share class's form, so it carries the database login fields.
        WWWForm form = world_Cloud.share.Form__New();
        form.AddField("Post__Page", _select.page);
        form.AddField("Post__Number", _select.number);
        form.AddField("Post__Sort_Rate", _select.filter.sort_Rate ? 1 : 0);
        form.AddField("Post__Keyword", _select.filter.keyword);
        // With no date chosen this sends an empty string.
        form.AddField("Post__Date_Type", Date_Type__Name(_select.filter.date.type));

        WWW post = new WWW(url, form);
        // A request stops when it finishes or the txt timer runs out, whichever comes first.
        IEnumerator transfer = world_Cloud.share.Transfer_(post, world_Cloud._transfer._time.txt);
        while (transfer.MoveNext()) { yield return transfer.Current; }
        // An answer from an older search is thrown away before it can touch the page or show a
        // timeout.
        if (Search != _select.search) { yield break; }
        if (!world_Cloud.share.Term__Transfer__Success(post))
        {
            // The page is refreshed before the timeout, so it shows no world rather than stay on
            // searching.
            Select__Refresh();
            Timeout(_State.network.single.world_Cloud.download.select);
            yield break;
        }

        // The answer's line breaks are made uniform and it is split on the first character of
        // str_Newline.
        string[] lines = post.text.Replace(str_Newline_Txt, str_Newline).Split(str_Newline[0]);
        post.Dispose();
        int number = 0;
        Term_Int_Parse(ref number, lines[0]);
        // The page count comes from the total number of worlds, with three worlds a page.
        Set(ref _select.page_Max, mag.ui.menu.Page_Max_Set(number, _select.number));
        // With an answer of three lines (a count and two worlds), i runs 0 and 1 and entry 2 stays
        // empty. Fewer than three worlds leaves the last entries hidden.
        for (int i = 0; i < _select.screenshots.Length && i + 1 < lines.Length; i++)
        {
            string[] data = String_Resolve(lines[i + 1]);
            // A line with fewer than seven fields is skipped, and that entry stays empty.
            if (data.Length < 7) { continue; }
            _Select.Screenshot screenshot = _select.screenshots[i];
            Set(ref screenshot.path, data[0]);
            Set(ref screenshot.title, data[1]);
            Term_Int_Parse(ref screenshot.rate, data[2]);
            Set(ref screenshot.date, data[3]);
            Term_Int_Parse(ref screenshot.width, data[4]);
            Term_Int_Parse(ref screenshot.height, data[5]);
            Set(ref screenshot.user_Name, data[6]);
        }
        // Titles and likes show now, before any snapshot has loaded.
        Select__Refresh();

        // The snapshots, one after another; a world without one shows none.
        for (int i = 0; i < _select.screenshots.Length; i++)
        {
            if (_select.screenshots[i].path.Length == 0) { continue; }

            // A snapshot's URL is the cloud root, the world's path and the snapshot file name.
            post = new WWW(_Path.url.server.world_Cloud.root + _select.screenshots[i].path + str_Symbol_Slash + Snapshot__Filename());
            transfer = world_Cloud.share.Transfer_(post, world_Cloud._transfer._time.screenshot);
            while (transfer.MoveNext()) { yield return transfer.Current; }
            if (Search != _select.search) { yield break; }
            // If the request has not finished, the timer ran out, and the whole search ends in a
            // timeout.
            if (!post.isDone)
            {
                Timeout(_State.network.single.world_Cloud.download.select);
                yield break;
            }
            // A request that finished with an error only leaves that entry without a picture; the
            // next snapshot is still fetched.
            if (world_Cloud.share.Term__Transfer__Success(post))
            {
                // LoadImage resizes the 1×1 texture to the PNG's size, and the texture is kept
                // only if decoding succeeds.
                Texture2D texture = new Texture2D(1, 1, TextureFormat.RGB24, false);
                if (texture.LoadImage(post.bytes))
                {
                    _select.screenshots[i].texture2Ds = texture;
                }
            }
            post.Dispose();
            // Refreshing after each snapshot makes each picture appear as soon as it arrives.
            Select__Refresh();
        }
    }

    string Date_Type__Name(int Type)
    {
        if (Type == _select.filter.date._type.day) { return "day"; }
        if (Type == _select.filter.date._type.month) { return "month"; }
        if (Type == _select.filter.date._type.year) { return "year"; }
        // Any other value, including -1 for no date, gives an empty type.
        return string.Empty;
    }

    string Snapshot__Filename()
    {
        // The snapshot file name is built from mag.data's file key parts and the png extension.
        return mag.data._key.file.head.common + mag.data._key.file.name.title + str_Png;
    }

    void Select__Refresh()
    {
        bool is_Any = false;
        for (int i = 0; i < _select.screenshots.Length; i++)
        {
            _Select.Screenshot screenshot = _select.screenshots[i];
            // An entry counts as a world only by its path; title and likes are still written to
            // hidden rows.
            bool is_World = screenshot.path.Length > 0;
            if (is_World) { True(ref is_Any); }

            Active(browse_Cls.world__Roots[i], is_World);
            Label_Text(ref browse_Cls.title__Labels[i], screenshot.title);
            Label_Text(ref browse_Cls.rate__Labels[i], screenshot.rate.ToString());

            bool is_Texture = screenshot.texture2Ds != null;
            Active(browse_Cls.snapshot__Texture__Objs[i], is_Texture);
            Active(browse_Cls.snapshot__Zoom__Roots[i], is_Texture);
            if (is_Texture)
            {
                browse_Cls.snapshot__Textures[i].mainTexture = screenshot.texture2Ds;
            }
        }

        // The message is set to no world on each refresh; Search overwrites it with searching
        // right after its own refresh.
        Active(browse_Cls.message__Label__Obj, !is_Any);
        Label_Text(ref browse_Cls.message__Label, _select._text.no_World);

        if (_select.filter.keyword.Length > 0)
        {
            Label_Text(ref browse_Cls.keyword__Label, _select.filter.keyword);
        }
        else
        {
            Label_Text(ref browse_Cls.keyword__Label, _select._text.keyword);
        }

        // Only the date matching filter.date.type shows as on, and with -1 all three show off.
        Sprite_Refresh(ref browse_Cls.button_Day_Sprite, _select.filter.date.type == _select.filter.date._type.day ? _select.sprite_Name.on : _select.sprite_Name.off);
        Sprite_Refresh(ref browse_Cls.button_Month_Sprite, _select.filter.date.type == _select.filter.date._type.month ? _select.sprite_Name.on : _select.sprite_Name.off);
        Sprite_Refresh(ref browse_Cls.button_Year_Sprite, _select.filter.date.type == _select.filter.date._type.year ? _select.sprite_Name.on : _select.sprite_Name.off);
        Sprite_Refresh(ref browse_Cls.button__Sort__Rate__Sprite, _select.filter.sort_Rate ? _select.sprite_Name.on : _select.sprite_Name.off);

        // Page_Check gets the page buttons along with the current and last page numbers.
        mag.ui.menu.Page_Check(_select.page, _select.page_Max, browse_Cls.button__Page__Roots);
    }
    #endregion
    #region Detail
    /// <summary>
    /// Opened from the browse page, and again when the data page goes back.
    /// </summary>
    public void Detail()
    {
        // The browse page is hidden, not destroyed, so Detail__Back can show it again with its
        // entries and textures.
        Active(browse_Obj, false);
        world_Cloud.share.Detail__Open(_State.network.single.world_Cloud.download.detail, _detail._text.title, _detail._text.bottom_Button);

        Detail__Setup();

        mag.sound.Tap();
    }

    void Detail__Setup()
    {
        Network__Single__World_Cloud__Detail__Prefab cls = world_Cloud.detail_Cls;
        _Select.Screenshot screenshot = _select.screenshots[slot_Id];

        // A world whose snapshot did not load shows neither image nor zoom.
        Active(cls.snapshot__Texture__Obj, screenshot.texture2Ds != null);
        Active(cls.snapshot__Zoom__Root, screenshot.texture2Ds != null);
        cls.snapshot__Texture.mainTexture = screenshot.texture2Ds;

        // The title pen is hidden because a downloaded world's title cannot be edited; the date
        // and the like button are shown, unlike in sharing.
        Active(cls.title__Pen__Obj, false);
        Label_Text(ref cls.title__Label, screenshot.title);
        // The size is written as width * height, in the order set by the layout direction.
        Label_Text(ref cls.world_Size__Label, String_Combine_Layout_Direction(screenshot.width.ToString(), " * ", screenshot.height.ToString()));
        Active(cls.date__Label__Obj, true);
        Label_Text(ref cls.date__Label, screenshot.date);
        Label_Text(ref cls.user_Name__Label, screenshot.user_Name);

        Active(cls.button__Rate__Root, true);
        Detail__Refresh__Rate();
    }

    void Detail__Refresh__Rate()
    {
        _Select.Screenshot screenshot = _select.screenshots[slot_Id];

        Label_Text(ref world_Cloud.detail_Cls.rate__Label, screenshot.rate.ToString());
        Sprite_Refresh(ref world_Cloud.detail_Cls.button__Rate__Sprite, screenshot.is_Liked ? _detail.sprite_Name.liked : _detail.sprite_Name.like);
    }

    public void Detail__Back()
    {
        // The detail page is destroyed, and Select(true) brings back the hidden browse page
        // without a new search.
        world_Cloud.Detail__Destory();

        Select(true);
    }

    /// <summary>
    /// A world is liked once a visit of the browse page; the server answers with its new count.
    /// </summary>
    public void Input__Detail__Like()
    {
        if (!_select.screenshots[slot_Id].is_Liked)
        {
            // The flag is set before the request, so taps while it runs send nothing more; a
            // failed request clears it again.
            True(ref _select.screenshots[slot_Id].is_Liked);
            StartCoroutine(Like_(_select.screenshots[slot_Id]));
        }

        mag.sound.Tap();
    }

    IEnumerator Like_(_Select.Screenshot Screenshot)
    {
        WWWForm form = world_Cloud.share.Form__New();
        form.AddField("Post__Path", Screenshot.path);
        WWW post = new WWW(_Path.url.server.world_Cloud.download.rate, form);
        IEnumerator transfer = world_Cloud.share.Transfer_(post, world_Cloud._transfer._time.txt);
        while (transfer.MoveNext()) { yield return transfer.Current; }
        if (!world_Cloud.share.Term__Transfer__Success(post))
        {
            False(ref Screenshot.is_Liked);
            Timeout(_State.network.single.world_Cloud.download.detail);
            yield break;
        }
        // The count is read from the trimmed answer before the detail page is updated.
        Term_Int_Parse(ref Screenshot.rate, post.text.Trim());
        post.Dispose();

        // The count is always stored on the entry, but the page is redrawn only if the detail page
        // is still open and the same entry is still the one shown, checked by reference.
        if (world_Cloud.detail_Cls != null && _select.screenshots[slot_Id] == Screenshot)
        {
            Detail__Refresh__Rate();
        }
    }

    public void Input__Detail__To__Data()
    {
        // The detail page is destroyed before the data page opens; the browse page stays hidden
        // with its entries kept.
        world_Cloud.Detail__Destory();

        Data();
    }
    #endregion
    #region Data
    void Data()
    {
        // In the cloud download state the world menu's data page picks the slot to fill.
        mag.ui.menu.world.Data_Active(mag.ui.menu.world.worlds.states.cloud.download);

        mag.main.State__Set(_State.network.single.world_Cloud.download.data);
        mag.ui.menu.Title(_data._text.title);
    }

    /// <summary>
    /// An empty slot takes the world at once; a slot holding a world asks first.
    /// </summary>
    public void Data__Input__Button(ref bool Is_Effect)
    {
        // Nothing happens unless id_Select is above 0.
        if (mag.ui.menu.world.worlds.slot.id_Select > 0)
        {
            if (mag.ui.menu.world.Slot__Exist__Check(mag.ui.menu.world.worlds.slot.id_Select))
            {
                mag.ui.message.Confirm(_State.network.single.world_Cloud.download.data_Confirm, _data._text.confirm.title, _data._text.confirm.content);

                mag.sound.Tap();
            }
            else
            {
                // Is_Effect is cleared only here, where the download starts at once; the confirm
                // path leaves it and plays the tap itself.
                False(ref Is_Effect);

                Download__Start();
            }
        }
    }

    public void Data__Confirm__Yes()
    {
        Download__Start();

        mag.sound.Tap();
    }

    public void Data__Confirm__No()
    {
        mag.ui.message.Disable(_State.network.single.world_Cloud.download.data, true);

        mag.sound.Tap();
    }

    void Download__Start()
    {
        mag.ui.message.Progress(_data._text.progress, false);

        // The world's path and the slot are read once, at the start, so later changes to the
        // selection do not touch this download.
        StartCoroutine(Download_(_select.screenshots[slot_Id].path, mag.ui.menu.world.worlds.slot.id_Select));
    }

    /// <summary>
    /// The world's zip replaces whatever the slot held.
    /// </summary>
    IEnumerator Download_(string Path_, int Id)
    {
        Set(ref world_Cloud._transfer.path, Path_);

        WWW post = new WWW(_Path.url.server.world_Cloud.root + Path_ + str_Symbol_Slash + world_Cloud._zip.filename);
        // The zip download uses the same timer as snapshots, not the shorter txt timer.
        IEnumerator transfer = world_Cloud.share.Transfer_(post, world_Cloud._transfer._time.screenshot);
        while (transfer.MoveNext()) { yield return transfer.Current; }
        if (!world_Cloud.share.Term__Transfer__Success(post))
        {
            Timeout(_State.network.single.world_Cloud.download.data);
            yield break;
        }

        Set(ref world_Cloud._zip.path, _Path.local.world_Cloud + str_Symbol_Slash + world_Cloud._zip.filename);
        // The zip is written to the local world cloud directory so that ZipFile can read it from
        // disk.
        File_Write_Bytes(world_Cloud._zip.path, post.bytes);
        post.Dispose();

        string directory = mag.data.Directory__New(Id);
        // The slot's directory is deleted and made again, so nothing from the old world remains
        // and ExtractToDirectory, which throws on an existing file, finds it empty.
        Directory_Delete(directory);
        Directory_Create(directory);
        ZipFile.ExtractToDirectory(world_Cloud._zip.path, directory);
        // The local zip is deleted once unpacked; only the slot's directory keeps the world.
        File_Delete(world_Cloud._zip.path);

        // The slot list is redrawn before the success message, so it shows the new world.
        mag.ui.menu.world.Data_Slot_Refresh();

        mag.ui.message.Confirm(_State.network.single.world_Cloud.download.data_Success, _data._text.success.title, _data._text.success.content);
    }

    void Timeout(int State)
    {
        // The state is kept so that the OK button returns to the page the request came from:
        // browse, detail or data.
        Set(ref timeout_State, State);

        mag.ui.message.OK(_State.network.single.world_Cloud.download.timeout, _data._text.timeout.title, _data._text.timeout.content, mag.ui.message.common.texts.ok);
    }

    public void Download__Input__Timeout__OK()
    {
        // Closes the message and goes back to the state stored by Timeout.
        mag.ui.message.Disable(timeout_State, true);

        mag.sound.Tap();
    }

    /// <summary>
    /// Loads the downloaded world as the world menu loads a slot: the slot stays chosen.
    /// </summary>
    public void Download__Success__Confirm__Yes()
    {
        // The browse page is destroyed here because loading the world leaves the world cloud pages
        // and never comes back through Detail__Back.
        Browse__Destory();

        mag.ui.menu.world.Input_Load_Confirm_Yes();
    }

    public void Download__Success__Confirm__No()
    {
        // Declining closes the message and stays on the data page, where the slot now holds the
        // downloaded world.
        mag.ui.message.Disable(_State.network.single.world_Cloud.download.data, true);

        mag.sound.Tap();
    }
    #endregion
}
