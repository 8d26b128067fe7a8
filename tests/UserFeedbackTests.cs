/*
 * Runs the admin app in memory and drives the feedback log and settings pages over HTTP, checking
 * rows and redirects through a second context on the same database. Every test starts from empty
 * tables and inserts its own rows.
 */
using Admin.Web;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Sellerix.UserFeedbacks.DAL.Models;
using Sellerix.UserFeedbacks.DAL.Repository.NpgsqlEF;
using Xunit;

public class UserFeedbackTests : IClassFixture<WebApplicationFactory<Program>>
{
    private const string Log = "/UserFeedback/UserFeedback";
    private readonly HttpClient _client;
    private readonly UserFeedbackContext _context;

    public UserFeedbackTests(WebApplicationFactory<Program> factory)
    {
        // Set before CreateClient builds the host, so configuration maps the double underscore to
        // ConnectionStrings:UserFeedback and Main copies that value into the context's static
        // property.
        Environment.SetEnvironmentVariable("ConnectionStrings__UserFeedback", "Host=localhost;Username=postgres;Password=postgres;Database=userfeedback_test");
        // Redirects are not followed, so tests can read the Location header.
        _client = factory.CreateClient(new() { AllowAutoRedirect = false });
        // Created after the host, so it uses the connection string that Main stored.
        _context = new UserFeedbackContext();
        _context.UserFeedbacks.ExecuteDelete();
        _context.Settings.ExecuteDelete();
    }

    private void Insert(int count, long userId = 1)
    {
        for (var i = 1; i <= count; i++)
            _context.Add(new UserFeedback { Created = i, UserId = userId, Message = $"M{userId}.{i}.", ClientLogStatus = i % 2 });
        _context.SaveChanges();
    }

    private Task<HttpResponseMessage> Post(string url, params (string, string)[] form) =>
        _client.PostAsync(url, new FormUrlEncodedContent(form.ToDictionary(f => f.Item1, f => f.Item2)));

    [Fact]
    public async Task LogListsNewestFirstAndFiltersByStatus()
    {
        Insert(3);
        var page = await _client.GetStringAsync(Log);
        Assert.True(page.IndexOf("M1.3.") < page.IndexOf("M1.2.") && page.IndexOf("M1.2.") < page.IndexOf("M1.1."));
        Assert.Contains("<a href=\"/GameUser/Details/1\">1</a>", page);
        var post = await Post(Log, ("Status", "New"));
        Assert.Equal(Log + "?Status=New", post.Headers.Location.OriginalString);
        page = await _client.GetStringAsync(post.Headers.Location);
        // Only i = 2 has status 0, so the New filter keeps M1.2. and drops M1.1.
        Assert.Contains("M1.2.", page);
        Assert.DoesNotContain("M1.1.", page);
        Assert.Contains("M1.1.", await _client.GetStringAsync(Log + "?Status=all"));
    }

    [Fact]
    public async Task GridSortsSearchesAndPages()
    {
        Insert(25);
        var page = await _client.GetStringAsync(Log + "?sidx=Message&sord=asc");
        Assert.True(page.IndexOf("M1.1.") < page.IndexOf("M1.2."));
        Assert.Contains("sidx=Message&amp;sord=desc", page);
        // The search ignores case, so m1.2 matches M1.2. and M1.20. to M1.25. but not M1.3.
        page = await _client.GetStringAsync(Log + "?searchField=Message&searchString=m1.2");
        Assert.Contains("M1.25.", page);
        Assert.DoesNotContain("M1.3.", page);
        // Newest first, the 25 rows fill page 1 with M1.25. down to M1.6., which leaves M1.5. to
        // M1.1. for page 2.
        page = await _client.GetStringAsync(Log + "?Status=all&page=2");
        Assert.Contains("M1.5.", page);
        Assert.DoesNotContain("M1.6.", page);
        Assert.Contains("?UserId=1&amp;Page=2", page);
        Assert.Contains("?Status=all&amp;page=1", page);
    }

    [Fact]
    public async Task DetailsShowsOnlyThatUsersFeedback()
    {
        Insert(2, 7);
        Insert(1, 8);
        // userId and page come from the query; two rows make one page, so Page=2 is clamped to
        // page 1 and both of user 7's rows show.
        var page = await _client.GetStringAsync(Log + "/Details/1?UserId=7&Page=2");
        Assert.Contains("M7.2.", page);
        Assert.DoesNotContain("M8.1.", page);
    }

    [Fact]
    public async Task DeleteRemovesTheRowAndReturnsToItsPage()
    {
        Insert(2);
        var id = _context.UserFeedbacks.Single(x => x.Message == "M1.1.").Id;
        var delete = await _client.GetAsync($"{Log}/Delete/{id}?Page=2");
        Assert.Equal(Log + "?page=2", delete.Headers.Location.OriginalString);
        Assert.Equal(["M1.2."], _context.UserFeedbacks.Select(x => x.Message));
        // Deleting the same id again removes nothing but redirects the same way.
        Assert.Equal(delete.Headers.Location, (await _client.GetAsync($"{Log}/Delete/{id}?Page=2")).Headers.Location);
    }

    [Fact]
    public async Task SettingsAreSavedAndShown()
    {
        var post = await Post("/UserFeedback/Settings", ("EmailAddress", "ops@example.com"), ("EmailHost", "mail.example.com"), ("EmailPort", "2525"),
            ("EmailEnableSsl", "true"), ("EmailUserName", "ops"), ("EmailPwd", "secret"), ("EmailSubject", "New feedback"), ("EmailBody", "Body text"));
        Assert.Equal("/UserFeedback/Settings", post.Headers.Location.OriginalString);
        var page = await _client.GetStringAsync("/UserFeedback/Settings");
        // The values must appear at rising positions, which checks that the form shows the fields
        // in this order, with SSL rendered as checked.
        var at = new[] { "ops@example.com", "mail.example.com", "2525", "checked", "\"ops\"", "New feedback", "Body text" }.Select(value => page.IndexOf(value)).ToList();
        Assert.DoesNotContain(-1, at);
        Assert.Equal(at.Order(), at);
        Assert.Equal("secret", _context.Settings.Single().EmailPwd);
    }

    [Fact]
    public async Task SettingsRefuseAPortOutOfRange()
    {
        // Port 70000 fails validation, so the form comes back with the error and no row is
        // written.
        var page = await (await Post("/UserFeedback/Settings", ("EmailHost", "mail.example.com"), ("EmailPort", "70000"))).Content.ReadAsStringAsync();
        Assert.Contains("must be between 0 and 65535", page);
        Assert.Empty(_context.Settings);
    }
}
