/*
 * Declares the delegate signatures the forms use for their events. Five take an int singer
 * identifier first, some followed by a song name or ID; SingerNameChanged_EventHandler takes no
 * arguments.
 */
namespace AkorDefterim
{
    public delegate void NewSongCreated_EventHandler(int SelectedSinger);
    public delegate void NewSingerAdded_EventHandler(int SingerID);
    public delegate void NewSongSaved_EventHandler(int SingerID, string SongName);
    public delegate void SingerNameChanged_EventHandler();
    public delegate void ChangeSongInformations_EventHandler(int SingerID, int SongID);
    public delegate void NewSongAdded_EventHandler(int SingerID, string AddedSongName);
}
