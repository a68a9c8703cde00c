/*
 * Turns M3U playlists from a file, URL or stream into name and URL pairs, and reads account status
 * and expiry from a player API next to the playlist URL. Both network paths go through
 * OpenUrlAsync, which sends the given user agent and throws on a non-success status. Each #EXTINF
 * title is held until the next non-blank, non-comment line, which becomes that title's URL.
 */
using sfvip_player.M3U.Models;
using sfvip_player.M3U.Xtream.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace sfvip_player.M3U
{
    public class M3UFile : IM3UFile
    {
        public async Task<List<M3UEntry>> LoadFromFileAsync(string file, CancellationToken ct)
        {
            using Stream stream = File.OpenRead(file);
            // Awaited here so that the using does not dispose the stream before parsing ends.
            return await LoadFromStreamAsync(stream, ct);
        }

        public async Task<List<M3UEntry>> LoadFromUrlAsync(string url, string userAgent, CancellationToken ct)
        {
            return await LoadFromStreamAsync(await OpenUrlAsync(url, userAgent, ct), ct);
        }

        public async Task<List<M3UEntry>> LoadFromStreamAsync(Stream stream, CancellationToken ct)
        {
            List<M3UEntry> entries = new();
            StreamReader reader = new(stream);
            string name = null, line;
            while ((line = await reader.ReadLineAsync(ct)) != null)
            {
                line = line.Trim();
                if (line.StartsWith("#EXTINF:"))
                {
                    // Takes the text after the first comma that follows the last quote, so quoted
                    // attributes may hold commas: `#EXTINF:0 a="A, B",C, D` gives `C, D`.
                    name = line[(line.IndexOf(',', line.LastIndexOf('"') + 1) + 1)..];
                }
                else if (line.Length > 0 && !line.StartsWith("#"))
                {
                    entries.Add(new M3UEntry(name, line));
                    // Reset so that a URL with no #EXTINF of its own gets a null name instead of
                    // the previous title.
                    name = null;
                }
            }
            return entries;
        }

        public async Task<MagUserInfo> GetUserInfoAsync(string url, string userAgent, CancellationToken ct)
        {
            Uri uri = new(url);
            // The leading slash replaces the whole path but keeps the host and query, so
            // .../get.php?u=U becomes .../player_api.php?u=U.
            Stream stream = await OpenUrlAsync(new Uri(uri, "/player_api.php" + uri.Query).AbsoluteUri, userAgent, ct);
            JsonNode userInfo = JsonNode.Parse(stream)["user_info"];
            return new MagUserInfo((string)userInfo["status"], (string)userInfo["exp_date"]);
        }

        private static async Task<Stream> OpenUrlAsync(string url, string userAgent, CancellationToken ct)
        {
            using HttpClient client = new();
            client.DefaultRequestHeaders.Add("User-Agent", userAgent);
            return await (await client.GetAsync(url, ct)).EnsureSuccessStatusCode().Content.ReadAsStreamAsync(ct);
        }
    }
}
