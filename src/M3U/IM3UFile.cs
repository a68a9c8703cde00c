/*
 * Declares asynchronous loading of M3U entries from a file, URL or stream, and a user-info lookup
 * by URL. Each method takes a cancellation token, and both URL-based calls also take a user agent
 * string.
 */
using sfvip_player.M3U.Models;
using sfvip_player.M3U.Xtream.Entities;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace sfvip_player.M3U
{
    public interface IM3UFile
    {
        Task<List<M3UEntry>> LoadFromFileAsync(string file, CancellationToken ct);
        Task<List<M3UEntry>> LoadFromUrlAsync(string url, string userAgent, CancellationToken ct);
        Task<List<M3UEntry>> LoadFromStreamAsync(Stream stream, CancellationToken ct);
        Task<MagUserInfo> GetUserInfoAsync(string url, string userAgent, CancellationToken ct);

    }
}
