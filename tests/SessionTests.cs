/*
 * Tests the session's saving and loading of a per-user file, the checks that end the scrape loop,
 * page counting, and the posting of leads to the server. Sessions come from one helper, and two
 * sessions with the same user id share a file, so one can load what the other saved. The server
 * test points the static ObsalinHttp.ServerUrl at a local HttpListener on a free port. The
 * listener answers each post with a chosen status and body and returns the posted text for
 * assertions.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Obsalin;
using Xunit;

public class SessionTests
{
    private static AppSession NewSession(string userId) =>
        new AppSession("test", "test", new AppSettings()) { UserId = userId };

    [Fact]
    public async Task SavedSessionLoadsWithItsSettingsAndOnlyWithDataItsResults()
    {
        // A fresh id keeps this test's file apart from others; the file is deleted at the end.
        var userId = Guid.NewGuid().ToString("N");
        var session = NewSession(userId);
        session.Cfg.Username = "seller-hunter";
        session.Results.Add(new Lead { Name = "Ann", Phone = "5551234" });

        await session.Save(true);
        var withData = NewSession(userId);
        withData.Load();
        Assert.Equal("seller-hunter", withData.Cfg.Username);
        Assert.Equal("5551234", withData.Results.Single().Phone);

        // Saving again without data leaves the settings in the file but drops the results.
        await session.Save(false);
        var withoutData = NewSession(userId);
        withoutData.Load();
        Assert.Equal("seller-hunter", withoutData.Cfg.Username);
        Assert.Empty(withoutData.Results);
        File.Delete(session.FileName);
    }

    [Fact]
    public void LoopEndsWhenThePageRunsDryTheLimitIsReachedOrTheUserStops()
    {
        var session = NewSession("loop");
        // Trace with a target of 5: a request for four links returns four. Three results make data
        // available but do not complete the session while it is still working. Clearing Working
        // completes it, and two more results reach 5.
        session.TargetLimit = 5;
        session.Reset();

        Assert.Equal(4, session.GetRangeLinks(4));
        Assert.False(session.IsDataAvailable);
        session.Results.AddRange(Enumerable.Range(0, 3).Select(i => new Lead()));
        Assert.True(session.IsDataAvailable);
        Assert.False(session.IsComplete);

        session.Working = false; // the page gave no more links
        Assert.True(session.IsComplete);

        // Once complete, a request for two links still returns two, and the session stays complete
        // at five results.
        Assert.Equal(2, session.GetRangeLinks(2));
        session.Results.AddRange(new[] { new Lead(), new Lead() });
        Assert.True(session.IsComplete);
        Assert.Equal(0, session.GetRangeLinks(0));

        // Stopping the scroll makes a request for three links return zero.
        session.IsStopScroll = true;
        Assert.Equal(0, session.GetRangeLinks(3));
    }

    [Fact]
    public void PagesOfTwelveHoldTheTarget()
    {
        // Leads come twelve to a page, rounded up: 12 fits on one page, while 13 needs a second.
        Assert.Equal(1, FrmAlraNia.CalculateIndex(12));
        Assert.Equal(2, FrmAlraNia.CalculateIndex(13));
    }

    [Fact]
    public async Task SavePostsOnlyNewLeadsWithAPhoneWhenAskedAndKeepsThemNewOnAnError()
    {
        var port = FreePort();
        // The static server address is pointed at this test's listener on the probed free port.
        ObsalinHttp.ServerUrl = $"http://localhost:{port}/";
        var session = NewSession("save");
        session.Cfg.IsSaveOnlyHasPhone = true;
        session.ListIds.Add("7");
        var withPhone = new Lead { Name = "Ann", Phone = "5551234" };
        var noPhone = new Lead { Name = "Bob" };
        // Cid already has Progres 2, the value a successful post gives, so it must not be posted
        // again.
        var saved = new Lead { Name = "Cid", Phone = "5559999", Progres = 2 };
        session.Results.AddRange(new[] { withPhone, noPhone, saved });

        using (var server = new HttpListener())
        {
            server.Prefixes.Add(ObsalinHttp.ServerUrl);
            server.Start();

            // Answer is started before the save, because the save's post waits for this listener
            // to reply. The task yields the posted body.
            var answer = Answer(server, 200, "{\"inserted\":1,\"updated\":0,\"ignored\":0}");
            await session.SaveToMyObsaLin();
            Assert.Contains("\"Ann\"", await answer);
            Assert.DoesNotContain("\"Bob\"", await answer);
            Assert.DoesNotContain("\"Cid\"", await answer);
            // After a 200 reply, the posted lead moves to Progres 2 and the skipped lead stays at
            // 0. JmlInsert takes the inserted count from the reply.
            Assert.Equal(2, withPhone.Progres);
            Assert.Equal(0, noPhone.Progres);
            Assert.Equal(1, session.JmlInsert);
            Assert.True(session.occupied);

            session.Cfg.IsSaveOnlyHasPhone = false;
            // With the phone filter off, Bob is posted, but the 500 reply leaves him at Progres 0.
            answer = Answer(server, 500, "");
            await session.SaveToMyObsaLin();
            Assert.Contains("\"Bob\"", await answer);
            Assert.Equal(0, noPhone.Progres);
        }
    }

    private static async Task<string> Answer(HttpListener server, int status, string body)
    {
        // Takes one request and reads its whole body. Disposing the writer closes the response, so
        // the client gets the status and body.
        var context = await server.GetContextAsync();
        var posted = new StreamReader(context.Request.InputStream).ReadToEnd();
        context.Response.StatusCode = status;
        using (var writer = new StreamWriter(context.Response.OutputStream)) writer.Write(body);
        return posted;
    }

    private static int FreePort()
    {
        // Port 0 lets the system pick an unused loopback port. The probe is then stopped so the
        // HttpListener can take that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }
}
