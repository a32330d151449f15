/*
 * Entry point that passes the command-line arguments to a ServiceRunner for MyService and awaits
 * the run.
 */
using GenericHostFramework;
using System.Threading.Tasks;

namespace SimpleConsoleHost
{
    class Program
    {
        static async Task Main(string[] args) 
        {
            var serviceRunner = new ServiceRunner<MyService>();
            
            await serviceRunner.RunAsync(args);
        }
    }
}
