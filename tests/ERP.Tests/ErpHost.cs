using API.ERP;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ERP.Tests
{
    /// <summary>
    /// Starts the program as Program.CreateHostBuilder builds it, on a test server and a new
    /// stand-in database folder, and hands out its services from one request scope.
    /// </summary>
    public sealed class ErpHost : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "erp-tests", Guid.NewGuid().ToString("N"));
        public IHost Host { get; }
        readonly IServiceScope _scope;

        public ErpHost(params string[] settings)
        {
            var args = new[] { $"--ConnectionData:ServerName={Folder}", $"--ConnectionData:ErpPhysicalPath={Folder}/files" }.Concat(settings).ToArray();
            Host = Program.CreateHostBuilder(args).ConfigureWebHost(w => w.UseTestServer()).Start();
            _scope = Host.Services.CreateScope();
        }

        public T Get<T>() => _scope.ServiceProvider.GetRequiredService<T>();

        public HttpClient Client() => Host.GetTestClient();

        public void Dispose()
        {
            _scope.Dispose();
            Host.StopAsync().Wait();
            Host.Dispose();
            // Hangfire keeps the disposed host's logger factory in a static; the next host sets its own.
            Hangfire.Logging.LogProvider.SetCurrentLogProvider(null);
        }
    }
}
