using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace JALTETRA.WAR.Service.LogSender
{
    ///<summary>
    /// Builds a syslog line as RFC 3164 lays it out: "&lt;PRI&gt;Mmm dd hh:mm:ss HOSTNAME text".
    ///</summary>
    internal static class SyslogLine
    {
        internal static string Format(int facility, int level, string text)
        {
            DateTime ldtNow = DateTime.Now;
            // The day is padded with a space, not a zero ("Oct  1").
            string lstrStamp = ldtNow.ToString("MMM", CultureInfo.InvariantCulture) + " "
                + ldtNow.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2) + " "
                + ldtNow.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            return "<" + (facility * 8 + level).ToString(CultureInfo.InvariantCulture) + ">"
                + lstrStamp + " " + Dns.GetHostName() + " " + text;
        }
    }

    ///<summary>
    /// A syslog message sent by Client, one datagram.
    ///</summary>
    public class UDPMessage
    {
        internal readonly string Line;

        ///<summary>
        /// Constructor: the message's facility, level (severity) and text.
        ///</summary>
        public UDPMessage(int facility, int level, string text)
        {
            Line = SyslogLine.Format(facility, level, text);
        }
    }

    ///<summary>
    /// A syslog message sent by TCPClient, one line.
    ///</summary>
    public class TCPMessage
    {
        internal readonly string Line;

        ///<summary>
        /// Constructor: the message's facility, level (severity) and text.
        ///</summary>
        public TCPMessage(int facility, int level, string text)
        {
            Line = SyslogLine.Format(facility, level, text);
        }
    }

    ///<summary>
    /// Sends syslog messages over UDP to HostIp:Port.
    ///</summary>
    public class Client
    {
        public string HostIp { get; set; }
        public int Port { get; set; }

        ///<summary>
        /// Sends the message as one datagram; throws when it can't be sent.
        ///</summary>
        public void Send(UDPMessage message)
        {
            byte[] lbytData = Encoding.UTF8.GetBytes(message.Line);
            using (UdpClient ludoUdp = new UdpClient())
            {
                ludoUdp.Send(lbytData, lbytData.Length, HostIp, Port);
            }
        }
    }

    ///<summary>
    /// Sends syslog messages over TCP to HostIp:Port, one line each, on a connection it keeps.
    ///</summary>
    public class TCPClient
    {
        private TcpClient mudoConnection;
        private NetworkStream mStream;

        public string HostIp { get; set; }
        public int Port { get; set; }

        ///<summary>
        /// Sends the message followed by "\n"; connects on first use and again when the
        /// server closed the connection. Throws when the message can't be sent.
        ///</summary>
        public void SendTCP(TCPMessage message)
        {
            byte[] lbytData = Encoding.UTF8.GetBytes(message.Line + "\n");
            if (mudoConnection == null || Dropped())
            {
                Close();
                mudoConnection = new TcpClient();
                mudoConnection.Connect(HostIp, Port);
                mStream = mudoConnection.GetStream();
            }
            try
            {
                mStream.Write(lbytData, 0, lbytData.Length);
            }
            catch
            {
                // The next message connects again.
                Close();
                throw;
            }
        }

        // A connection the server closed polls readable with nothing to read.
        private bool Dropped()
        {
            Socket lSocket = mudoConnection.Client;
            return lSocket.Poll(0, SelectMode.SelectRead) && lSocket.Available == 0;
        }

        private void Close()
        {
            if (mudoConnection != null)
            {
                mudoConnection.Close();
                mudoConnection = null;
                mStream = null;
            }
        }
    }
}
