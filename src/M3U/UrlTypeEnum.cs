/*
 * Names four URL categories: Live, Vod, Series and Clipboard, in that order.
 */
namespace sfvip_player.M3U
{
    public enum UrlTypeEnum
    {
        Live,
        Vod,
        Series,
        Clipboard
    }
}
