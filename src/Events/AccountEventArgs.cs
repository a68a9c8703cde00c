/*
 * Event argument type that carries no data of its own.
 */
using System;

namespace sfvip_player.Events
{
    public class AccountEventArgs : EventArgs
    {
    }
}
