using System.Collections;
using System.IO;
using System.IO.Compression;
using UnityEngine;

/// <summary>
/// Shares a saved world on the world cloud: the player picks a slot (the world menu's data page in
/// its cloud upload state), titles the world on the detail page, and uploads it. The upload
/// asks the server for a directory, then sends the world's text files (a batch a frame), its
/// snapshot and the whole world as one zip, and last writes its row in the database. Each step
/// waits on the world cloud's transfer timer; a step that fails or outlasts it ends in the timeout
/// message.
/// </summary>
public class Network__Single__World_Cloud__Share : MyBehaviour
{
    public Manager mag;
    public Network__Single__World_Cloud world_Cloud;

    public _Select _select = new _Select();

    public class _Select
    {
        // Pages are 1-based, as the world menu's data pages are.
        public int page = 1;
        public _Text _text = new _Text();

        public class _Text
        {
            public string title = "SHARE";
            public string bottom_Button = "NEXT";
        }
    }

    public _Detail _detail = new _Detail();

    public class _Detail
    {
        public _Text _text = new _Text();

        public class _Text
        {
            public string title = "SHARE";
            // The title a world gets until the player types one.
            public string content = "[Player_Name]'S WORLD";
            public string bottom_Button = "SHARE";
        }
    }

    public _Upload _upload = new _Upload();

    public class _Upload
    {
        public _Text _text = new _Text();

        public class _Text
        {
            public string progress = "UPLOADING";
            public string shared = "SHARED";
            public Timeout timeout = new Timeout();

            public class Timeout
            {
                public string title = "TIMEOUT";
                public string content = "THE SERVER DID NOT ANSWER. PLEASE TRY AGAIN LATER.";
            }
        }
    }

    // Set by the last step Upload__Post_ sent.
    bool upload_Failed;

    #region Select
    /// <summary>
    /// Is_Back is true when coming back from the detail page, and keeps the page the player was
    /// on; from the world cloud menu the slots start at page 1.
    /// </summary>
    public void Select(bool Is_Back)
    {
        if (!Is_Back)
        {
            Set(ref _select.page, 1);
        }

        mag.ui.menu.world.Data_Active(mag.ui.menu.world.worlds.states.cloud.upload);

        mag.main.State__Set(_State.network.single.world_Cloud.share.select);
        mag.ui.menu.Title(_select._text.title);
        mag.ui.menu.Bottom(mag.ui.menu.world.worlds.bottom_Button.position, _select._text.bottom_Button);
    }

    /// <summary>
    /// Only a slot that holds a whole world (its size, the player's place and a snapshot) can be
    /// shared.
    /// </summary>
    public void Select__Input__Button()
    {
        if (mag.ui.menu.world.Slot__Exist__Check__World_Cloud__Upload(mag.ui.menu.world.worlds.slot.id_Select))
        {
            world_Cloud.Detail__World_Title__Set(string.Empty);
            world_Cloud.Detail__World_Title__Check();

            Detail();
        }
    }
    #endregion
    #region Detail
    void Detail()
    {
        Detail__Open(_State.network.single.world_Cloud.share.detail, _detail._text.title, _detail._text.bottom_Button);

        Detail__Setup();

        mag.sound.Tap();
    }

    /// <summary>
    /// Opens the world cloud's detail page in State, as sharing and downloading both show it.
    /// </summary>
    public void Detail__Open(int State, string Title, string Bottom_Button)
    {
        mag.ui.message.Disable(State, true);

        world_Cloud.Detail__Instantiate();

        mag.ui.menu.Enable(mag.ui.menu._id.world_Cloud.detail);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(Title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom(mag.ui.menu._button.bottom.position_X.side, Bottom_Button);
        mag.ui.menu.Bottom_Button_On();

        Active(mag.ui.menu.item_Page_Root, false);
    }

    /// <summary>
    /// The snapshot is the one the world menu read when the slot was picked, so the zoom (which
    /// shows that texture) and the page show the same picture.
    /// </summary>
    void Detail__Setup()
    {
        Network__Single__World_Cloud__Detail__Prefab cls = world_Cloud.detail_Cls;
        int id = mag.ui.menu.world.worlds.slot.id_Select;

        cls.snapshot__Texture.mainTexture = mag.ui.menu.world.data_Snapshot_Texture2D;

        Active(cls.title__Pen__Obj, true);
        Detail__Refresh__Title();

        int width = 0;
        int height = 0;
        mag.data.Term__World_Size(ref width, ref height, mag.data.File__Path__World_Size(id));
        Label_Text(ref cls.world_Size__Label, String_Combine_Layout_Direction(width.ToString(), " * ", height.ToString()));
        Label_Text(ref cls.user_Name__Label, Global.account.user_Name);
        Active(cls.date__Label__Obj, false);

        Active(cls.button__Rate__Root, false);
    }

    void Detail__Refresh__Title()
    {
        Label_Text(ref world_Cloud.detail_Cls.title__Label, world_Cloud._detail.world_Title);
    }

    public void Detail__Back()
    {
        world_Cloud.Detail__Destory();

        Select(true);
    }

    public void Detail__Input__World_Title()
    {
        mag.sound.Tap();

        // The keyboard opens only on a phone; it keeps the detail state, and the title is read
        // back once the player closes it.
        if (Term_Platform_Mobile())
        {
            mag.ui.Keyboard__Open(_State.network.single.world_Cloud.share.detail, TouchScreenKeyboardType.Default, world_Cloud._detail.world_Title);
            StartCoroutine(Detail__World_Title__Keyboard_());
        }
    }

    IEnumerator Detail__World_Title__Keyboard_()
    {
        while (!mag.ui.keyboard.done)
        {
            yield return null;
        }

        if (mag.ui.Term__Keyboard__Inputted())
        {
            world_Cloud.Detail__World_Title__Set(String_Special_Character_Remove(mag.ui.keyboard.text));

            if (world_Cloud.detail_Cls != null)
            {
                Detail__Refresh__Title();
            }
        }

        mag.main.State__Set__Prev();
    }

    public void Detail__Input__Share()
    {
        mag.ui.message.Progress(_upload._text.progress, false);

        StartCoroutine(Upload_(mag.ui.menu.world.worlds.slot.id_Select));

        mag.sound.Tap();
    }
    #endregion
    #region Upload
    IEnumerator Upload_(int Id)
    {
        string directory = mag.data.Directory__New(Id);

        // Directory: the server names it, and every later step sends that name back.
        WWWForm form = Form__New();
        form.AddField("Post__Self_ID", Global.account.boku_Id);
        WWW post = new WWW(_Path.url.server.world_Cloud.upload.create_directory, form);
        IEnumerator transfer = Transfer_(post, world_Cloud._transfer._time.txt);
        while (transfer.MoveNext()) { yield return transfer.Current; }
        if (!Term__Transfer__Success(post) || post.text.Trim().Length == 0)
        {
            Upload__Timeout();
            yield break;
        }
        Set(ref world_Cloud._transfer.path, post.text.Trim());
        post.Dispose();

        // Text files: per_Frame.upload of them in each request.
        FileInfo[] files = new DirectoryInfo(directory).GetFiles("*" + str_Txt);
        Zero(ref world_Cloud._transfer.progress);
        while (world_Cloud._transfer.progress < files.Length)
        {
            form = new WWWForm();
            int number = 0;
            for (; number < world_Cloud._transfer.per_Frame.upload && world_Cloud._transfer.progress < files.Length; number++)
            {
                form.AddField("Post__Filename__" + number, files[world_Cloud._transfer.progress].Name);
                form.AddField("Post__Text__" + number, File_Read_Text(files[world_Cloud._transfer.progress].FullName));
                world_Cloud._transfer.progress++;
            }
            form.AddField("Post__Number", number);

            transfer = Upload__Post_(_Path.url.server.world_Cloud.upload.txt, form, world_Cloud._transfer._time.txt);
            while (transfer.MoveNext()) { yield return transfer.Current; }
            if (upload_Failed) { yield break; }
        }

        // Snapshot.
        string snapshot = mag.data.snapshot.Path(Id);
        form = new WWWForm();
        form.AddBinaryData("Post__File", File_Read_Bytes(snapshot), Path.GetFileName(snapshot), "image/png");
        transfer = Upload__Post_(_Path.url.server.world_Cloud.upload.screenshot, form, world_Cloud._transfer._time.screenshot);
        while (transfer.MoveNext()) { yield return transfer.Current; }
        if (upload_Failed) { yield break; }

        // Zip: the whole world directory, as a download restores it.
        Set(ref world_Cloud._zip.path, _Path.local.world_Cloud + str_Symbol_Slash + world_Cloud._zip.filename);
        File_Delete(world_Cloud._zip.path);
        ZipFile.CreateFromDirectory(directory, world_Cloud._zip.path);
        form = new WWWForm();
        form.AddBinaryData("Post__File", File_Read_Bytes(world_Cloud._zip.path), world_Cloud._zip.filename, "application/zip");
        File_Delete(world_Cloud._zip.path);
        transfer = Upload__Post_(_Path.url.server.world_Cloud.upload.zip, form, world_Cloud._transfer._time.screenshot);
        while (transfer.MoveNext()) { yield return transfer.Current; }
        if (upload_Failed) { yield break; }

        // Database row.
        int width = 0;
        int height = 0;
        mag.data.Term__World_Size(ref width, ref height, mag.data.File__Path__World_Size(Id));
        form = Form__New();
        form.AddField("Post__Title", world_Cloud._detail.world_Title);
        form.AddField("Post__Self_ID", Global.account.boku_Id);
        form.AddField("Post__Name", Global.account.user_Name);
        form.AddField("Post__Width", width);
        form.AddField("Post__Height", height);
        transfer = Upload__Post_(_Path.url.server.world_Cloud.upload.database, form, world_Cloud._transfer._time.txt);
        while (transfer.MoveNext()) { yield return transfer.Current; }
        if (upload_Failed) { yield break; }

        Upload__Success();
    }

    /// <summary>
    /// Sends one step of the upload, with the directory's path, and waits on it; a step that fails
    /// shows the timeout message and sets upload_Failed, on which Upload_ stops.
    /// </summary>
    IEnumerator Upload__Post_(string Url, WWWForm Form, float Time_)
    {
        Form.AddField("Post__Path", world_Cloud._transfer.path);
        WWW post = new WWW(Url, Form);
        IEnumerator transfer = Transfer_(post, Time_);
        while (transfer.MoveNext()) { yield return transfer.Current; }
        Set(ref upload_Failed, !Term__Transfer__Success(post));
        if (upload_Failed)
        {
            Upload__Timeout();
            yield break;
        }
        post.Dispose();
    }

    void Upload__Success()
    {
        world_Cloud.Detail__Destory();
        world_Cloud.Menu();

        mag.ui.Note(_upload._text.shared, mag.ui._note.times._short);
    }

    void Upload__Timeout()
    {
        mag.ui.message.OK(_State.network.single.world_Cloud.share.upload.timeout, _upload._text.timeout.title, _upload._text.timeout.content, mag.ui.message.common.texts.ok);
    }

    public void Upload__Input__Timeout__OK()
    {
        mag.ui.message.Disable(_State.network.single.world_Cloud.share.detail, true);

        mag.sound.Tap();
    }
    #endregion
    #region Transfer
    /// <summary>
    /// A form that carries the database login, as the account's requests do; the world cloud's
    /// database requests (upload row, search, like) start from it.
    /// </summary>
    public WWWForm Form__New()
    {
        WWWForm form = new WWWForm();
        form.AddField("Post__Login__Url", mag.network._server.login.url);
        form.AddField("Post__Login__Username", mag.network._server.login.username);
        form.AddField("Post__Login__Password", mag.network._server.login.password);
        form.AddField("Post__Database__User", mag.network._server.database.user);
        form.AddField("Post__Table__User", mag.network._server.table.user);
        return form;
    }

    /// <summary>
    /// Waits, a frame at a time, until the request ends or the transfer timer runs out after
    /// Time_ seconds.
    /// </summary>
    public IEnumerator Transfer_(WWW Post, float Time_)
    {
        world_Cloud.Transfer_Timer__Start(Time_);
        while (!Post.isDone && !world_Cloud.Term__Transfer_Timer())
        {
            yield return null;
        }
        world_Cloud.Transfer_Timer__End();
    }

    public bool Term__Transfer__Success(WWW Post)
    {
        if (Post.isDone && string.IsNullOrEmpty(Post.error))
        {
            return true;
        }
        return false;
    }
    #endregion
}
