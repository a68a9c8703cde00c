/*
 * Account status and expiry text, as read from the player API's user_info object.
 */
namespace sfvip_player.M3U.Xtream.Entities
{
    public record MagUserInfo(string Status, string ExpDate);
}
