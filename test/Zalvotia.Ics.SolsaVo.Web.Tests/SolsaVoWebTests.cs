/*
 * Integration tests that start the whole app through WebApplicationFactory against a fresh SQLite
 * file, fill forms through the modals with antiforgery tokens, and read results back from the JSON
 * list endpoints. One test may start several hosts, and all of them share this instance's database
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace Zalvotia.Ics.SolsaVo.Web.Tests;

/// <summary>
/// Runs the web application on a temporary SQLite file and uses it as the pages and their script do.
/// </summary>
public class SolsaVoWebTests : IDisposable
{
    private const string Records = "/SolsaVo/Records";
    /// <summary>
    /// xUnit makes a new instance per test, so each test gets its own file.
    /// </summary>
    private readonly string _database = Path.Combine(Path.GetTempPath(), $"solsa-vo-{Guid.NewGuid()}.db");
    /// <summary>
    /// Kept so Dispose can stop every host before the file is deleted.
    /// </summary>
    private readonly List<WebApplicationFactory<Program>> _factories = new();

    /// <summary>
    /// Starts the app; <paramref name="granted"/>, when given, replaces the permissions in appsettings.json.
    /// </summary>
    private HttpClient Start(params string[] granted)
    {
        // No arguments adds no permission keys, leaving appsettings.json in effect; any arguments
        // fill indexes 0 to 2, padding with "", so Start("SolsaVo.DgzOrderInfo") sets 0 to that
        // name and blanks 1 and 2. Configuration added here comes after appsettings.json, so these
        // keys win.
        var settings = Enumerable.Range(0, granted.Length == 0 ? 0 : 3)
            .ToDictionary(i => $"Permissions:Granted:{i}", i => granted.ElementAtOrDefault(i) ?? "");
        settings["ConnectionStrings:Default"] = $"Data Source={_database}";
        var factory = new WebApplicationFactory<Program>().WithWebHostBuilder(builder =>
            builder.ConfigureAppConfiguration((_, config) => config.AddInMemoryCollection(settings)));
        _factories.Add(factory);
        // The client keeps cookies between requests, which the antiforgery check in PostAsync
        // needs.
        return factory.CreateClient();
    }

    /// <summary>
    /// GETs a modal for its antiforgery token and cookie, then posts the form to the same URL.
    /// </summary>
    private static async Task<HttpStatusCode> PostAsync(HttpClient client, string url, params string[] fields)
    {
        // The GET must come first: it sets the antiforgery cookie and yields the hidden token that
        // the post must echo.
        var token = Regex.Match(await client.GetStringAsync(url), "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"");
        // Each field is "name=value", split at '=' into a form pair; the token goes in as one more
        // field.
        var form = fields.Append("__RequestVerificationToken=" + token.Groups[1].Value).Select(f => f.Split('='))
            .Select(f => KeyValuePair.Create(f[0], f[1]));
        return (await client.PostAsync(url, new FormUrlEncodedContent(form))).StatusCode;
    }

    /// <summary>
    /// Reads a JSON array and returns one property per row as text; property names are camelCase,
    /// as in orderID, and a number 2 becomes "2".
    /// </summary>
    private static async Task<string[]> ListAsync(HttpClient client, string url, string field) =>
        (await client.GetFromJsonAsync<JsonElement[]>(url)).Select(r => r.GetProperty(field).ToString()).ToArray();

    [Fact]
    public async Task Menu_shows_only_granted_entries_and_no_empty_group()
    {
        // Only the text before the first </nav> is the menu, so page content cannot satisfy the
        // checks.
        async Task<string> Menu(HttpClient client) => (await client.GetStringAsync($"{Records}/DgzOrderInfo")).Split("</nav>")[0];

        Assert.Contains($"<a href=\"{Records}/DgzPilePipe\">Pile pipes</a>", await Menu(Start()));
        var menu = await Menu(Start("SolsaVo.DgzOrderInfo"));
        Assert.Contains($"<a href=\"{Records}/DgzOrderInfo\">Orders</a>", menu);
        Assert.DoesNotContain("Pile pipes", menu);
        // With all three entries blank nothing is granted, so the menu must not show even an empty
        // SolsaVo group.
        Assert.DoesNotContain("SolsaVo", await Menu(Start("")));
    }

    [Fact]
    public async Task Orders_are_created_filtered_and_edited_by_key()
    {
        var client = Start();
        var create = $"{Records}/DgzOrderInfo/CreateModal";
        Assert.Contains("Order no</label>", await client.GetStringAsync(create));
        Assert.Equal(HttpStatusCode.NoContent, await PostAsync(client, create, "ViewModel.OrderID=1", "ViewModel.OrderNo=A-100"));
        Assert.Equal(HttpStatusCode.NoContent, await PostAsync(client, create, "ViewModel.OrderID=2", "ViewModel.OrderNo=B-200"));
        // "B" matches only B-200, by substring.
        Assert.Equal(new[] { "2" }, await ListAsync(client, "/api/app/dgz-order-info?orderNo=B", "orderID"));

        var edit = $"{Records}/DgzOrderInfo/EditModal?OrderID=2";
        Assert.Contains("value=\"B-200\"", await client.GetStringAsync(edit));
        // ViewModel.OrderID=9 tries to change the key; the update mapping ignores it, so the next
        // list still shows 1 and 2.
        Assert.Equal(HttpStatusCode.NoContent, await PostAsync(client, edit, "Id.OrderID=2", "ViewModel.OrderID=9", "ViewModel.OrderNo=B-201"));
        Assert.Equal(new[] { "1", "2" }, await ListAsync(client, "/api/app/dgz-order-info?orderNo=", "orderID"));
        Assert.Equal(new[] { "B-201" }, await ListAsync(client, "/api/app/dgz-order-info?orderNo=B", "orderNo"));

        // A missing key throws KeyNotFoundException in the service, which must not end in a
        // success status.
        Assert.False((await client.GetAsync($"{Records}/DgzOrderInfo/EditModal?OrderID=404")).IsSuccessStatusCode);
    }

    [Fact]
    public async Task Line_items_are_listed_per_order_and_edited_by_composite_key()
    {
        var client = Start();
        Assert.Contains("Pile length</label>", await client.GetStringAsync($"{Records}/DgzOrderDetail?OrderId=1"));
        // DetailID 1 appears under orders 1 and 2, which the composite key allows.
        foreach (var (detail, order, length) in new[] { (1, 1, "12m"), (2, 1, "15m"), (1, 2, "12m") })
        {
            Assert.Equal(HttpStatusCode.NoContent, await PostAsync(client, $"{Records}/DgzOrderDetail/CreateModal",
                $"ViewModel.DetailID={detail}", $"ViewModel.OrderID={order}", $"ViewModel.PileLength={length}"));
        }
        const string list = "/api/app/dgz-order-detail?orderId=";
        Assert.Equal(new[] { "1", "2" }, await ListAsync(client, list + "1&pileLength=", "detailID"));
        Assert.Equal(new[] { "2" }, await ListAsync(client, list + "1&pileLength=15", "detailID"));

        var edit = $"{Records}/DgzOrderDetail/EditModal?DetailID=1&OrderID=2";
        // Only the (1, 2) row changes; order 1's row with DetailID 1 keeps 12m, showing that both
        // key parts select the row.
        Assert.Equal(HttpStatusCode.NoContent, await PostAsync(client, edit, "Id.DetailID=1", "Id.OrderID=2", "ViewModel.PileLength=20m"));
        Assert.Equal(new[] { "12m", "15m" }, await ListAsync(client, list + "1&pileLength=", "pileLength"));
        Assert.Equal(new[] { "20m" }, await ListAsync(client, list + "2&pileLength=", "pileLength"));
    }

    [Fact]
    public async Task Pile_pipes_are_created_listed_and_edited()
    {
        var client = Start();
        var create = $"{Records}/DgzPilePipe/CreateModal";
        Assert.Equal(HttpStatusCode.NoContent, await PostAsync(client, create, "ViewModel.PilePipeID=7", "ViewModel.PipeNo=P-7"));
        // Id binds from the query on GET because it supports GET binding; on post it comes from
        // the hidden field.
        var edit = $"{Records}/DgzPilePipe/EditModal?Id=7";
        Assert.Contains("value=\"P-7\"", await client.GetStringAsync(edit));
        Assert.Equal(HttpStatusCode.NoContent, await PostAsync(client, edit, "Id=7", "ViewModel.PipeNo=P-7b"));
        Assert.Equal(new[] { "P-7b" }, await ListAsync(client, "/api/app/dgz-pile-pipe", "pipeNo"));
    }

    public void Dispose()
    {
        // Hosts go first so that they stop using the database before the file is removed.
        _factories.ForEach(f => f.Dispose());
        File.Delete(_database);
    }
}
