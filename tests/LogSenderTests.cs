/*
 * Checks that the syslog senders deliver RFC 3164 lines over UDP and TCP to loopback listeners on
 * system-chosen ports, and that a TCP send to a closed port throws.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using JALTETRA.WAR.Service.LogSender;
using Xunit;

namespace JALTETRA.Tests
{
    public class LogSenderTests
    {
        // "<PRI>Mmm dd hh:mm:ss host text" (RFC 3164).
        static void AssertSyslog(int pri, string text, string line)
        {
            // The day of the month is space-padded, so it starts with a space or 1–3; the text is
            // escaped so it matches literally and must end the line.
            Assert.Matches("^<" + pri + @">[A-Z][a-z]{2} [ 123]\d \d\d:\d\d:\d\d \S+ " + Regex.Escape(text) + "$", line);
        }

        [Fact]
        public void SyslogMessagesReachUdpAndTcpListeners()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndPoint.
            using (UdpClient udpServer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // The timeout turns a lost datagram into a failure instead of a hang.
                udpServer.Client.ReceiveTimeout = 5000;
                Client client = new Client();
                client.Port = ((IPEndPoint)udpServer.Client.LocalEndPoint).Port;
                client.HostIp = "127.0.0.1";
                client.Send(new UDPMessage(1, 4, "udp first"));
                client.Send(new UDPMessage(1, 4, "udp second"));

                IPEndPoint from = null;
                // Priority 12 fits facility 1 × 8 + severity 4; the (0, 0) message below gives 0.
                AssertSyslog(12, "udp first", Encoding.UTF8.GetString(udpServer.Receive(ref from)));
                AssertSyslog(12, "udp second", Encoding.UTF8.GetString(udpServer.Receive(ref from)));
            }

            TcpListener tcpServer = new TcpListener(IPAddress.Loopback, 0);
            tcpServer.Start();
            int port = ((IPEndPoint)tcpServer.LocalEndpoint).Port;
            TCPClient tcpClient = new TCPClient();
            tcpClient.Port = port;
            tcpClient.HostIp = "127.0.0.1";
            tcpClient.SendTCP(new TCPMessage(1, 4, "tcp first"));
            tcpClient.SendTCP(new TCPMessage(0, 0, "tcp second"));
            // Both sends happen before the accept, and both lines are then read from the one
            // accepted connection.
            using (TcpClient accepted = tcpServer.AcceptTcpClient())
            {
                accepted.ReceiveTimeout = 5000;
                StreamReader reader = new StreamReader(accepted.GetStream());
                AssertSyslog(12, "tcp first", reader.ReadLine());
                AssertSyslog(0, "tcp second", reader.ReadLine());
            }
            tcpServer.Stop();

            // Nothing listens on that port any more.
            TCPClient unheard = new TCPClient();
            unheard.Port = port;
            unheard.HostIp = "127.0.0.1";
            // With the listener stopped the connection is refused, and the exception reaches the
            // caller.
            Assert.Throws<SocketException>(() => unheard.SendTCP(new TCPMessage(1, 4, "lost")));
        }
    }
}
