/*
 * Runs the API in process for the tests, with a database file of its own per factory instance. It
 * hands out clients signed in through the X-User-Id, X-User-Name and X-Permissions headers.
 * CallAsync sends a JSON request, asserts the status and parses the answer, and CrudAsync and
 * AssertFields build the shared create, update, read, page and delete check on top of it.
 * InsertAsync writes entities straight to the database without going through the API.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace QuaviNia.TaldeTia.SportAnalyse;

public class SportAnalyseFactory : WebApplicationFactory<Program>
{
    /// <summary>
    /// A new file name per instance gives each test class, which holds one factory through its
    /// fixture, a database of its own.
    /// </summary>
    private readonly string _database = Path.Combine(Path.GetTempPath(), $"sport-analyse-{Guid.NewGuid()}.db");

    /// <summary>
    /// The trailing slash makes relative urls such as "admin/sports" resolve below this path
    /// instead of replacing its last segment.
    /// </summary>
    public SportAnalyseFactory() => ClientOptions.BaseAddress = new Uri("http://localhost/api/sport-analyse/");

    protected override void ConfigureWebHost(IWebHostBuilder builder) =>
        builder.UseSetting("ConnectionStrings:Default", $"Data Source={_database}");

    public HttpClient SignIn(Guid userId, params string[] permissions)
    {
        var client = CreateClient();
        client.DefaultRequestHeaders.Add("X-User-Id", userId.ToString());
        client.DefaultRequestHeaders.Add("X-User-Name", "tester");
        // With no permissions the header is empty, which the header handler splits into no
        // permission claims.
        client.DefaultRequestHeaders.Add("X-Permissions", string.Join(",", permissions));
        return client;
    }

    // Signs in a back-office user holding every permission of the named admin areas.
    public HttpClient Admin(params string[] areas) => SignIn(Guid.NewGuid(), areas
        .SelectMany(area => new[] { "", ".Create", ".Update", ".Delete" }.Select(action => $"SportAnalyse.Admin.{area}{action}")).ToArray());

    public async Task<TEntity> InsertAsync<TEntity>(TEntity entity) where TEntity : Entity
    {
        // A scope of its own disposes the context after the save.
        using var scope = Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<SportAnalyseDbContext>();
        db.Add(entity);
        await db.SaveChangesAsync();
        return entity;
    }
}

public static class HttpClientExtensions
{
    public static async Task<JsonNode> CallAsync(this HttpClient client, string method, string url, object body = null, HttpStatusCode status = HttpStatusCode.OK)
    {
        var response = await client.SendAsync(new HttpRequestMessage(new HttpMethod(method), url) { Content = body == null ? null : JsonContent.Create(body) });
        var text = await response.Content.ReadAsStringAsync();
        Assert.True(response.StatusCode == status, $"{method} {url}: {(int)response.StatusCode} {text}");
        // Only text starting with { or [ is parsed. Anything else, such as an empty body or plain
        // text, becomes a JSON string value.
        return text.StartsWith('{') || text.StartsWith('[') ? JsonNode.Parse(text) : JsonValue.Create(text);
    }

    // Creates a row, updates it, reads it back, finds it in the page, deletes it and then no longer finds it.
    public static async Task CrudAsync(this HttpClient client, string url, object create, object update, string pageMethod = "GET")
    {
        var id = (await client.CallAsync("POST", url, create))["id"];
        AssertFields(update, await client.CallAsync("PUT", $"{url}/{id}", update));
        AssertFields(update, await client.CallAsync("GET", $"{url}/{id}"));
        var page = await client.CallAsync(pageMethod, $"{url}/page", pageMethod == "POST" ? new { } : null);
        // Ids are compared as strings because JsonNode equality is by reference.
        Assert.Contains(page["items"].AsArray(), item => item["id"].ToString() == id.ToString());
        await client.CallAsync("DELETE", $"{url}/{id}");
        await client.CallAsync("GET", $"{url}/{id}", status: HttpStatusCode.NotFound);
    }

    public static void AssertFields(object expected, JsonNode actual)
    {
        // Serialized with the web defaults, so property names are camelCase. Fields of actual that
        // expected lacks are not checked.
        foreach (var (name, value) in JsonSerializer.SerializeToNode(expected, JsonSerializerOptions.Web).AsObject())
        {
            Assert.True(JsonNode.DeepEquals(value, actual[name]), $"{name}: {value} != {actual[name]}");
        }
    }
}
