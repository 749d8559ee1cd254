/*
 * xUnit builds one instance per test, so each test gets its own host on its own port, and Dispose
 * tears both down. The generated client does all the sending, and the proxy only receives the
 * callbacks. The tests therefore check the proxy's events rather than its own channel.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using Rendario.PyramidService.ServiceClient;
using Rendario.PyramidService.Stubs;
using Rendario.PyramidService.Types;
using Xunit;

namespace ImagePyramidServiceClient.Tests
{
    /// <summary>
    /// Runs each request and callback against the stand-in service over net.tcp on loopback, since
    /// Mono's named pipes have no duplex channels. The proxy receives the callbacks through a
    /// CallbackSink given to the generated client, as the proxy's own constructor joins them.
    /// </summary>
    public class LoopbackServiceTests : IDisposable
    {
        /// <summary>
        /// Every log line is the incoming Action header, which is this prefix followed by the
        /// operation name.
        /// </summary>
        private const string Actions = "http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/";
        /// <summary>
        /// Used both as the client's send timeout and as the limit for waiting on events.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        private readonly ServiceHost host;
        /// <summary>
        /// This class never opens the proxy's channel; a pipe address is given because the
        /// constructor rejects others, as ProxyConstructionTests checks.
        /// </summary>
        private readonly ImagePyramidServiceProxy proxy = new ImagePyramidServiceProxy("net.pipe://localhost/pyramid");
        private readonly Rendario.PyramidService.ServiceClient.ImagePyramidServiceClient client;

        public LoopbackServiceTests()
        {
            // Port 0 lets the system pick a free port, and the listener is stopped right away so
            // the host can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string address = "net.tcp://127.0.0.1:" + port + "/pyramid";

            // The service is PerSession, so all calls over this one client reach the same
            // instance, and the log settings it stores carry over from call to call.
            host = new ServiceHost(typeof(StandInImagePyramidService));
            host.AddServiceEndpoint(typeof(IImagePyramidService), new NetTcpBinding(SecurityMode.None), address);
            host.Open();

            client = new Rendario.PyramidService.ServiceClient.ImagePyramidServiceClient(
                new InstanceContext(new CallbackSink(proxy)), new NetTcpBinding(SecurityMode.None) { SendTimeout = Timeout }, new EndpointAddress(address));
            client.Open();
        }

        public void Dispose()
        {
            // Abort ends both without waiting, and doesn't throw when QuitClosesTheHost has
            // already closed the host.
            client.Abort();
            host.Abort();
        }

        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        [Fact]
        public void PingReturnsTrue()
        {
            Assert.True(client.Ping());
        }

        [Fact]
        public void RequestsAreLoggedWhereInitLoggingAndSetLogLocationPoint()
        {
            string first = NewFolder(), second = NewFolder();

            client.InitLogging(first, "pyramid.log");
            client.DrawImageToImagePyramid(new ImagePyramidDrawImageOptions());
            // SetLogLocation changes only the folder and keeps the file name, and each call is
            // logged after its own settings take effect. So InitLogging and
            // DrawImageToImagePyramid land in first/pyramid.log, and SetLogLocation and
            // ResizeImagePyramid land in second/pyramid.log.
            client.SetLogLocation(second);
            client.ResizeImagePyramid(new ImagePyramidResizeOptions());

            string firstLog = File.ReadAllText(Path.Combine(first, "pyramid.log"));
            string secondLog = File.ReadAllText(Path.Combine(second, "pyramid.log"));
            Assert.Equal(Actions + "InitLogging" + Environment.NewLine + Actions + "DrawImageToImagePyramid" + Environment.NewLine, firstLog);
            Assert.Equal(Actions + "SetLogLocation" + Environment.NewLine + Actions + "ResizeImagePyramid" + Environment.NewLine, secondLog);
        }

        [Fact]
        public void ImagePyramidUpdatedRaisesChangedThenCompleted()
        {
            Guid id = Guid.NewGuid();
            ImagePyramidServiceProxy.ImagePyramidChangedEventArgs changed = null;
            ImagePyramidServiceProxy.ImagePyramidUpdateCompletedEventArgs completed = null;
            bool changedFirst = false;
            ManualResetEventSlim done = new ManualResetEventSlim();
            proxy.ImagePyramidChanged += (sender, e) => changed = e;
            // The order is read when completion fires: changedFirst is true only if
            // ImagePyramidChanged had already stored its arguments.
            proxy.ImagePyramidUpdateCompleted += (sender, e) => { changedFirst = changed != null; completed = e; done.Set(); };

            client.ImagePyramidUpdated(id);

            Assert.True(done.Wait(Timeout), "ImagePyramidUpdateCompleted was not raised");
            Assert.True(changedFirst, "ImagePyramidChanged was not raised first");
            Assert.Equal(id, changed.PyramidId);
            Assert.NotNull(completed.Results);
        }

        [Fact]
        public void QuitClosesTheHost()
        {
            ManualResetEventSlim closed = new ManualResetEventSlim();
            // Subscribed before Quit, so the close that the service runs on another task can't be
            // missed.
            host.Closed += (sender, e) => closed.Set();

            client.Quit();

            Assert.True(closed.Wait(Timeout), "the service host was not closed");
        }
    }
}
