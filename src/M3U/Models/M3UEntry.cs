/*
 * One playlist item: its title, which is null when no #EXTINF came before it, and its URL.
 */
namespace sfvip_player.M3U.Models
{
    public record M3UEntry(string Name, string Url);
}
