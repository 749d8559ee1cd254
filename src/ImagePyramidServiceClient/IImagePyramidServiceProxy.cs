/*
 * Declares a service connection in two views, outbound operations and a channel, plus events that
 * carry the service's callbacks to subscribers.
 */
using System;
using System.ServiceModel;
using Rendario.PyramidService.ServiceClient;

namespace ImagePyramidServiceClient
{
    public interface IImagePyramidServiceProxy
    {
        IImagePyramidService Outbound { get; }
        /// <summary>
        /// Lets callers open, close or abort the connection.
        /// </summary>
        ICommunicationObject Channel { get; }

        event EventHandler<ImagePyramidServiceProxy.ImagePyramidChangedEventArgs>         ImagePyramidChanged;
        event EventHandler<ImagePyramidServiceProxy.ImagePyramidUpdateCompletedEventArgs> ImagePyramidUpdateCompleted;
    }
}
