/*
 * Takes one net.pipe address, attaches console handlers for the two callback events, opens the
 * channel, pings, sends ImagePyramidUpdated with a fresh id and waits for the completion event
 * before closing. Exit code 2 means a wrong argument count, 1 any exception, and 0 otherwise, even
 * after a timeout.
 */
using System;
using System.Threading;

namespace ImagePyramidServiceClient.Example
{
    /// <summary>
    /// Connects to the service at a net.pipe: address, pings it, asks it to update a new pyramid and
    /// prints the callbacks that come back.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: Example net.pipe://HOST/PATH");
                return 2;
            }

            try
            {
                ImagePyramidServiceProxy proxy = new ImagePyramidServiceProxy(args[0]);
                // A set event stays set, so a completion callback that arrives before the Wait
                // call is still seen.
                ManualResetEventSlim completed = new ManualResetEventSlim();
                proxy.ImagePyramidChanged += (sender, e) =>
                    Console.WriteLine("ImagePyramidChanged: {0}, area {1},{2} {3}x{4}", e.PyramidId, e.ChangedArea.x, e.ChangedArea.y, e.ChangedArea.width, e.ChangedArea.height);
                proxy.ImagePyramidUpdateCompleted += (sender, e) =>
                {
                    Console.WriteLine("ImagePyramidUpdateCompleted: results {0}", e.Results == null ? "missing" : "received");
                    completed.Set();
                };

                proxy.Channel.Open();
                Console.WriteLine("Ping: {0}", proxy.Outbound.Ping());
                // Both handlers are attached above, before this request, so the callbacks it
                // triggers can't be missed.
                proxy.Outbound.ImagePyramidUpdated(Guid.NewGuid());
                if (!completed.Wait(TimeSpan.FromSeconds(5)))
                    Console.WriteLine("No ImagePyramidUpdateCompleted within 5 seconds");
                proxy.Channel.Close();
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
