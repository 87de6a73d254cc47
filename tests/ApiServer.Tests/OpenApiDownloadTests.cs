/*
 * Runs the API server as its own process in OpenAPI download mode and checks the exit code it ends
 * with and the document it writes. SetUp gives each test a new temporary directory and TearDown
 * deletes it recursively, so a file left by one run cannot satisfy another test's assertion. Exit
 * code 0 goes with a written "@2-onprem/openapi.json", and 50 is expected when the server cannot
 * reach its own address.
 */
using NUnit.Framework;

namespace ApiServer.Tests;

/// <summary>
/// The OpenAPI download mode of 014, started by the API server's --OpenApiOutput setting.
/// </summary>
[TestFixture]
public class OpenApiDownloadTests
{
    /// <summary>
    /// Output directory of the current test, replaced in every SetUp.
    /// </summary>
    private string _output;

    [SetUp]
    public void CreateOutput() => _output = Directory.CreateTempSubdirectory("openapi").FullName;

    [TearDown]
    public void DeleteOutput() => Directory.Delete(_output, true);

    [Test]
    public void GivenVersion_IsWrittenAndTheServerEndsWith0()
    {
        using var server = ApiServerProcess.Start("--OpenApiOutput", _output, "--OpenApiVersion", "2");

        // The one-minute limit keeps a hanging server from blocking the run, and server.Output is
        // the failure message, so the process log shows when the exit code is wrong.
        Assert.That(server.WaitForExit(TimeSpan.FromMinutes(1)), Is.EqualTo(0), server.Output);
        Assert.That(File.ReadAllText(Path.Combine(_output, "@2-onprem", "openapi.json")), Does.Contain("/v2/wms/shipments/ship-order"));
    }

    [Test]
    public void DownloadCannotConnect_ServerEndsWith50()
    {
        // On a Unix socket the server's own address has no reachable host, so the download throws.
        using var server = ApiServerProcess.Start("--OpenApiOutput", _output, "--OpenApiVersion", "2",
            "--urls", "http://unix:" + Path.Combine(_output, "api.sock"));

        Assert.That(server.WaitForExit(TimeSpan.FromMinutes(1)), Is.EqualTo(50), server.Output);
    }

    [Test]
    public void NoVersionGiven_FindsVersion2ByItself()
    {
        using var server = ApiServerProcess.Start("--OpenApiOutput", _output);

        Assert.That(server.WaitForExit(TimeSpan.FromMinutes(1)), Is.EqualTo(0), server.Output);
        // Without a version argument the document must still hold concrete version-2 paths, with
        // no "{version}" placeholder left in it.
        Assert.That(File.ReadAllText(Path.Combine(_output, "@2-onprem", "openapi.json")),
            Does.Contain("\"/v2/wms/packaging-materials\"").And.Not.Contain("{version}"));
    }
}
