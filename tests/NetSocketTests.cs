/*
 * Tests NetworkManager's TCP connections for the game and chat sockets against loopback listeners.
 * Length-prefixed frames must reach the Lua Network module whole and once, even when split across
 * writes or sent together. Connect, disconnect, refusal and a server-side close must each reach
 * OnSocket. Start, Net and Got are shared with NetHttpTests, which passes extra Lua to Start.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

public class NetSocketTests
{
    // Lua's Network module: each call recorded as kind + id (+ "=" + the string the buffer starts with).
    internal const string NetworkLua = @"
got = {}
local function rec(kind) return function(id, buf) local ok, s = pcall(buf.ReadString, buf) got[#got + 1] = kind .. id .. (ok and '=' .. s or '') end end
Network = { OnSocket = rec('S'), OnMessage = rec('M'), OnNifMessage = rec('N') }
";

    // The start's own join: StartUpCommand registers the Dispatch* commands and the managers;
    // the test's Lua state stays the one they call.
    internal static LuaManager Start(string moreLua = "")
    {
        LuaManager lua = TestEnv.StartLua(NetworkLua + moreLua);
        new StartUpCommand().Execute(null);
        AppFacade.Instance.AddManager(ManagerName.Lua, lua);
        AppConst.SocketAddress = AppConst.ChatSocketAddress = "127.0.0.1";
        AppConst.SocketPort = AppConst.ChatSocketPort = 1;
        Host.RunFrame();
        // Calls Lua received during startup are dropped, so each test sees only its own.
        TestEnv.Lua(lua, "got = {}");
        return lua;
    }

    internal static NetworkManager Net { get { return AppFacade.Instance.GetManager<NetworkManager>(ManagerName.Network); } }

    // Runs frames until Lua has recorded `count` calls (or 5 s pass), then takes the record.
    internal static string Got(LuaManager lua, int count)
    {
        // Polls until the record holds at least count entries, then returns them space-joined and
        // empties the record; count 0 just drains it.
        TestEnv.Until(() => Convert.ToInt32(TestEnv.Lua(lua, "return #got")[0]) >= count);
        return (string)TestEnv.Lua(lua, "local s = table.concat(got, ' ') got = {} return s")[0];
    }

    /// <summary>
    /// The two-byte length counts the id, the string's two-byte length and its UTF-8 bytes, but not
    /// itself: Frame(7, "one") gets 2 + 2 + 3 = 7. The 20000-character text gives 20004, which
    /// still fits a short.
    /// </summary>
    static byte[] Frame(short id, string text)
    {
        var b = new ByteBuffer();
        b.WriteShort(2 + 2 + Encoding.UTF8.GetByteCount(text));
        b.WriteShort(id);
        b.WriteString(text);
        return b.ToBytes();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void FramesReachLuaWholeAndOnce(bool chat)
    {
        var lua = Start();
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        AppConst.SocketPort = AppConst.ChatSocketPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        string big = new string('x', 20000);
        byte[] received = null;
        var server = Task.Run(() =>
        {
            using (TcpClient c = listener.AcceptTcpClient())
            {
                c.NoDelay = true;
                NetworkStream s = c.GetStream();
                byte[] head = new byte[2];
                s.ReadExactly(head);
                // The client's frame length is read big-endian from two bytes, then that many
                // bytes follow.
                byte[] rest = new byte[head[0] << 8 | head[1]];
                s.ReadExactly(rest);
                received = head.Concat(rest).ToArray();
                byte[] split = Frame(9, big);
                // The first write ends inside the string's length prefix (length 2 bytes, id 2
                // bytes, then one of the 2 prefix bytes), so the client must wait for the rest.
                s.Write(split, 0, 5);
                Thread.Sleep(200);
                s.Write(split, 5, split.Length - 5);
                Thread.Sleep(200);
                // Two frames arrive in one write and must be split apart; the negative id comes
                // through as -8.
                s.Write(Frame(7, "one").Concat(Frame(-8, "two")).ToArray());
                // Blocks until the client closes, which keeps the server's end open until the
                // disconnect.
                s.ReadByte();
            }
        });
        try
        {
            NetworkManager net = Net;
            if (chat) net.SendConnectChatServer(); else net.SendConnect();
            // Game and chat connections report different OnSocket ids.
            Assert.Equal(chat ? "S10001" : "S101", Got(lua, 1));

            var body = new ByteBuffer();
            body.WriteString("hello");
            body.WriteInt(42);
            var lbb = new LuaByteBuffer(body.ToBytes());
            if (chat) net.SendChatMessage(5, lbb); else net.SendMessage(5, lbb);
            string m = chat ? "N" : "M";
            Assert.Equal(m + "9=" + big + " " + m + "7=one " + m + "-8=two", Got(lua, 3));
            // The sent frame is length 13 (id 2, string length 2, 'hello' 5, int 4), then id 5,
            // then the body, all big-endian.
            Assert.Equal(new byte[] { 0, 13, 0, 5, 0, 5 }.Concat(Encoding.UTF8.GetBytes("hello")).Concat(new byte[] { 0, 0, 0, 42 }), received);

            net.Disconnect();
            Assert.Equal(chat ? "S10003" : "S103", Got(lua, 1));
            // After the server task ends and five more frames pass, nothing else reaches Lua, so
            // the disconnect is reported once.
            Assert.True(server.Wait(5000));
            Host.RunFrames(5);
            Assert.Equal("", Got(lua, 0));
        }
        finally { listener.Stop(); }
    }

    [Fact]
    public void RefusedAndDroppedConnectionsReachOnSocket()
    {
        var lua = Start();
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // Releasing the port before connecting makes the connection fail, which is reported as
        // Protocal.Exception.
        listener.Stop();
        AppConst.SocketPort = port;
        Net.SendConnect();
        Assert.Equal("S" + Protocal.Exception, Got(lua, 1));
        Assert.False(Net.CheckSocketState());

        // The server closes its end: a normal disconnect.
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        var server = Task.Run(() => listener.AcceptTcpClient().Close());
        try
        {
            Net.SendConnect();
            Assert.Equal("S" + Protocal.Connect + " S" + Protocal.Disconnect, Got(lua, 2));
            Assert.False(Net.CheckSocketState());
        }
        finally { listener.Stop(); }
    }
}
