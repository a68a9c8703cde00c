/*
 * Downloads the playlist at the first argument's URL, prints each entry, then prints the account
 * expiry.
 */
#:project src/Player.csproj

using sfvip_player.M3U;
using System;

M3UFile file = new();
foreach (var entry in await file.LoadFromUrlAsync(args[0], "example", default))
{
    Console.WriteLine(entry.Name + " " + entry.Url);
}
Console.WriteLine("Expires: " + (await file.GetUserInfoAsync(args[0], "example", default)).ExpDate);
