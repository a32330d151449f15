/*
 * Logs one information message when the service starts and another when it stops; both methods
 * complete synchronously and do nothing else.
 */
using GenericHostFramework;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System.Threading;
using System.Threading.Tasks;

namespace SerilogSample
{
    class MyService : ServiceHost
    {
        private readonly ILogger logger;

        /// <summary>
        /// The typed logger tags entries with the MyService category, and the lifetime is passed on
        /// to the base constructor.
        /// </summary>
        public MyService(ILogger<MyService> logger, IApplicationLifetime applicationLifetime)
            : base(applicationLifetime)
        {
            this.logger = logger;
        }

        public override Task StartAsync(CancellationToken cancellationToken)
        {
            logger.LogInformation("MyService started.");
            return Task.CompletedTask;
        }

        public override Task StopAsync(CancellationToken cancellationToken)
        {
            logger.LogInformation("MyService stopped.");
            return Task.CompletedTask;
        }
    }
}
