// Stand-in for the hosts that the launcher talks to and that these machines lack: the game server's
// comms port (Comms, Constants.commsPort 21200), its heartbeat port (Heartbeat.port 21500) and the
// update server (Constants.updaterXml, reached through the http_proxy variable). It listens on
// 127.0.0.1 only.
//
//   mono ServerStandIn.exe DATA_FILE GAME_FOLDER UPDATE_FOLDER HTTP_PORT [VERDICT]
//
// DATA_FILE holds the News=, Status= and Notification= texts, one a line, read at each request.
// GAME_FOLDER holds the spg_engine.exe and dxwnd.exe whose MD5s the checksum requests answer.
// UPDATE_FOLDER answers GET requests for http:// addresses by their path. VERDICT is what a hack
// report gets: recorded (the default), disconnect or shutdown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace StandIn
{
    public class ServerStandIn
    {
        public static string dataFile;
        public static string gameFolder;
        public static string updateFolder;
        public static string verdict = "recorded";

        /// <summary>Every message the heartbeat port has received, as "header;;msg".</summary>
        public static List<string> received = new List<string>();

        public static void Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: ServerStandIn.exe DATA_FILE GAME_FOLDER UPDATE_FOLDER HTTP_PORT [VERDICT]");
                return;
            }
            if (args.Length > 4)
            {
                verdict = args[4];
            }
            start(args[0], args[1], args[2], int.Parse(args[3]));
            Console.WriteLine("Server stand-in on 127.0.0.1: comms 21200, heartbeat 21500, updates " + args[3] + ", verdict " + verdict);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void start(string data, string game, string updates, int httpPort)
        {
            dataFile = data;
            gameFolder = game;
            updateFolder = updates;
            serve(21200, answerComms);
            serve(21500, answerHeartbeat);
            serve(httpPort, answerUpdates);
        }

        static void serve(int port, Action<NetworkStream> answer)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread acceptThread = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        using (client)
                        {
                            try
                            {
                                answer(client.GetStream());
                            }
                            catch (IOException)
                            {
                                // The launcher gave up on this connection.
                            }
                        }
                    });
                }
            });
            acceptThread.IsBackground = true;
            acceptThread.Start();
        }

        // Comms sends "Request:<Name>" and reads "Output:<Name>:<text>".
        static void answerComms(NetworkStream stream)
        {
            byte[] buffer = new byte[1000];
            int length = stream.Read(buffer, 0, buffer.Length);
            string name = Encoding.UTF8.GetString(buffer, 0, length).Replace("Request:", "");

            string text;
            if (name == "EngineChecksum")
            {
                text = md5(Path.Combine(gameFolder, "spg_engine.exe"));
            }
            else if (name == "WindowerChecksum")
            {
                text = md5(Path.Combine(gameFolder, "dxwnd.exe"));
            }
            else
            {
                text = readData(name);
            }

            string reply = name == "Notification" && text == "" ? "Output:EmptyNotification" : "Output:" + name + ":" + text;
            byte[] replyBytes = Encoding.UTF8.GetBytes(reply);
            stream.Write(replyBytes, 0, replyBytes.Length);
        }

        static string readData(string name)
        {
            foreach (string line in File.ReadAllLines(dataFile))
            {
                if (line.StartsWith(name + "="))
                {
                    return line.Substring(name.Length + 1);
                }
            }
            return "";
        }

        static string md5(string file)
        {
            using (MD5 hasher = MD5.Create())
            {
                return BitConverter.ToString(hasher.ComputeHash(File.ReadAllBytes(file))).Replace("-", "").ToLowerInvariant();
            }
        }

        // Heartbeat sends a 4-byte big-endian length and "header;;msg"; the reply is its length as 8
        // ASCII digits, then the reply.
        static void answerHeartbeat(NetworkStream stream)
        {
            byte[] lengthBytes = readExactly(stream, 4);
            int length = (lengthBytes[0] << 24) | (lengthBytes[1] << 16) | (lengthBytes[2] << 8) | lengthBytes[3];
            string message = Encoding.UTF8.GetString(readExactly(stream, length));
            lock (received)
            {
                received.Add(message);
            }

            string reply = message.StartsWith("hack;;") ? verdict : "alive";
            byte[] replyBytes = Encoding.UTF8.GetBytes(reply.Length.ToString("D8") + reply);
            stream.Write(replyBytes, 0, replyBytes.Length);
        }

        static byte[] readExactly(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int got = stream.Read(buffer, read, count - read);
                if (got == 0)
                {
                    throw new IOException("connection closed");
                }
                read += got;
            }
            return buffer;
        }

        // A proxy request names the whole address: "GET http://host/path HTTP/1.1".
        static void answerUpdates(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream);
            string[] requestLine = reader.ReadLine().Split(' ');
            while (reader.ReadLine() != "")
            {
            }

            string path = Uri.UnescapeDataString(new Uri(new Uri("http://localhost"), requestLine[1]).AbsolutePath);
            string file = Path.Combine(updateFolder, path.TrimStart('/'));
            bool found = requestLine[0] == "GET" && File.Exists(file);
            byte[] body = found ? File.ReadAllBytes(file) : new byte[0];
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + (found ? "200 OK" : "404 Not Found") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }
    }
}
