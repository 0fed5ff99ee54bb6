using System;
using UnityEngine;

/// <summary>
/// The world's picture for its slot, shown by the world menu: taken from the screen on the frame
/// after _Start, written as Common___Title.png in the slot's directory, then the auto-save is
/// copied into the slot.
/// </summary>
public class Data__Snapshot : MyBehaviour
{
    public Manager mag;

    [NonSerialized] public bool is_Active;
    [NonSerialized] public int id;

    public void Init()
    {
        False(ref is_Active);
    }

    public string Path(int Id)
    {
        return mag.data.Directory__New(Id) + str_Symbol_Slash + mag.data._key.file.head.common + mag.data._key.file.name.title + str_Png;
    }

    public void _Start(int Id)
    {
        Set(ref id, Id);
        True(ref is_Active);
    }

    /// <summary>
    /// Called every frame, whatever the main state; it does nothing until _Start.
    /// </summary>
    public void _Update()
    {
        if(is_Active)
        {
            False(ref is_Active);

            Directory_Create(mag.data.Directory__New(id));

            Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            texture.Apply();

            File_Write_PNG(Path(id), texture);

            Destroy(texture);

            mag.data.copy._Start(mag.data._key.id.auto_Save, id, mag.data.copy.__state.save);
        }
    }
}
