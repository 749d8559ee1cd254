/*
 * Receives the service's one-way callback calls and forwards each one, with unchanged arguments,
 * to the IImagePyramidEvent given at construction.
 */
using System;

namespace Rendario.PyramidService.ServiceClient
{
    class CallbackSink : IImagePyramidServiceCallback
    {
        /// <summary>
        /// Set only by the constructor and never checked; if it is null, every callback throws
        /// NullReferenceException.
        /// </summary>
        private IImagePyramidEvent events;

        public CallbackSink(IImagePyramidEvent events)
        {
            this.events = events;
        }

        #region IImagePyramidServiceCallback
        void IImagePyramidServiceCallback.ImagePyramidChanged(Guid pyramidId, Rectangle changedArea)
        {
            events.OnImagePyramidChanged(pyramidId, changedArea);
        }

        void IImagePyramidServiceCallback.ImagePyramidUpdateCompleted(ImagePyramidResults results)
        {
            events.OnImagePyramidUpdateCompleted(results);
        }
        #endregion
    }
}
