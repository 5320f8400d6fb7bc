// Stand-in for the game's server (socket and HTTP services): echoes what it receives. Not the real server.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

static class Program
{
    // usage: Server <tcpPort> <httpPort>. Runs until killed.
    static void Main(string[] args)
    {
        int tcpPort = int.Parse(args[0]);
        int httpPort = int.Parse(args[1]);
        var tcp = new TcpListener(IPAddress.Loopback, tcpPort);
        tcp.Start();
        var http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
        http.Start();
        Console.WriteLine("listening tcp 127.0.0.1:" + tcpPort + " http 127.0.0.1:" + httpPort);
        Task.Run(() => AcceptHttp(http));
        while (true)
        {
            TcpClient client = tcp.AcceptTcpClient();
            Task.Run(() => Echo(client));
        }
    }

    // Frame, as the game's clients use it: [ushort n][short protocolId][n - 2 body bytes], big-endian.
    // Each whole frame is sent back unchanged.
    static void Echo(TcpClient client)
    {
        using (client)
        {
            NetworkStream stream = client.GetStream();
            byte[] head = new byte[2];
            try
            {
                while (true)
                {
                    stream.ReadExactly(head, 0, 2);
                    int n = (head[0] << 8) | head[1];
                    byte[] frame = new byte[2 + n];
                    head.CopyTo(frame, 0);
                    stream.ReadExactly(frame, 2, n);
                    stream.Write(frame, 0, frame.Length);
                }
            }
            catch (EndOfStreamException) { }
            catch (IOException) { }
        }
    }

    static void AcceptHttp(HttpListener http)
    {
        while (true)
        {
            HttpListenerContext context = http.GetContext();
            Task.Run(() => Answer(context));
        }
    }

    // Answers with the request line, the form fields of an urlencoded body (one "key=value" a line)
    // and the body as received.
    static void Answer(HttpListenerContext context)
    {
        HttpListenerRequest request = context.Request;
        string body;
        using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            body = reader.ReadToEnd();
        var text = new StringBuilder(request.HttpMethod + " " + request.Url.PathAndQuery + "\n");
        if ((request.ContentType ?? "").StartsWith("application/x-www-form-urlencoded"))
        {
            foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split('=', 2);
                text.Append(WebUtility.UrlDecode(kv[0]) + "=" + (kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "") + "\n");
            }
        }
        text.Append(body);
        byte[] reply = Encoding.UTF8.GetBytes(text.ToString());
        context.Response.ContentType = "text/plain; charset=utf-8";
        context.Response.ContentLength64 = reply.Length;
        context.Response.OutputStream.Write(reply, 0, reply.Length);
        context.Response.Close();
    }
}
