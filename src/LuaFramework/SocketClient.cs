/*
 * Each SendConnect starts a new TcpClient on its own background thread, which connects, reports
 * the connect, then reads frames until the socket ends. Only the socket held in client, read and
 * replaced under gate, may report further; a call or thread acting on a closed or replaced socket
 * stays silent, so each socket reports at most one ending event. SocketClient and ChatSocketClient
 * differ only in endpoint, event ids and target queue.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LuaInterface;
using UnityEngine;

namespace LuaFramework {
    // TCP client shared by the game and chat sockets. Frame, both directions:
    //   [ushort n][short protocolId][body, n - 2 bytes], big-endian (network byte order).
    // SendMessage(ByteBuffer) takes a buffer the caller filled with [protocolId][body] and adds n;
    // SendMessage(short, LuaByteBuffer) builds the whole frame. A received frame is queued as
    // (protocolId, ByteBuffer over the body). Connect, exception and disconnect go to
    // NetworkManager.AddEvent with an empty buffer. Reads run on a background thread;
    // NetworkManager.Update drains the queues on the main thread.
    public abstract class SocketClientBase {
        public const short TestProtocolId = 0;

        readonly object gate = new object();
        /// <summary>
        /// Serializes stream writes so frames sent from different threads never interleave their
        /// bytes.
        /// </summary>
        readonly object sendLock = new object();
        TcpClient client;

        protected abstract string Address { get; }
        protected abstract int Port { get; }
        protected abstract int ConnectId { get; }
        protected abstract int ExceptionId { get; }
        protected abstract int DisconnectId { get; }
        protected abstract void Enqueue(int protocolId, ByteBuffer body);

        public void OnRegister() {
        }

        public void OnRemove() {
            // Drops the current socket with event id 0, so unlike Close it reports nothing.
            Detach(null);
        }

        public void SendConnect() {
            // The old socket is disposed first; its reader's Read then fails, and Detach finds it
            // no longer current and stays silent.
            Close();
            var c = new TcpClient { NoDelay = true };
            // Made current before the thread starts, so the check after Connect sees it as current
            // unless Close or another SendConnect has run since.
            lock (gate) client = c;
            string host = Address;
            int port = Port;
            var thread = new Thread(() => Run(c, host, port));
            thread.IsBackground = true;
            thread.Name = GetType().Name;
            thread.Start();
        }

        public bool CheckSocketState() {
            lock (gate) return client != null && client.Connected;
        }

        // A close asked for here is the normal disconnect; it is reported only if the socket was up.
        public void Close() {
            TcpClient c;
            // Taking the socket out under the lock lets only one of Close and Detach dispose and
            // report it.
            lock (gate) { c = client; client = null; }
            if (c == null) return;
            bool wasConnected = c.Connected;
            c.Dispose();
            if (wasConnected) NetworkManager.AddEvent(DisconnectId, new ByteBuffer());
        }

        public void SendMessage(ByteBuffer buffer) {
            SendFrame(buffer.ToBytes());
        }

        public void SendMessage(short protocolId, LuaByteBuffer body) {
            var rest = new ByteBuffer();
            rest.WriteShort(protocolId);
            // A null body becomes an empty one; e.g. id 5 with a 3-byte body gives rest of 5 bytes
            // and, after SendFrame, n = 5.
            rest.WriteBytes(body.buffer ?? new byte[0]);
            SendFrame(rest.ToBytes());
        }

        public void SendTestMessage() {
            SendMessage(TestProtocolId, new LuaByteBuffer(Encoding.UTF8.GetBytes("test")));
        }

        void SendFrame(byte[] rest) {
            // Fewer than 2 bytes cannot hold the protocol id and more than 65535 does not fit in
            // n; this throws to the caller instead of raising an event.
            if (rest.Length < 2 || rest.Length > ushort.MaxValue) throw new ArgumentException("frame must hold a protocol id and at most 65535 bytes");
            var frame = new ByteBuffer();
            frame.WriteShort(rest.Length);
            frame.WriteBytes(rest);
            TcpClient c;
            lock (gate) c = client;
            // A send with no live socket is dropped with only a warning; no event is raised.
            if (c == null || !c.Connected) {
                Debug.LogWarning(GetType().Name + ": not connected, message dropped");
                return;
            }
            try {
                byte[] bytes = frame.ToBytes();
                lock (sendLock) c.GetStream().Write(bytes, 0, bytes.Length);
            } catch (Exception e) {
                Detach(c, ExceptionId, e);
            }
        }

        void Run(TcpClient c, string host, int port) {
            try {
                c.Connect(host, port);
                // Close or a newer SendConnect replaced c while it connected, so this thread ends
                // without reporting.
                lock (gate) if (client != c) return;
                NetworkManager.AddEvent(ConnectId, new ByteBuffer());
                var stream = c.GetStream();
                byte[] pending = new byte[8192];
                int length = 0;
                while (true) {
                    // Grows only when full with no whole frame in it; since leftovers stay under
                    // 65537 bytes, the array stops at 131072.
                    if (length == pending.Length) Array.Resize(ref pending, pending.Length * 2);
                    int n = stream.Read(pending, length, pending.Length - length);
                    // Read returns 0 when the peer closes the stream, which is reported as
                    // DisconnectId.
                    if (n <= 0) {
                        Detach(c, DisconnectId, null);
                        return;
                    }
                    length += n;
                    int start = 0;
                    while (length - start >= 2) {
                        // The cast to ushort keeps large lengths positive: bytes FF FF read as
                        // short -1 but give size 65535.
                        int size = (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(pending, start));
                        // A size under 2 cannot hold the id; the throw ends the loop and reports
                        // ExceptionId through the catch below.
                        if (size < 2) throw new InvalidOperationException("bad frame length " + size);
                        if (length - start < 2 + size) break;
                        short id = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(pending, start + 2));
                        byte[] body = new byte[size - 2];
                        // The body follows the 2-byte length and 2-byte id; e.g. size 6 gives a
                        // 4-byte body and the next frame at start + 8.
                        Buffer.BlockCopy(pending, start + 4, body, 0, body.Length);
                        Enqueue(id, new ByteBuffer(body));
                        start += 2 + size;
                    }
                    Buffer.BlockCopy(pending, start, pending, 0, length - start);
                    length -= start;
                }
            } catch (Exception e) {
                // Also reached when Close disposes c mid-Read; Detach then finds c replaced and
                // reports nothing.
                Detach(c, ExceptionId, e);
            }
        }

        // Drops c if it is still the current socket, then reports eventId (none when null/0);
        // a socket already closed or replaced reports nothing.
        void Detach(TcpClient c, int eventId = 0, Exception e = null) {
            lock (gate) {
                if (c == null) c = client;
                else if (client != c) return;
                client = null;
            }
            if (c == null) return;
            c.Dispose();
            if (e != null) Debug.LogWarning(GetType().Name + ": " + e.Message);
            if (eventId != 0) NetworkManager.AddEvent(eventId, new ByteBuffer());
        }
    }

    public class SocketClient : SocketClientBase {
        protected override string Address { get { return AppConst.SocketAddress; } }
        protected override int Port { get { return AppConst.SocketPort; } }
        protected override int ConnectId { get { return Protocal.Connect; } }
        protected override int ExceptionId { get { return Protocal.Exception; } }
        protected override int DisconnectId { get { return Protocal.Disconnect; } }
        protected override void Enqueue(int protocolId, ByteBuffer body) { NetworkManager.AddMessageEvent(protocolId, body); }
    }

    public class ChatSocketClient : SocketClientBase {
        protected override string Address { get { return AppConst.ChatSocketAddress; } }
        protected override int Port { get { return AppConst.ChatSocketPort; } }
        protected override int ConnectId { get { return ChatProtocal.ChatConnect; } }
        protected override int ExceptionId { get { return ChatProtocal.ChatException; } }
        protected override int DisconnectId { get { return ChatProtocal.ChatDisconnect; } }
        protected override void Enqueue(int protocolId, ByteBuffer body) { NetworkManager.AddNifEvent(protocolId, body); }
    }
}
