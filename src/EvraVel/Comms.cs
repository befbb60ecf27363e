using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Threading;


namespace EvraVel
{
    class Comms
    {
        public static IPAddress ip = IPAddress.Parse(Programmic.resolveIp());
        public static IPEndPoint serverAddress = new IPEndPoint(ip, Constants.commsPort);

        public static async Task<string> fetchNews()
        {

            return await Task.Run(() =>
            {

                bool retryLoop = true;
                int numberOfTries = 0;

                Socket tcpSocket = null;
                try
                {
                    string response = "";
                    while (retryLoop == true)
                    {
                        tcpSocket = new Socket(ip.AddressFamily,
                            SocketType.Stream, ProtocolType.Tcp);

                        tcpSocket.Connect(serverAddress);

                        byte[] requestBuffer = Encoding.UTF8.GetBytes("Request:News");
                        tcpSocket.Send(requestBuffer);
                        Thread.Sleep(500);

                        byte[] replyBuffer = new byte[1000];
                        int received = tcpSocket.Receive(replyBuffer);
                        response = Encoding.UTF8.GetString(replyBuffer, 0, received);
                        tcpSocket.Close();

                        if (response.Contains("Output:News") == false)
                        {
                            numberOfTries = numberOfTries + 1;
                            if (numberOfTries > 10)
                            {
                                return "The news board is unavailable at the moment.";
                            }
                        }
                        else
                        {
                            response = response.Substring(12);
                            retryLoop = false;
                        }
                    }

                    return response;
                }
                catch (Exception e)
                {
                    tcpSocket?.Close();
                    DebugPanel.getDebugPanel().addTextAndUpdate(e.ToString(), false);

                    return "The news board is unavailable at the moment.";
                }
            });
        }


        public static async Task<string> fetchServerStatus()
        {
            return await Task.Run(() =>
            {

                bool retryLoop = true;
                int numberOfTries = 0;

                Socket tcpSocket = null;
                try
                {
                    string response = "";
                    while (retryLoop == true)
                    {
                        tcpSocket = new Socket(ip.AddressFamily,
                            SocketType.Stream, ProtocolType.Tcp);

                        tcpSocket.Connect(serverAddress);

                        byte[] requestBuffer = Encoding.UTF8.GetBytes("Request:Status");
                        tcpSocket.Send(requestBuffer);
                        Thread.Sleep(200);

                        byte[] replyBuffer = new byte[1000];
                        int received = tcpSocket.Receive(replyBuffer);
                        response = Encoding.UTF8.GetString(replyBuffer, 0, received);
                        tcpSocket.Close();

                        if (response.Contains("Output:Status") == false)
                        {
                            numberOfTries = numberOfTries + 1;
                            if (numberOfTries > 4)
                            {
                                return "Server status is unavailable at the moment.";
                            }
                        }
                        else
                        {
                            response = response.Substring(14);
                            retryLoop = false;
                        }
                    }

                    return response;
                }
                catch (Exception e)
                {
                    tcpSocket?.Close();
                    DebugPanel.getDebugPanel().addTextAndUpdate(e.ToString(), false);

                    return "Server status is unavailable at the moment.";
                }
            });
        }

        public static async Task<string> fetchEngineChecksum()
        {
            return await Task.Run(() =>
            {
                bool retryLoop = true;
                int numberOfTries = 0;

                Socket tcpSocket = null;
                try
                {
                    string response = "";
                    while (retryLoop == true)
                    {
                        tcpSocket = new Socket(ip.AddressFamily,
                            SocketType.Stream, ProtocolType.Tcp);

                        tcpSocket.Connect(serverAddress);

                        byte[] requestBuffer = Encoding.UTF8.GetBytes("Request:EngineChecksum");
                        tcpSocket.Send(requestBuffer);
                        Thread.Sleep(200);

                        byte[] replyBuffer = new byte[1000];
                        int received = tcpSocket.Receive(replyBuffer);
                        response = Encoding.UTF8.GetString(replyBuffer, 0, received);
                        tcpSocket.Close();

                        if (response.Contains("Output:EngineChecksum") == false)
                        {
                            numberOfTries = numberOfTries + 1;
                            if (numberOfTries > 10)
                            {
                                return "Failed to validate engine checksum after 10 tries.";
                            }
                        }
                        else
                        {
                            response = response.Substring(22);
                            retryLoop = false;
                        }
                    }

                    return response;
                }
                catch (Exception e)
                {
                    tcpSocket?.Close();
                    DebugPanel.getDebugPanel().addTextAndUpdate(e.ToString(), false);

                    return "Failed to validate engine checksum.";
                }
            });
        }

        public static async Task<string> fetchWindowerChecksum()
        {
            return await Task.Run(() =>
            {
                bool retryLoop = true;
                int numberOfTries = 0;

                Socket tcpSocket = null;
                try
                {
                    string response = "";
                    while (retryLoop == true)
                    {
                        tcpSocket = new Socket(ip.AddressFamily,
                            SocketType.Stream, ProtocolType.Tcp);

                        tcpSocket.Connect(serverAddress);

                        byte[] requestBuffer = Encoding.UTF8.GetBytes("Request:WindowerChecksum");
                        tcpSocket.Send(requestBuffer);
                        Thread.Sleep(200);

                        byte[] replyBuffer = new byte[1000];
                        int received = tcpSocket.Receive(replyBuffer);
                        response = Encoding.UTF8.GetString(replyBuffer, 0, received);
                        tcpSocket.Close();

                        if (response.Contains("Output:WindowerChecksum") == false)
                        {
                            numberOfTries = numberOfTries + 1;
                            if (numberOfTries > 10)
                            {
                                return "Failed to validate windower checksum after 10 tries.";
                            }
                        }
                        else
                        {
                            response = response.Substring(24);
                            retryLoop = false;
                        }
                    }

                    return response;
                }
                catch (Exception e)
                {
                    tcpSocket?.Close();
                    DebugPanel.getDebugPanel().addTextAndUpdate(e.ToString(), false);

                    return "Failed to validate windower checksum.";
                }
            });
        }

        public async static Task<string> fetchNotification()
        {
            return await Task.Run(() =>
            {
                bool retryLoop = true;
                int numberOfTries = 0;

                Socket tcpSocket = null;
                try
                {
                    string response = "";
                    while (retryLoop == true)
                    {
                        tcpSocket = new Socket(ip.AddressFamily,
                            SocketType.Stream, ProtocolType.Tcp);

                        tcpSocket.Connect(serverAddress);

                        byte[] requestBuffer = Encoding.UTF8.GetBytes("Request:Notification");
                        tcpSocket.Send(requestBuffer);
                        Thread.Sleep(200);

                        byte[] replyBuffer = new byte[1000];
                        int received = tcpSocket.Receive(replyBuffer);
                        response = Encoding.UTF8.GetString(replyBuffer, 0, received);
                        tcpSocket.Close();

                        if (response.Contains("Output:EmptyNotification") == true)
                        {
                            DebugPanel.getDebugPanel().addTextAndUpdate("Notification empty, not displaying.", false);

                            return "";
                        }
                        else if (response.Contains("Output:Notification") == false)
                        {
                            numberOfTries = numberOfTries + 1;
                            if (numberOfTries > 4)
                            {
                                DebugPanel.getDebugPanel().addTextAndUpdate("Failed to retrieve Notification after 4 tries.", false);

                                return "";
                            }
                        }
                        else
                        {
                            response = response.Substring(20);
                            retryLoop = false;
                        }
                    }

                    return response;
                }
                catch (Exception e)
                {
                    tcpSocket?.Close();
                    DebugPanel debugPanel = DebugPanel.getDebugPanel();
                    debugPanel.addTextAndUpdate(e.ToString(), false);
                    debugPanel.addTextAndUpdate("Failed to receive notification.", false);

                    return "";
                }
            });
        }
    }
}
