using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net.WebSockets;
using System.Net.Sockets;
using System.IO;
using System.Net.Security;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Threading;
using GARRIVAN.LMBRAPI.Tls;
using GARRIVAN.Security;
using Org.BouncyCastle.Crypto.Tls;
using Org.BouncyCastle.Security;

namespace GARRIVAN.LMBRAPI
{
    //Lightweight class that duck types System.Net.WebSocket for the LMBR connection
    //Main NET46 standard only supports client side WebSockets:
    //https://docs.microsoft.com/en-us/dotnet/api/system.net.websockets.websocket.createclientwebsocket?view=net-5.0
    //Try to use existing code as much as possible.
    public class LmbrWebSocket : WebSocket
    {
        //https://datatracker.ietf.org/doc/html/rfc6455#section-5.2
        //Fields
        private const byte FIN = 0b_1000_0000;  //final frame
        private const byte OPCODE = 0b_0000_1111;      //frame type
        private const byte MASKED = 0b_1000_0000;   //payload is masked
        private const byte PAYLOAD_LEN = 0b_0111_1111; //length of payload
        private const byte PAYLOAD_LEN_EXT16 = 0b_0111_1110; //length of payload is a 16 bit unsigned int
        private const byte PAYLOAD_LEN_EXT64 = 0b_0111_1111; //length of payload is a 64 bit unsigned int

        //Opcode - frame type only one that actually gets used is close connection
        private const byte OPCODE_CONTINUATION = 0x0;
        private const byte OPCODE_TEXT = 0x1;
        private const byte OPCODE_BINARY = 0x2;
        private const byte OPCODE_CLOSE_CONN = 0x8;
        private const byte OPCODE_PING = 0x9;
        private const byte OPCODE_PONG = 0xA;
        //End Fields

        // Unity single threaded only asn.1 things
        private static SemaphoreSlim semaphoreSlim = new SemaphoreSlim(1,1);
        private static SecureRandom rng = new SecureRandom();

        // Correspond to .NET WebSocketState enum
        private int state;
        // These values come from .NET WebSocket
        private const int created = 0;
        private const int connecting = 1;
        private const int connected = 2;
        private const int closeSent = 3;
        private const int closeReceived = 4;
        private const int disposed = 5;
        private WebSocketCloseStatus? closeStatus;
        private string closeStatusDescription = string.Empty;
        private readonly IX509CertProvider certProvider;
        private readonly Func<Task<string>> tokenProvider;

        // This is set on .Connect
        private TcpClient tcpClient;
        private TlsClientProtocol protocol;
        private LmbrTlsClient tlsClient;
        private Stream stream;

        private byte[] internalReadBuffer = new byte[16384 + 2];
        private byte[] internalSendBuffer = new byte[16384 + 2];
        private WebSocketMessageType lastMessageType = WebSocketMessageType.Text;

        public LmbrWebSocket(IX509CertProvider certProvider, Func<Task<string>> tokenProvider)
        {
            state = created;
            this.certProvider = certProvider;
            this.tokenProvider = tokenProvider;
        }

        override public WebSocketState State
        {
            get
            {
                switch (state)
                {
                    case created: return WebSocketState.None;
                    case connecting: return WebSocketState.Connecting;
                    case connected: return WebSocketState.Open;
                    case closeSent: return WebSocketState.CloseSent;
                    case closeReceived: return WebSocketState.CloseReceived;
                    case disposed: return WebSocketState.Closed;
                    default: throw new System.InvalidOperationException("LMBRWebSocket invalid state");
                }
            }
        }

        public async Task ConnectAsync(string uri, int port)
        {
            //Check we have valid scheme
            if (uri == null) throw new ArgumentNullException("uri");
            if (!uri.StartsWith("wss://")) throw new ArgumentException("Invalid scheme", "uri");

            //Atteempt to change state to connecting
            var old = Interlocked.CompareExchange(ref state, connecting, created);
            if (old == disposed) throw new ObjectDisposedException(this.GetType().FullName);
            if (old != created) throw new InvalidOperationException("WebSocket already started");

            //Parse hostname to pass into Connect and into SNI
            String hostname = uri.Substring(6, uri.IndexOf('/', 6)-6);

            //Handshake may throw TlsTimeOutException if it can't complete
            //Sometimes it doesn't work the first few times for no apparent reason
            //pcap says it does actually get to the ServerHelloDone step - just takes long
            int attempt = 1;
            int max_attempts = 3;
            while (attempt <= max_attempts)
            {
                try
                {
                    // A fresh TcpClient is made on every attempt because a failed attempt closes
                    // the previous one in the catch block.
                    tcpClient = new TcpClient();
                    tcpClient.Connect(hostname, port);
                    protocol = new TlsClientProtocol(tcpClient.GetStream(), rng);
                    tlsClient = new LmbrTlsClient(certProvider);
                    // The handshake call blocks, so it runs on a pool thread to keep the awaiting
                    // caller free.
                    await Task.Run(() =>
                    {
                        protocol.Connect(tlsClient);
                    }
                    );
                    stream = protocol.Stream;
                    break;
                }
                catch (TlsException e) {
                    // Closing here releases the socket of the failed attempt before the 500 ms
                    // pause and the next try. After the third failure the exception is rethrown.
                    tcpClient.Close();
                    ++attempt;
                    if (attempt > max_attempts)
                        throw e;
                    Logging.Log.Warn($"TLS Handshake Failed. Retry attempt {attempt}...");
                    await Task.Delay(500).ConfigureAwait(false);
                    continue;
                }
            }

            // Websocket handshake over the encrypted connection
            await SendHandshake(hostname, uri.Substring(6+hostname.Length));
        }

        private async Task SendHandshake(string host, string path)
        {
            String token = await tokenProvider();

            byte[] raw = new byte[16];
            // Sixteen random bytes give a 24-character Base64 key, as the upgrade request
            // requires.
            RandomNumberGenerator.Create().GetBytes(raw);
            String key = Convert.ToBase64String(raw);

            //Handshake looks like this
            //https://www.nccgroup.com/us/about-us/newsroom-and-events/news-and-views/highlights/2021/december/websockets-from-zero-to-hero/ 
            String handshake =
            $"GET {path} HTTP/1.1\r\n" +
            $"Host: {host}\r\n" +
            "Upgrade: websocket\r\n" +
            "Connection: Upgrade\r\n" +
            $"Sec-WebSocket-Key: {key}\r\n" +
            "Sec-WebSocket-Protocol: chat, superchat\r\nSec-WebSocket-Version: 13\r\n" +
            "Authorization: Bearer " + token + "\r\n\r\n";
            var handshakeBytes = Encoding.UTF8.GetBytes(handshake);
            
            //Send handshake
            stream.Write(handshakeBytes, 0, handshakeBytes.Length);

            //Recieve server response - hopefully is a upgrade to Websocket response
            // Read one byte at a time up to the blank line that ends the headers, so any frame
            // bytes that follow stay in the stream.
            int read = 0;
            while (read < internalReadBuffer.Length &&
                   (read < 4 || internalReadBuffer[read - 4] != (byte)'\r' || internalReadBuffer[read - 3] != (byte)'\n' ||
                    internalReadBuffer[read - 2] != (byte)'\r' || internalReadBuffer[read - 1] != (byte)'\n'))
            {
                int n = await stream.ReadAsync(internalReadBuffer, read, 1);
                if (n == 0) break;
                read += n;
            }

            //Parse http for success or failure
            String response = Encoding.UTF8.GetString(internalReadBuffer, 0, read);
            // Only status 101 (switching protocols) means the server accepted the upgrade. Any
            // other reply drops the connection, and the text is included in the exception.
            if (!response.Contains("HTTP/1.1 101"))
            {
                Abort();
                throw new IOException($"Invalid WebSocket handshake status code: {response}");
            }
            if (!response.ToLowerInvariant().Contains("upgrade: websocket"))
            {
                Abort();
                throw new IOException($"Invalid WebSocket handshake missing upgrade header: {response}");
            }

            //Changing state indicates success - WebSocket can now be used
            Interlocked.Exchange(ref state, connected);
        }

        public override async Task SendAsync(ArraySegment<byte> buffer, WebSocketMessageType messageType, bool endOfMessage, CancellationToken token)
        {
            // The semaphore is static, so one lock covers every instance. It also keeps a frame
            // from being built in internalSendBuffer while another is still being written.
            await semaphoreSlim.WaitAsync();
            try{
                //Check webSocket in valid state and message is within the bounds (ie within max buffer)
                if (token.IsCancellationRequested) throw new System.Threading.Tasks.TaskCanceledException();
                if (state != connected) throw new System.InvalidOperationException("WebSocket is not connected");
                // The buffer holds 16386 bytes, so at most 16374 payload bytes are allowed. That
                // size always takes the 16-bit length form, giving 2 + 2 + 4 header and mask
                // bytes, or at most 16382 in all.
                if (buffer.Count > internalSendBuffer.Length - 12) throw new System.ArgumentException("Too large to send in one message", "buffer");

                //Forming headers - use FIN to mark end of messages when splitting into chunks. Only support text and binary
                int i = 2;
                internalSendBuffer[0] = endOfMessage ? FIN : (byte)0x0;
                if (messageType == WebSocketMessageType.Close) internalSendBuffer[0] |= OPCODE_CLOSE_CONN;
                else if (messageType == WebSocketMessageType.Text) internalSendBuffer[0] |= OPCODE_TEXT;
                else if (messageType == WebSocketMessageType.Binary) internalSendBuffer[0] |= OPCODE_BINARY;

                //Writing out payload length - if small this is very simple. Otherwise there are some hacks to handle ints and longer messages
                internalSendBuffer[1] = MASKED;
                // Lengths 0 to 125 fit in the low seven bits of the second byte. Values 126 and
                // 127 there mean a 16-bit or 64-bit length follows.
                if (buffer.Count < PAYLOAD_LEN_EXT16) internalSendBuffer[1] |= (byte)(buffer.Count);
                else if (buffer.Count <= ushort.MaxValue)
                {
                    internalSendBuffer[1] |= PAYLOAD_LEN_EXT16;
                    var lenBytes = BitConverter.GetBytes((ushort)buffer.Count);
                    // Extended lengths go on the wire most significant byte first. For 300 the
                    // second byte is 0x80|126, followed by 0x01 0x2C.
                    if (BitConverter.IsLittleEndian) Array.Reverse(lenBytes);
                    Array.Copy(lenBytes, 0, internalSendBuffer, i, lenBytes.Length);
                    i += 2;
                }
                else
                {
                    internalSendBuffer[1] |= PAYLOAD_LEN_EXT64;
                    var lenBytes = BitConverter.GetBytes((ulong)buffer.Count);
                    if (BitConverter.IsLittleEndian) Array.Reverse(lenBytes);
                    Array.Copy(lenBytes, 0, internalSendBuffer, i, lenBytes.Length);
                    i += 8;
                }

                //Websockets requirement - client frames must be masked using secure random integers
                //To mitigate proxy cache poisoning and unify message formats server side
                byte[] mask = new byte[4];
                RandomNumberGenerator.Create().GetBytes(mask);
                // The mask is written directly after the length bytes and before the payload, in
                // the order the frame layout requires.
                Array.Copy(mask, 0, internalSendBuffer, i, mask.Length);
                i = i + 4;

                //Mask payload and copy into buffer
                for (int j = 0; j < buffer.Count; ++j)
                {
                    byte payloadByte = buffer.Array[j+buffer.Offset];
                    // Each payload byte is XORed with one of four mask bytes in turn, so byte 5
                    // uses mask[1].
                    payloadByte = (byte)(payloadByte ^ mask[j % 4]);
                    internalSendBuffer[i++] = payloadByte;
                }

                // Cancellation is checked again just before writing, because a frame is either
                // written whole or not written at all.
                if (token.IsCancellationRequested) throw new System.Threading.Tasks.TaskCanceledException();
                stream.Write(internalSendBuffer, 0, i);
                stream.Flush();
            }finally{
                semaphoreSlim.Release();
            }
        }

        async public Task SendPingAsync(CancellationToken token)
        {
            await semaphoreSlim.WaitAsync();
            try{
                if (token.IsCancellationRequested) throw new System.Threading.Tasks.TaskCanceledException();
                if (state != connected) throw new System.InvalidOperationException("WebSocket not connected");

                int i = 2;
                internalSendBuffer[0] = FIN;
                internalSendBuffer[0] |= OPCODE_PING;
                internalSendBuffer[1] |= 0;
                // This second byte carries only the mask bit with length 0. The frame is therefore
                // the two header bytes plus the four mask bytes, six bytes in all.
                internalSendBuffer[1] = MASKED;
                byte[] mask = new byte[4];
                RandomNumberGenerator.Create().GetBytes(mask);
                Array.Copy(mask, 0, internalSendBuffer, i, mask.Length);
                i = i + 4;

                if (token.IsCancellationRequested) throw new System.Threading.Tasks.TaskCanceledException();
                stream.Write(internalSendBuffer, 0, i);
                stream.Flush();
            } finally {
                semaphoreSlim.Release();
            }
        }

        // Same layout as the ping frame: six bytes, no payload.
        public Task SendPongAsync(CancellationToken token) => SendPongAsync(Array.Empty<byte>(), 0, 0, token);

        public override async Task<WebSocketReceiveResult> ReceiveAsync(ArraySegment<byte> buffer, CancellationToken token)
        {
            // An unreadable stream is reported as a close result rather than an exception.
            if (!stream.CanRead)
                return new WebSocketReceiveResult(0, WebSocketMessageType.Close, true, 
                    WebSocketCloseStatus.ProtocolError, "Failed to read from stream");

            int index = 0;
            index += readExactBytes(internalReadBuffer, index, 2, token);
            bool isFinal = ((internalReadBuffer[0] & FIN) != 0);
            byte opcode = (byte)(internalReadBuffer[0] & OPCODE);
            bool isMasked = ((internalReadBuffer[1] & MASKED) != 0);
            // The low seven bits hold the length or one of the two extended-length markers handled
            // below.
            ulong payloadLen = (ulong)(internalReadBuffer[1] & PAYLOAD_LEN);

            //see :https://datatracker.ietf.org/doc/html/rfc6455#section-5.2 for how this all works
            if (payloadLen == PAYLOAD_LEN_EXT16)
            {
                index += readExactBytes(internalReadBuffer, index, 2, token);
                byte[] len16 = new byte[2];
                // Extended length bytes come straight after the two header bytes, so they are
                // copied from offset 2.
                Array.Copy(internalReadBuffer, 2, len16, 0, 2);
                if (BitConverter.IsLittleEndian) Array.Reverse(len16);
                payloadLen = (ulong)BitConverter.ToUInt16(len16, 0);
            }
            else if(payloadLen == PAYLOAD_LEN_EXT64)
            {
                index += readExactBytes(internalReadBuffer, index, 8, token);
                byte[] len64 = new byte[8];
                Array.Copy(internalReadBuffer, 2, len64, 0, 8);
                if (BitConverter.IsLittleEndian) Array.Reverse(len64);
                payloadLen = BitConverter.ToUInt64(len64, 0);
            }

            // Determine type of response
            WebSocketMessageType messageType = WebSocketMessageType.Text;
            if (opcode == OPCODE_TEXT)
            {
                messageType = WebSocketMessageType.Text;
                lastMessageType = messageType;
            }
            else if (opcode == OPCODE_BINARY)
            {
                messageType = WebSocketMessageType.Binary;
                lastMessageType = messageType;
            }
            else if(opcode == OPCODE_CLOSE_CONN)
            {
                messageType = WebSocketMessageType.Close;
            }
            else if (opcode == OPCODE_CONTINUATION)
            {
                // A continuation frame carries on the type of the message it belongs to.
                messageType = lastMessageType;
            } else if (opcode == OPCODE_PING || opcode == OPCODE_PONG) {
                // Ping and pong frames produce a null result, so callers must handle null and
                // call again. Their payload bytes are read here.
                // A ping is answered with a pong before returning. The pong takes the shared send
                // lock, so it waits for any send in progress.
                if (payloadLen > (ulong)(internalReadBuffer.Length - index))
                {
                    Abort();
                    throw new IOException("WebSocket frame payload exceeds buffer size");
                }
                readExactBytes(internalReadBuffer, index, (int)payloadLen, token);
                if (opcode == OPCODE_PING)
                    await SendPongAsync(internalReadBuffer, index, (int)payloadLen, token);
                return null;
            }

            // Payload must fit both the internal read buffer and the caller's buffer
            if (payloadLen > (ulong)(internalReadBuffer.Length - index) || payloadLen > (ulong)buffer.Count)
            {
                Abort();
                throw new IOException("WebSocket frame payload exceeds buffer size");
            }

            // Read bytes and copy into buffer
            int payloadStart = index;
            index += readExactBytes(internalReadBuffer, index, (int)payloadLen, token);
            Array.Copy(internalReadBuffer, payloadStart, buffer.Array, buffer.Offset, (int)payloadLen);

            // Close connection if socket closed
            if (messageType == WebSocketMessageType.Close)
            {
                Interlocked.Exchange(ref state, closeReceived);
                if (payloadLen > 0)
                {
                    // The first two payload bytes of a close frame are the status code, most
                    // significant first. Bytes 0x03 0xE8 give 1000, a normal closure.
                    closeStatus = (WebSocketCloseStatus)((internalReadBuffer[payloadStart] << 8) | internalReadBuffer[payloadStart + 1]);
                }
                if (payloadLen > 2)
                {
                    // Any bytes after the code are the UTF-8 reason text.
                    closeStatusDescription = Encoding.UTF8.GetString(internalReadBuffer, payloadStart+2, (int)payloadLen-2);
                }
                // After a close frame is received the socket is disposed, so the state ends as
                // disposed rather than closeReceived.
                Dispose();
                return new WebSocketReceiveResult((int)payloadLen, messageType, true,
                                                    closeStatus, closeStatusDescription);
            }

            return new WebSocketReceiveResult((int)payloadLen, messageType, isFinal);
        }

        private async Task SendPongAsync(byte[] payload, int offset, int count, CancellationToken token)
        {
            await semaphoreSlim.WaitAsync();
            try{
                if (token.IsCancellationRequested) throw new System.Threading.Tasks.TaskCanceledException();
                if (state != connected) throw new System.InvalidOperationException("WebSocket not connected");
                byte[] mask = new byte[4];
                RandomNumberGenerator.Create().GetBytes(mask);
                internalSendBuffer[0] = (byte)(FIN | OPCODE_PONG);
                internalSendBuffer[1] = (byte)(MASKED | count);
                Array.Copy(mask, 0, internalSendBuffer, 2, mask.Length);
                for (int j = 0; j < count; ++j)
                    internalSendBuffer[6 + j] = (byte)(payload[offset + j] ^ mask[j % 4]);
                if (token.IsCancellationRequested) throw new System.Threading.Tasks.TaskCanceledException();
                stream.Write(internalSendBuffer, 0, 6 + count);
                stream.Flush();
            } finally {
                semaphoreSlim.Release();
            }
        }

        // Loop until we read exact amount requested, blocking if we need to
        // Offset by where in the buffer to write to.
        // Will error along first attempt with zero bytes if buffer isn't big enough
        private int readExactBytes(byte[] buffer, int offset, int count, CancellationToken token)
        {
            int read = 0;
            while (read < count)
            {
                if (token.IsCancellationRequested) throw new System.Threading.Tasks.TaskCanceledException();
                if (!stream.CanRead) throw new System.IO.IOException("Failed to read from stream");
                // Read may return fewer bytes than asked, so the loop continues until count bytes
                // have arrived.
                read += stream.Read(buffer, offset + read, count - read);
            }
            return read;
        }

        public async override Task CloseOutputAsync(WebSocketCloseStatus closeStatus, string statusDescription, CancellationToken token)
        {
            // https://developer.mozilla.org/en-US/docs/Web/API/CloseEvent/code
            var desc = Encoding.UTF8.GetBytes(statusDescription);
            // The close code is sent most significant byte first, so 1000 becomes 0x03 0xE8,
            // followed by the reason bytes.
            var code = BitConverter.GetBytes((UInt16)closeStatus);
            if (BitConverter.IsLittleEndian) Array.Reverse(code);
            var msg = code.Concat(desc).ToArray();
            var buffer = new ArraySegment<byte>(msg);
            // The close frame goes through SendAsync, so it is refused unless the state is
            // connected and the frame fits the send buffer.
            await SendAsync(buffer, WebSocketMessageType.Close, true, token);
        }

        public override void Abort()
        {
            if (state == disposed) return;
            Dispose();
        }

        public override void Dispose()
        {
            // The exchange makes Dispose run its cleanup once, even if it is called again or from
            // Abort at the same time.
            if (Interlocked.Exchange(ref state, disposed) == disposed) return;

            stream?.Dispose();
            tcpClient?.Dispose();
        }

        public override Task CloseAsync(WebSocketCloseStatus closeStatus,
            String statusDescription, CancellationToken cancellationToken)
        {
            // Closing is done through CloseOutputAsync. This override always throws.
            throw new System.InvalidOperationException("Used server side only - use CloseOutputAsync");
        }

        public override string SubProtocol => null;

        public override string CloseStatusDescription => closeStatusDescription;
        public override WebSocketCloseStatus? CloseStatus => closeStatus;
    }
}
