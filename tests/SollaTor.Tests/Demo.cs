// Starts the demo application and the gateway stand-in as the README's start command does, and
// walks the pages over HTTP with one cookie jar, so that Session carries from page to page.
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace SollaTor.Tests;

public sealed class Servers : IDisposable
{
    private readonly Process _start;

    public Servers()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "start.sh")))
            root = Path.GetDirectoryName(root);
        _start = Process.Start(new ProcessStartInfo("bash", Path.Combine(root, "start.sh")) { WorkingDirectory = root, RedirectStandardOutput = true });
        _start.OutputDataReceived += (_, _) => { };
        _start.BeginOutputReadLine();
        using var client = new HttpClient();
        for (var i = 0; i < 240; i++)
        {
            try
            {
                if (client.GetAsync(Demo.App + "Demo/Index").Result.IsSuccessStatusCode && client.GetAsync(Demo.Gateway + "ratios").Result.StatusCode == HttpStatusCode.Unauthorized)
                    return;
            }
            catch (AggregateException) { }
            Thread.Sleep(1000);
        }
        throw new TimeoutException("start.sh did not serve the application");
    }

    public void Dispose()
    {
        Process.Start("kill", "-TERM " + _start.Id).WaitForExit();
        _start.WaitForExit(30000);
    }
}

[CollectionDefinition("servers")]
public class ServersCollection : ICollectionFixture<Servers> { }

[Collection("servers")]
public abstract class Demo
{
    public const string App = "http://127.0.0.1:5000/";
    public const string Gateway = "http://127.0.0.1:5001/";
    private readonly HttpClient _client = new(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true }) { Timeout = TimeSpan.FromMinutes(3) };

    protected string Get(string url) => Read(url, _client.GetAsync(Absolute(url)).Result);

    protected string Post(string url, params string[] fields) => Post(url, Pairs(fields));

    protected string Post(string url, IEnumerable<KeyValuePair<string, string>> fields) =>
        Read(url, _client.PostAsync(Absolute(url), new FormUrlEncodedContent(fields)).Result);

    private string Read(string url, HttpResponseMessage response)
    {
        var text = response.Content.ReadAsStringAsync().Result;
        Assert.True(response.IsSuccessStatusCode, $"{url}: {(int)response.StatusCode} {text}");
        LastUrl = response.RequestMessage.RequestUri.ToString();
        return text;
    }

    protected string LastUrl { get; private set; }

    protected static string Row(string name, string value) => $"<tr><th>{name}</th><td>{value}</td></tr>";

    // Fills the page's form (the first, or the one posting to action) with the values it holds and
    // the fields given, then posts it where it points, as a browser would.
    protected string Submit(string page, string action = null, params string[] fields)
    {
        var forms = Regex.Matches(page, "<form[^>]*action=\"([^\"]*)\"[^>]*>(.*?)</form>", RegexOptions.Singleline);
        var form = forms.First(f => action == null || f.Groups[1].Value.Contains(action));
        var values = new Dictionary<string, string>();
        foreach (var input in Regex.Matches(form.Groups[2].Value, "<input[^>]*>").Select(m => m.Value).Where(i => !i.Contains("type=\"checkbox\"")))
            values.TryAdd(Attribute(input, "name"), WebUtility.HtmlDecode(Attribute(input, "value")));
        foreach (var pair in Pairs(fields))
            values[pair.Key] = pair.Value;
        return Post(WebUtility.HtmlDecode(form.Groups[1].Value), values);
    }

    private static string Attribute(string tag, string name) => Regex.Match(tag, $" {name}=\"([^\"]*)\"").Groups[1].Value;

    private static IEnumerable<KeyValuePair<string, string>> Pairs(string[] fields) =>
        Enumerable.Range(0, fields.Length / 2).Select(i => KeyValuePair.Create(fields[2 * i], fields[2 * i + 1]));

    // A relative address is resolved against the page last shown, as a browser does.
    private Uri Absolute(string url) => new(new Uri(LastUrl ?? App), url);
}
