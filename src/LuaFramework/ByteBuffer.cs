using System;
using System.Buffers.Binary;
using System.IO;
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
            Span<byte> b = stackalloc byte[2];
            BinaryPrimitives.WriteUInt16BigEndian(b, (ushort)v);
            stream.Write(b);
        }

        public void WriteInt(int v) {
            Span<byte> b = stackalloc byte[4];
            BinaryPrimitives.WriteInt32BigEndian(b, v);
            stream.Write(b);
        }

        public void WriteLong(long v) {
            Span<byte> b = stackalloc byte[8];
            BinaryPrimitives.WriteInt64BigEndian(b, v);
            stream.Write(b);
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
            return Take(1)[0];
        }

        public short ReadShort() {
            return BinaryPrimitives.ReadInt16BigEndian(Take(2));
        }

        public int ReadInt() {
            return BinaryPrimitives.ReadInt32BigEndian(Take(4));
        }

        public long ReadLong() {
            return BinaryPrimitives.ReadInt64BigEndian(Take(8));
        }

        public float ReadFloat() {
            return BitConverter.Int32BitsToSingle(ReadInt());
        }

        public double ReadDouble() {
            return BitConverter.Int64BitsToDouble(ReadLong());
        }

        public byte[] ReadBytes(int count) {
            return Take(count).ToArray();
        }

        public string ReadString() {
            return Encoding.UTF8.GetString(Take((ushort)ReadShort()));
        }

        public LuaByteBuffer ReadBuffer() {
            return new LuaByteBuffer(ReadBytes((ushort)ReadShort()));
        }

        ReadOnlySpan<byte> Take(int count) {
            if (count < 0 || readPos + count > stream.Length) throw new EndOfStreamException("ByteBuffer: not enough data");
            var span = new ReadOnlySpan<byte>(stream.GetBuffer(), readPos, count);
            readPos += count;
            return span;
        }
    }

    // The HTTP replies' framer (HttpGM): the same writer under the name its caller uses.
    public class HttpByteBuffer : ByteBuffer {
    }
}
