/*
 * Declares the handler signature for events whose argument is an AccountEventArgs.
 */
namespace sfvip_player.Events
{
    public delegate void AccountEventHandler(object sender, AccountEventArgs e);
}
