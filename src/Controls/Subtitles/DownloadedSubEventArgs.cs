/*
 * Defines an event argument that carries no data, and its matching handler delegate.
 */
using System;

namespace sfvip_player.Controls.Subtitles
{
    public class DownloadedSubEventArgs : EventArgs
    {
    }

    public delegate void DownloadedSubEventHandler(object sender, DownloadedSubEventArgs e);
}
