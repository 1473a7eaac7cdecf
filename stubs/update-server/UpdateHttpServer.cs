// Stand-in for the vendor's update server (www.vendor.example/velrora): serves the files of a folder over HTTP on 127.0.0.1,
// answering proxy-form requests (absolute URI in the request line) by the file name of the request path.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace UpdateServer
{
    public class UpdateHttpServer
    {
        private TcpListener listener;
        private Thread thread;

        public string Folder { get; private set; }

        public int Port { get; private set; }

        public UpdateHttpServer(string folder, int port)
        {
            Folder = folder;
            Port = port;
        }

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono UpdateServer.exe <folder> <port>");
                Environment.Exit(2);
            }

            var server = new UpdateHttpServer(args[0], int.Parse(args[1]));
            server.Start();
            Console.WriteLine("Serving " + Path.GetFullPath(server.Folder) + " on http://127.0.0.1:" + server.Port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            thread = new Thread(AcceptLoop) { IsBackground = true };
            thread.Start();
        }

        public void Stop()
        {
            if (listener != null)
            {
                listener.Stop();
                listener = null;
            }
        }

        private void AcceptLoop()
        {
            var current = listener;
            while (true)
            {
                TcpClient client;
                try
                {
                    client = current.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }

                ThreadPool.QueueUserWorkItem(_ => Handle(client));
            }
        }

        private void Handle(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    var requestLine = ReadLine(stream);
                    while (ReadLine(stream).Length > 0)
                    {
                    }

                    var parts = requestLine.Split(' ');
                    var file = parts.Length > 1 ? GetFile(parts[1]) : null;
                    if (file == null)
                    {
                        Write(stream, "404 Not Found", "text/plain", Encoding.ASCII.GetBytes("Not found\n"), true);
                    }
                    else
                    {
                        var type = file.EndsWith(".txt") || file.EndsWith(".php") ? "text/plain" : "application/octet-stream";
                        Write(stream, "200 OK", type, File.ReadAllBytes(file), parts[0] != "HEAD");
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private string GetFile(string target)
        {
            var path = target.StartsWith("/") ? target : new Uri(target).AbsolutePath;
            var query = path.IndexOf('?');
            if (query >= 0)
            {
                path = path.Substring(0, query);
            }

            var name = Path.GetFileName(Uri.UnescapeDataString(path));
            if (name.Length == 0)
            {
                return null;
            }

            var file = Path.Combine(Folder, name);
            return File.Exists(file) ? file : null;
        }

        private static void Write(Stream stream, string status, string contentType, byte[] body, bool withBody)
        {
            var header = "HTTP/1.0 " + status + "\r\nContent-Type: " + contentType + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
            var bytes = Encoding.ASCII.GetBytes(header);
            stream.Write(bytes, 0, bytes.Length);
            if (withBody)
            {
                stream.Write(body, 0, body.Length);
            }

            stream.Flush();
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                {
                    line.Append((char)b);
                }
            }

            return line.ToString();
        }
    }
}
