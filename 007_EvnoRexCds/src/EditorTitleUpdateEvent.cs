using System;

namespace EvnoRex.Cds
{
    /// <summary>
    /// Used to assign the dictation session title on webserver
    /// </summary>
    /// <param name="title">The display title, must be unique within the current open sessions</param>
    public delegate void EditorTitleUpdateEvent(String title);
}
