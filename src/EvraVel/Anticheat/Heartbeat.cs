/*
 * Talks to the game server over TCP. Each sendMessageAndReceive call opens a new connection, sends
 * one length-prefixed "header;;msg" message, reads one length-prefixed reply and closes the
 * socket. startHeartbeatTick sends "heartbeat;;tick" every two seconds while the launcher is not
 * idle, and kills the game once too many calls fail in a row. The fail counter is shared with
 * every other caller, such as the AntiProgramRun watcher. Failures are reported as returned
 * strings rather than thrown.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace EvraVel.Anticheat
{
    internal class Heartbeat
    {
        public static int port = 21500;
        /// <summary>
        /// The address is resolved once, when the class is first used. The log lines call resolveIp
        /// again, so a later change in its result shows up in the logs but not in where connections
        /// go.
        /// </summary>
        public static IPAddress ip = IPAddress.Parse(Programmic.resolveIp());
        public static IPEndPoint serverAddress = new IPEndPoint(ip, port);
        /// <summary>
        /// Each failed connect, send or receive adds one, and each successful step sets it back to
        /// 0. Increments use Interlocked, but the resets are plain writes.
        /// </summary>
        public static int consecutiveFails = 0;

        public static void startHeartbeatTick()
        {

            // The check is strictly greater-than, so the loop stops on the pass after the 11th
            // failure in a row: 11 is greater than 10, while 10 is not.
            int maxConsecutiveFailsAllowed = 10;

            while (true)
            {
                if (!Programmic.isLauncherInIdleState())
                {
                    // Check fail counter
                    if (consecutiveFails > maxConsecutiveFailsAllowed)
                    {
                        DebugPanel.getDebugPanel().addTextAndUpdate("Fail counter > retries, stopping.");
                        MessageBox.Show("Could not reach servers, please try again later.", "SPGENS");
                        AntiCheat.killGame();
                        // Return ends the heartbeat loop for good. Nothing in this method starts
                        // it again.
                        return;
                    }

                    // The reply is discarded here. Only the effect on consecutiveFails counts
                    // toward the limit.
                    sendMessageAndReceive("heartbeat", "tick");
                    DebugPanel.getDebugPanel().addTextAndUpdate("Fail counter: " + consecutiveFails);
                }
                else
                {
                    DebugPanel.getDebugPanel().addTextAndUpdate("[HEARTBEAT] Game not running, setting consecutiveFails to 0 and passing");
                    // Resetting while idle keeps failures from an earlier game session from
                    // counting toward the limit in the next one.
                    consecutiveFails = 0;
                }



                // Wait 2seconds
                Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Returns the reply text, an error string if connect, send, length parsing or reading
        /// fails, or "" if the server announces a zero-length reply.
        /// </summary>
        public static string sendMessageAndReceive(string header, string msg)
        {
            DebugPanel.getDebugPanel().addTextAndUpdate("Attempt to heartbeat");
            Socket clientSocket = new Socket(ip.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            try
            {
                // Connect to the server
                clientSocket.Connect(serverAddress);
                // A successful connect alone resets the counter, before any data is exchanged.
                consecutiveFails = 0;
            }
            catch (SocketException exception)
            {
                DebugPanel.getDebugPanel().addTextAndUpdate("----------\nFailed to connect to " + Programmic.resolveIp() + "@" + port);
                DebugPanel.getDebugPanel().addTextAndUpdate(exception + "\n----------\n");
                Interlocked.Increment(ref consecutiveFails);
                clientSocket.Close();
                return "ERROR";
            }

            // For example, header "hack" and msg "program_run_ce" give "hack;;program_run_ce".
            string message = header + ";;" + msg;
            DebugPanel.getDebugPanel().addTextAndUpdate("  - MESSAGE SENT: " + message);

            byte[] messageBuffer = Encoding.UTF8.GetBytes(message);

            // length int
            byte[] lengthBuffer = BitConverter.GetBytes(messageBuffer.Length);
            // The prefix is the 4-byte int from BitConverter with its bytes reversed, so on a
            // little-endian machine it goes out big-endian. For example, "hack;;program_run_ce" is
            // 20 UTF-8 bytes, sent as the prefix 00 00 00 14.
            Array.Reverse(lengthBuffer);
            try
            {
                clientSocket.Send(lengthBuffer); // Send length

                // message
                clientSocket.Send(messageBuffer); // Send message
            }
            catch (SocketException exception)
            {
                DebugPanel.getDebugPanel().addTextAndUpdate("----------\nFailed to send data to " + Programmic.resolveIp() + "@" + port);
                DebugPanel.getDebugPanel().addTextAndUpdate(exception + "\n----------\n");
                Interlocked.Increment(ref consecutiveFails);
                clientSocket.Close();
                return "ERROR";
            }


            return receiveMessage(clientSocket);
        }

        // RECEIVE MESSAGE
        private static string receiveMessage(Socket clientSocket)
        {
            // The reply's length arrives in a different form from the request's. It comes as up to
            // 8 bytes of digit text, not as a binary int.
            byte[] lengthBuffer = new byte[8];
            try
            {
                clientSocket.Receive(lengthBuffer);
                consecutiveFails = 0;
            }
            catch (SocketException exception)
            {
                DebugPanel.getDebugPanel().addTextAndUpdate("----------\nFailed to receive data from " + Programmic.resolveIp() + "@" + port);
                DebugPanel.getDebugPanel().addTextAndUpdate(exception + "\n----------\n");
                Interlocked.Increment(ref consecutiveFails);
                clientSocket.Close();
                return "ERRORs";
            }

            // Remove null-terminators
            string lenStr = "";
            // Bytes not filled by Receive stay 0 and decode to NUL characters, which the digit
            // filter below drops.
            string str = Encoding.UTF8.GetString(lengthBuffer, 0, 8);
            // Only digit characters are kept, so padding is dropped. For example, "42" followed by
            // six NULs gives 42. With no digits, int.Parse throws and "ERROR" is returned.
            for (int i = 0; i < str.Length; i++)
            {
                char chr = str[i];
                if (Char.IsNumber(chr))
                {
                    lenStr += chr;
                }
            }

            int incomingLength = 0;

            try
            {
                incomingLength = int.Parse(lenStr);
            }
            catch (Exception e)
            {
                DebugPanel.getDebugPanel().addTextAndUpdate("'" + lenStr + "' - Digit parse issue? - " + e);

                clientSocket.Close();
                return "ERROR";
            }

            // Eight digits are at most 99999999, which fits in an int, so the allocation size
            // always comes from a parse that succeeded.
            byte[] messageBuffer = new byte[incomingLength];

            // Calculate sleep-time for slower connections based on msg length.
            int sleepTime = (incomingLength / 20);
            if (sleepTime < 30) { sleepTime = 0; }
            Thread.Sleep(sleepTime);

            // Receive the Message
            if (incomingLength > 0)
            {
                try
                {
                    // A longer or slower reply arrives in several parts.
                    int read = 0;
                    while (read < incomingLength)
                    {
                        int got = clientSocket.Receive(messageBuffer, read, incomingLength - read, SocketFlags.None);
                        // A zero-byte read means the peer closed the connection. The loop then
                        // stops with the rest of the buffer still zero, and those trailing NULs
                        // are trimmed below.
                        if (got == 0)
                        {
                            break;
                        }
                        read += got;
                    }
                    consecutiveFails = 0;
                }
                catch (SocketException exception)
                {
                    DebugPanel.getDebugPanel().addTextAndUpdate("----------\nFailed to receive data from " + Programmic.resolveIp() + "@" + port);
                    DebugPanel.getDebugPanel().addTextAndUpdate(exception + "\n----------\n");
                    Interlocked.Increment(ref consecutiveFails);
                    clientSocket.Close();
                    return "ERROR";
                }

                // Return out
                string outMsg = Encoding.UTF8.GetString(messageBuffer);
                // Strips trailing CR, LF and NUL characters, including the padding left by a short
                // read.
                outMsg = outMsg.TrimEnd(new[] { '\r', '\n', '\0' });
                DebugPanel.getDebugPanel().addTextAndUpdate("  - MESSAGE RECEIVED: " + outMsg);
                clientSocket.Close();
                return outMsg;
            }
            else
            {
                clientSocket.Close();
                // The cursor is reset to the arrow only on this empty-reply path.
                Cursor.Current = Cursors.Arrow;
                return "";
            }

        }

    }
}
