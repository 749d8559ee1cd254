// A plain stand-in for the image pyramid service, a renderer that can't be had here; it renders
// nothing. It answers Ping, logs each call once InitLogging has named a log file, calls back on
// ImagePyramidUpdated, and closes its host on Quit. The tests host it over net.tcp on loopback.
using System;
using System.IO;
using System.ServiceModel;
using System.Threading.Tasks;
using Rendario.PyramidService.ServiceClient;
using Rendario.PyramidService.Types;

namespace Rendario.PyramidService.Stubs
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class StandInImagePyramidService : IImagePyramidService
    {
        private string logPath;
        private string logNameSpec;

        // Names each call by the Action it came with, so a log shows what went over the wire.
        private void Log()
        {
            if (logNameSpec != null)
                File.AppendAllText(Path.Combine(logPath, logNameSpec), OperationContext.Current.IncomingMessageHeaders.Action + Environment.NewLine);
        }

        public bool Ping()
        {
            Log();
            return true;
        }

        public void DrawImageToImagePyramid(ImagePyramidDrawImageOptions options)
        {
            Log();
        }

        public void ResizeImagePyramid(ImagePyramidResizeOptions options)
        {
            Log();
        }

        public void ImagePyramidUpdated(Guid guid)
        {
            Log();
            IImagePyramidServiceCallback callback = OperationContext.Current.GetCallbackChannel<IImagePyramidServiceCallback>();
            callback.ImagePyramidChanged(guid, new Rectangle { width = 256, height = 256 });
            callback.ImagePyramidUpdateCompleted(new ImagePyramidResults());
        }

        public void Quit()
        {
            Log();
            // Close waits for the calls in progress, so this reply still goes out.
            ServiceHostBase host = OperationContext.Current.Host;
            Task.Run(() => host.Close());
        }

        public void InitLogging(string logPath, string logNameSpec)
        {
            this.logPath = logPath;
            this.logNameSpec = logNameSpec;
            Log();
        }

        public void SetLogLocation(string logPath)
        {
            this.logPath = logPath;
            Log();
        }

        // The Task members run on the calling thread, where OperationContext.Current is set.
        public Task<bool> PingAsync() => Task.FromResult(Ping());
        public Task DrawImageToImagePyramidAsync(ImagePyramidDrawImageOptions options) { DrawImageToImagePyramid(options); return Task.CompletedTask; }
        public Task ResizeImagePyramidAsync(ImagePyramidResizeOptions options) { ResizeImagePyramid(options); return Task.CompletedTask; }
        public Task ImagePyramidUpdatedAsync(Guid guid) { ImagePyramidUpdated(guid); return Task.CompletedTask; }
        public Task QuitAsync() { Quit(); return Task.CompletedTask; }
        public Task InitLoggingAsync(string logPath, string logNameSpec) { InitLogging(logPath, logNameSpec); return Task.CompletedTask; }
        public Task SetLogLocationAsync(string logPath) { SetLogLocation(logPath); return Task.CompletedTask; }
    }
}
