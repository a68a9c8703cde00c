/*
 * Names four portal kinds: Mac, UserPass, Playlist and None, with None last.
 */
namespace sfvip_player.M3U.Models
{
    public enum PortalType
    {
        Mac,
        UserPass,
        Playlist,
        None
    }
}
