/*
 * Connects to the pyramid service as a duplex client and turns the server's callback messages into
 * ordinary .NET events. The constructor builds a CallbackSink that points back at this proxy and
 * passes it to the generated client through an InstanceContext. Each incoming callback goes from
 * the sink to an explicit IImagePyramidEvent method here, then to the matching public event.
 * Outbound and Channel return the same client object, one typed for calling operations and one for
 * managing its lifetime.
 */
using System;
using System.ServiceModel;
using Rendario.PyramidService.ServiceClient;

namespace ImagePyramidServiceClient
{
    public class ImagePyramidServiceProxy : IImagePyramidServiceProxy, IImagePyramidEvent
    {
        /// <summary>
        /// Serves as both Outbound and Channel, so closing the Channel also ends the operations.
        /// </summary>
        private readonly Rendario.PyramidService.ServiceClient.ImagePyramidServiceClient outbound;
        public class ImagePyramidChangedEventArgs : EventArgs
        {
            public Guid PyramidId { get; set; }
            public Rectangle ChangedArea { get; set; }
        }

        public class ImagePyramidUpdateCompletedEventArgs : EventArgs
        {
            public ImagePyramidResults Results { get; set; }
        }

        public IImagePyramidService Outbound => outbound;
        public ICommunicationObject Channel => outbound;

        public event EventHandler<ImagePyramidChangedEventArgs>         ImagePyramidChanged;
        public event EventHandler<ImagePyramidUpdateCompletedEventArgs> ImagePyramidUpdateCompleted;

        public ImagePyramidServiceProxy(string remoteAddress)
        {
            // Created before the client because the client needs the callback object in its
            // InstanceContext.
            CallbackSink sink = new CallbackSink(this);

            System.ServiceModel.Channels.Binding binding;

            if (remoteAddress.StartsWith("net.pipe:"))
            {
                // Raises the receive limit from the 64 KB default so that large replies and
                // callback payloads are not rejected.
                binding = new NetNamedPipeBinding
                {
                    MaxReceivedMessageSize = Int32.MaxValue
                };
            }
            else
                throw new ArgumentException("Unsupported binding", nameof(remoteAddress));

            outbound = new Rendario.PyramidService.ServiceClient.ImagePyramidServiceClient(new InstanceContext(sink), binding, new EndpointAddress(remoteAddress));
            // Allows the service to act as the caller's Windows identity; the null check skips
            // this when no credentials object exists.
            if (outbound.ClientCredentials != null)
                outbound.ClientCredentials.Windows.AllowedImpersonationLevel = System.Security.Principal.TokenImpersonationLevel.Impersonation;
            // Find returns the callback behavior where the runtime adds one for duplex clients (Mono's
            // adds none); raising its graph limit lets large callback payloads deserialize.
            CallbackBehaviorAttribute callbackBehavior = outbound.Endpoint.Behaviors.Find<CallbackBehaviorAttribute>();
            if (callbackBehavior != null)
                callbackBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
        }

        /// <summary>
        /// Being an explicit implementation keeps this off the public surface, so only code holding
        /// the proxy as IImagePyramidEvent, here the sink, raises the event. With no subscribers,
        /// ?. turns the call into a no-op.
        /// </summary>
        void IImagePyramidEvent.OnImagePyramidChanged(Guid pyramidId, Rectangle changedArea)
        {
            ImagePyramidChanged?.Invoke(this, new ImagePyramidChangedEventArgs()
            {
                PyramidId   = pyramidId,
                ChangedArea = changedArea
            });
        }

        /// <summary>
        /// Passes the results object on as it arrived.
        /// </summary>
        void IImagePyramidEvent.OnImagePyramidUpdateCompleted(ImagePyramidResults results)
        {
            ImagePyramidUpdateCompleted?.Invoke(this, new ImagePyramidUpdateCompletedEventArgs()
            {
                Results = results
            });
        }
    }
}
