using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace GenericHostFramework
{
    /// <summary>
    /// Runs T as the hosted service of a generic host until Ctrl+C or SIGTERM.
    /// </summary>
    public class ServiceRunner<T> where T : class, IHostedService
    {
        public async Task RunAsync(string[] args)
        {
            var hostBuilder = new HostBuilder()
                .ConfigureAppConfiguration(config =>
                {
                    config.AddJsonFile("appsettings.json", optional: true);
                    config.AddEnvironmentVariables();
                    config.AddCommandLine(args);
                })
                .ConfigureServices(services => services.AddHostedService<T>())
                .ConfigureLogging(ConfigureLogging);

            await ConfigureAdditionalFeatures(hostBuilder).RunConsoleAsync();
        }

        /// <summary>
        /// By default reads the "Logging" section and writes to the console.
        /// </summary>
        protected virtual void ConfigureLogging(HostBuilderContext context, ILoggingBuilder logging)
        {
            logging.AddConfiguration(context.Configuration.GetSection("Logging"));
            logging.AddConsole();
        }

        protected virtual IHostBuilder ConfigureAdditionalFeatures(IHostBuilder hostBuilder)
        {
            return hostBuilder;
        }
    }
}
