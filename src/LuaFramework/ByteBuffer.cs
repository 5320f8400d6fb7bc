using System;
using System.IO;
using System.Net;
using System.Text;
using LuaInterface;

namespace LuaFramework {
    // Packet reader/writer shared by C# and Lua. Every number is big-endian (network byte order),
    // the same order as the socket frame (see SocketClient.cs). Writes append at the end; reads
    // move forward from the start, so a buffer made from bytes reads them back in order.
    public class ByteBuffer {
        MemoryStream stream = new MemoryStream();
        int readPos;

        public ByteBuffer() {
        }

        public ByteBuffer(byte[] data) {
            if (data != null) stream.Write(data, 0, data.Length);
        }

        public static ByteBuffer GetBuffer(byte[] data) {
            return new ByteBuffer(data);
        }

        public void Close() {
            stream.Dispose();
        }

        public void Flush() {
            stream.Flush();
        }

        public byte[] ToBytes() {
            return stream.ToArray();
        }

        public void WriteByte(byte v) {
            stream.WriteByte(v);
        }

        // Takes int so both short and ushort values fit (HttpGM writes a ushort length); the low
        // 16 bits are written.
        public void WriteShort(int v) {
            WriteBytes(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)v)));
        }

        public void WriteInt(int v) {
            WriteBytes(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(v)));
        }

        public void WriteLong(long v) {
            WriteBytes(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(v)));
        }

        public void WriteFloat(float v) {
            WriteInt(BitConverter.SingleToInt32Bits(v));
        }

        public void WriteDouble(double v) {
            WriteLong(BitConverter.DoubleToInt64Bits(v));
        }

        // Raw bytes, no length.
        public void WriteBytes(byte[] v) {
            stream.Write(v, 0, v.Length);
        }

        // Strings and buffers carry a ushort length first.
        public void WriteString(string v) {
            WriteLengthAndBytes(Encoding.UTF8.GetBytes(v ?? string.Empty));
        }

        public void WriteBuffer(LuaByteBuffer v) {
            WriteLengthAndBytes(v.buffer ?? new byte[0]);
        }

        void WriteLengthAndBytes(byte[] v) {
            if (v.Length > ushort.MaxValue) throw new ArgumentException("longer than 65535 bytes");
            WriteShort(v.Length);
            WriteBytes(v);
        }

        public byte ReadByte() {
            return ReadBytes(1)[0];
        }

        public short ReadShort() {
            return IPAddress.NetworkToHostOrder(BitConverter.ToInt16(ReadBytes(2), 0));
        }

        public int ReadInt() {
            return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(ReadBytes(4), 0));
        }

        public long ReadLong() {
            return IPAddress.NetworkToHostOrder(BitConverter.ToInt64(ReadBytes(8), 0));
        }

        public float ReadFloat() {
            return BitConverter.Int32BitsToSingle(ReadInt());
        }

        public double ReadDouble() {
            return BitConverter.Int64BitsToDouble(ReadLong());
        }

        public string ReadString() {
            return Encoding.UTF8.GetString(ReadBytes((ushort)ReadShort()));
        }

        public LuaByteBuffer ReadBuffer() {
            return new LuaByteBuffer(ReadBytes((ushort)ReadShort()));
        }

        public byte[] ReadBytes(int count) {
            if (count < 0 || readPos + count > stream.Length) throw new EndOfStreamException("ByteBuffer: not enough data");
            byte[] b = new byte[count];
            Buffer.BlockCopy(stream.GetBuffer(), readPos, b, 0, count);
            readPos += count;
            return b;
        }
    }

    // The HTTP replies' framer (HttpGM): the same writer under the name its caller uses.
    public class HttpByteBuffer : ByteBuffer {
    }
}
