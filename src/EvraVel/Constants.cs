using System.Windows.Forms;
using System.Net.Sockets;

namespace EvraVel
{
    class Constants
    {
        public static int commsPort = 21200;
        public static string version = "3.0.1";
        public static string updaterXml = "http://updates.game.example/client/updater/update.xml";
    }
}
