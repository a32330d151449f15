/*
 * Entry point that builds a SerilogSampleRunner and awaits RunAsync with the command-line
 * arguments.
 */
using GenericHostFramework;
using System.Threading.Tasks;

namespace SerilogSample
{
    class Program
    {
        static async Task Main(string[] args)
        {
            var serviceRunner = new SerilogSampleRunner();
            await serviceRunner.RunAsync(args);
        }
    }
}
