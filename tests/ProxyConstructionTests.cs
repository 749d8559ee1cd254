/*
 * Checks what the proxy constructor builds, without opening anything. A non net.pipe address is
 * rejected with an ArgumentException on remoteAddress, and a pipe address yields one unopened
 * client, reached through both Outbound and Channel.
 */
using System;
using System.ServiceModel;
using Xunit;

namespace ImagePyramidServiceClient.Tests
{
    public class ProxyConstructionTests
    {
        [Fact]
        public void NonPipeAddressIsRejected()
        {
            ArgumentException error = Assert.Throws<ArgumentException>(() => new ImagePyramidServiceProxy("http://localhost/pyramid"));
            Assert.Equal("remoteAddress", error.ParamName);
        }

        [Fact]
        public void PipeAddressBuildsAnUnopenedClientForThatAddress()
        {
            ImagePyramidServiceProxy proxy = new ImagePyramidServiceProxy("net.pipe://localhost/pyramid");
            ClientBase<Rendario.PyramidService.ServiceClient.IImagePyramidService> client = Assert.IsAssignableFrom<ClientBase<Rendario.PyramidService.ServiceClient.IImagePyramidService>>(proxy.Outbound);

            Assert.Same(proxy.Outbound, proxy.Channel);
            Assert.Equal(CommunicationState.Created, proxy.Channel.State);
            Assert.Equal(new Uri("net.pipe://localhost/pyramid"), client.Endpoint.Address.Uri);
            // The named pipe binding accepts messages up to Int32.MaxValue bytes rather than its
            // default limit.
            Assert.Equal(Int32.MaxValue, Assert.IsType<NetNamedPipeBinding>(client.Endpoint.Binding).MaxReceivedMessageSize);
        }
    }
}
