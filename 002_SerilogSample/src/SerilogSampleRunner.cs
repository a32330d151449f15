/*
 * Routes the host's logging through Serilog, with its settings read from application
 * configuration.
 */
using GenericHostFramework;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Serilog;

namespace SerilogSample
{
    class SerilogSampleRunner : ServiceRunner<MyService>
    {
        /// <summary>
        /// Left empty with no base call, so any logging setup in the base method is skipped.
        /// </summary>
        protected override void ConfigureLogging(HostBuilderContext context, ILoggingBuilder logging)
        {
        }

        protected override IHostBuilder ConfigureAdditionalFeatures(IHostBuilder hostBuilder)
        {
            // With writeToProviders false, Serilog does not forward events to other registered
            // logging providers.
            return hostBuilder.UseSerilog((hostBuilderContext, loggerConfig) =>
            {
                loggerConfig.ReadFrom.Configuration(hostBuilderContext.Configuration);
            },
            writeToProviders: false);
        }
    }
}
