/*
 * Runs a local HttpListener that answers one playlist request and then one API request, and checks
 * the request path, user agent and parsed results.
 */
#:package xunit.v3@3.2.2
#:project ../src/Player.csproj

using sfvip_player.M3U;
using System.Net;
using System.Threading.Tasks;
using Xunit;

public class M3UFileTests
{
    [Fact]
    public async Task LoadsPlaylistAndUserInfo()
    {
        HttpListener listener = new();
        listener.Prefixes.Add("http://127.0.0.1:8765/");
        listener.Start();
        string url = "http://127.0.0.1:8765/get.php?u=U";
        // Started before the client call because the client waits for the reply; the blank line
        // and the #EXTM3U line are skipped, leaving x and y.
        Task<string> playlist = Answer(listener, "#EXTM3U\n#EXTINF:0 a=\"A, B\",C, D\nx\n\n#EXTM3U\ny"u8.ToArray());
        var entries = await new M3UFile().LoadFromUrlAsync(url, "Agent", default);
        Task<string> api = Answer(listener, "{\"user_info\":{\"exp_date\":\"9\"}}"u8.ToArray());
        var info = await new M3UFile().GetUserInfoAsync(url, "Agent", default);
        Assert.Equal("/get.php?u=U Agent", await playlist);
        Assert.Equal("/player_api.php?u=U Agent", await api);
        // The comma inside the quoted attribute is passed over, so the title keeps its own comma.
        Assert.Equal("C, D", entries[0].Name);
        Assert.Equal("y", entries[1].Url);
        Assert.Equal("9", info.ExpDate);
    }

    private static async Task<string> Answer(HttpListener listener, byte[] body)
    {
        HttpListenerContext context = await listener.GetContextAsync();
        context.Response.Close(body, false);
        return context.Request.RawUrl + " " + context.Request.UserAgent;
    }
}
