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
                int numberOfTriesLeft = 0;

                Socket tcpSocket = null;
                try
                {
                    string response = "";
                    while (retryLoop == true)
                    {
                        tcpSocket = new Socket(ip.AddressFamily,
                            SocketType.Stream, ProtocolType.Tcp);

                        tcpSocket.Connect(serverAddress);

                        string dataRead = "Request:News";
                        byte[] msgRead = Encoding.UTF8.GetBytes(dataRead);
                        tcpSocket.Send(msgRead);
                        Thread.Sleep(500);

                        byte[] msgWrite = new byte[1000];
                        int received = tcpSocket.Receive(msgWrite);
                        response = Encoding.UTF8.GetString(msgWrite, 0, received);
                        tcpSocket.Close();

                        if (response.Contains("Output:News") == false)
                        {
                            numberOfTriesLeft = numberOfTriesLeft + 1;
                            if (numberOfTriesLeft > 10)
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
                    DebugPanel debugPanel = DebugPanel.getDebugPanel();
                    debugPanel.addTextAndUpdate(e.ToString(), false);

                    return "The news board is unavailable at the moment.";
                }
            });
        }


        public static async Task<string> fetchServerStatus()
        {
            return await Task.Run(() =>
            {

                bool retryLoop = true;
                int numberOfTriesLeft = 0;

                Socket tcpSocket = null;
                try
                {
                    string response = "";
                    while (retryLoop == true)
                    {
                        tcpSocket = new Socket(ip.AddressFamily,
                            SocketType.Stream, ProtocolType.Tcp);

                        tcpSocket.Connect(serverAddress);

                        string dataRead = "Request:Status";
                        byte[] msgRead = Encoding.UTF8.GetBytes(dataRead);
                        tcpSocket.Send(msgRead);
                        Thread.Sleep(200);

                        byte[] msgWrite = new byte[1000];
                        int received = tcpSocket.Receive(msgWrite);
                        response = Encoding.UTF8.GetString(msgWrite, 0, received);
                        tcpSocket.Close();

                        if (response.Contains("Output:Status") == false)
                        {
                            numberOfTriesLeft = numberOfTriesLeft + 1;
                            if (numberOfTriesLeft > 4)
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
                    DebugPanel debugPanel = DebugPanel.getDebugPanel();
                    debugPanel.addTextAndUpdate(e.ToString(), false);

                    return "Server status is unavailable at the moment.";
                }
            });
        }

        public static async Task<string> fetchEngineChecksum()
        {
            return await Task.Run(() =>
            {
                bool retryLoop = true;
                int numberOfTriesLeft = 0;

                Socket tcpSocket = null;
                try
                {
                    string response = "";
                    while (retryLoop == true)
                    {
                        tcpSocket = new Socket(ip.AddressFamily,
                            SocketType.Stream, ProtocolType.Tcp);

                        tcpSocket.Connect(serverAddress);

                        string dataRead = "Request:EngineChecksum";
                        byte[] msgRead = Encoding.UTF8.GetBytes(dataRead);
                        tcpSocket.Send(msgRead);
                        Thread.Sleep(200);

                        byte[] msgWrite = new byte[1000];
                        int received = tcpSocket.Receive(msgWrite);
                        response = Encoding.UTF8.GetString(msgWrite, 0, received);
                        tcpSocket.Close();

                        if (response.Contains("Output:EngineChecksum") == false)
                        {
                            numberOfTriesLeft = numberOfTriesLeft + 1;
                            if (numberOfTriesLeft > 10)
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
                    DebugPanel debugPanel = DebugPanel.getDebugPanel();
                    debugPanel.addTextAndUpdate(e.ToString(), false);

                    return "Failed to validate engine checksum.";
                }
            }); ;
        }

        public static async Task<string> fetchWindowerChecksum()
        {
            return await Task.Run(() =>
            {
                bool retryLoop = true;
                int numberOfTriesLeft = 0;

                Socket tcpSocket = null;
                try
                {
                    string response = "";
                    while (retryLoop == true)
                    {
                        tcpSocket = new Socket(ip.AddressFamily,
                            SocketType.Stream, ProtocolType.Tcp);

                        tcpSocket.Connect(serverAddress);

                        string dataRead = "Request:WindowerChecksum";
                        byte[] msgRead = Encoding.UTF8.GetBytes(dataRead);
                        tcpSocket.Send(msgRead);
                        Thread.Sleep(200);

                        byte[] msgWrite = new byte[1000];
                        int received = tcpSocket.Receive(msgWrite);
                        response = Encoding.UTF8.GetString(msgWrite, 0, received);
                        tcpSocket.Close();

                        if (response.Contains("Output:WindowerChecksum") == false)
                        {
                            numberOfTriesLeft = numberOfTriesLeft + 1;
                            if (numberOfTriesLeft > 10)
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
                    DebugPanel debugPanel = DebugPanel.getDebugPanel();
                    debugPanel.addTextAndUpdate(e.ToString(), false);

                    return "Failed to validate windower checksum.";
                }
            }); ;
        }

        public async static Task<string> fetchNotification()
        {
            return await Task.Run(() =>
            {
                bool retryLoop = true;
                int numberOfTriesLeft = 0;

                Socket tcpSocket = null;
                try
                {
                    string response = "";
                    while (retryLoop == true)
                    {
                        tcpSocket = new Socket(ip.AddressFamily,
                            SocketType.Stream, ProtocolType.Tcp);

                        tcpSocket.Connect(serverAddress);

                        string dataRead = "Request:Notification";
                        byte[] msgRead = Encoding.UTF8.GetBytes(dataRead);
                        tcpSocket.Send(msgRead);
                        Thread.Sleep(200);

                        byte[] msgWrite = new byte[1000];
                        int received = tcpSocket.Receive(msgWrite);
                        response = Encoding.UTF8.GetString(msgWrite, 0, received);
                        tcpSocket.Close();

                        if (response.Contains("Output:EmptyNotification") == true)
                        {
                            DebugPanel debugPanelFine = DebugPanel.getDebugPanel();
                            debugPanelFine.addTextAndUpdate("Notification empty, not displaying.", false);

                            return "";
                        }
                        else if (response.Contains("Output:Notification") == false)
                        {
                            numberOfTriesLeft = numberOfTriesLeft + 1;
                            if (numberOfTriesLeft > 4)
                            {
                                DebugPanel debugPanel = DebugPanel.getDebugPanel();
                                debugPanel.addTextAndUpdate("Failed to retrieve Notification after 4 tries.", false);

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
