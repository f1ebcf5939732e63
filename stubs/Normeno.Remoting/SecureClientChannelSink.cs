// Stand-in for the maker's remoting-security library (Normeno.Remoting), written from its callers
// in MonitoringClientControls RemoteServiceProvider.cs and Authorization/UserActivator.cs. The stand-in encrypts and
// signs nothing: the sink passes every message through unchanged.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;

namespace Normeno.Remoting
{
    public class SecureClientChannelSinkProvider : IClientChannelSinkProvider
    {
        private readonly RSACryptoServiceProvider serverKey;

        public SecureClientChannelSinkProvider(RSACryptoServiceProvider serverKey)
        {
            this.serverKey = serverKey;
        }

        public IClientChannelSinkProvider Next { get; set; }

        public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
        {
            IClientChannelSink next = Next == null ? null : Next.CreateSink(channel, url, remoteChannelData);
            return new SecureClientChannelSink(next);
        }
    }

    public class SecureClientChannelSink : BaseChannelSinkWithProperties, IClientChannelSink
    {
        /// <summary>
        /// The transaction id of the next sign-in; AuthorizeUser receives it as its connectionID.
        /// </summary>
        public static Guid _transactID = Guid.NewGuid();

        public static IClientSigner _clientSigner = new NoneClientSigner();

        private readonly IClientChannelSink next;

        public SecureClientChannelSink(IClientChannelSink next)
        {
            this.next = next;
        }

        /// <summary>
        /// Starts a new transaction. The stand-in makes no session key, since it encrypts nothing.
        /// </summary>
        public static void MakeNewTransIDandPubKey()
        {
            _transactID = Guid.NewGuid();
        }

        public IClientChannelSink NextChannelSink
        {
            get { return next; }
        }

        public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
            out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            next.ProcessMessage(msg, requestHeaders, requestStream, out responseHeaders, out responseStream);
            // The reply is read whole and its stream closed: Mono keeps an HTTP connection busy until
            // then, and a client whose connections all stay busy waits for ever.
            MemoryStream reply = new MemoryStream();
            responseStream.CopyTo(reply);
            responseStream.Close();
            reply.Position = 0;
            responseStream = reply;
        }

        public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            next.AsyncProcessRequest(sinkStack, msg, headers, stream);
        }

        public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
        {
            sinkStack.AsyncProcessResponse(headers, stream);
        }

        public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
        {
            return next.GetRequestStream(msg, headers);
        }
    }
}
