using Microsoft.Extensions.Hosting;
using System.Threading;
using System.Threading.Tasks;

namespace GenericHostFramework
{
    /// <summary>
    /// Base of the one hosted service that a ServiceRunner runs.
    /// </summary>
    public abstract class ServiceHost : IHostedService
    {
        protected ServiceHost(IApplicationLifetime applicationLifetime)
        {
        }

        public abstract Task StartAsync(CancellationToken cancellationToken);

        public abstract Task StopAsync(CancellationToken cancellationToken);
    }
}
