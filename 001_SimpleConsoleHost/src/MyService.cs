/*
 * Logs a message when the service is started and again when it is stopped; neither method does any
 * other work, so both finish at once.
 */
using GenericHostFramework;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System.Threading;
using System.Threading.Tasks;

namespace SimpleConsoleHost
{
    class MyService : ServiceHost
    {
        private readonly ILogger logger;

        /// <summary>
        /// The application lifetime goes only to the ServiceHost base; this class keeps just the
        /// logger.
        /// </summary>
        public MyService(ILogger<MyService> logger, IApplicationLifetime applicationLifetime) 
            : base(applicationLifetime)
        {
            this.logger = logger;
        }

        public override Task StartAsync(CancellationToken cancellationToken)
        {
            logger.LogInformation("MyService started.");
            // Logging is synchronous, so an already completed task is returned.
            return Task.CompletedTask;
        }


        public override Task StopAsync(CancellationToken cancellationToken)
        {
            logger.LogInformation("MyService stopped.");
            return Task.CompletedTask;
        }
    }
}
