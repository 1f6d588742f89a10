using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SatChannelListEditor
{
    /// <summary>
    /// A plain telnet session for sending shell commands to a receiver. Received text is kept until a
    /// wait consumes it, so a prompt that arrived during an earlier, timed-out wait is still found.
    /// Prompts are matched ignoring case. The timeout is in seconds and applies to each wait.
    /// </summary>
    class TelnetConnection
    {
        private const byte IAC = 255;
        private const byte DONT = 254;
        private const byte DO = 253;
        private const byte WONT = 252;
        private const byte WILL = 251;
        private const byte SB = 250;
        private const byte SE = 240;
        private const byte OPT_ECHO = 1;
        private const byte OPT_SGA = 3;

        private string m_Hostname;
        private int m_Port;
        private int m_TimeoutSeconds;
        private TcpClient m_Client;
        private NetworkStream m_Stream;
        private List<byte> m_Pending = new List<byte>();
        private StringBuilder m_Received = new StringBuilder();
        private StringBuilder m_Log = new StringBuilder();
        private static readonly Encoding m_Encoding = Encoding.GetEncoding(28591);

        #region Constructor
        public TelnetConnection(string hostname, int port, int timeoutSeconds)
        {
            m_Hostname = hostname;
            m_Port = port;
            m_TimeoutSeconds = timeoutSeconds;
        }
        #endregion

        #region Properties
        private bool m_EnableLogging = false;
        public bool EnableLogging
        {
            get { return m_EnableLogging; }
            set { m_EnableLogging = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns false instead of throwing when the receiver cannot be reached in time.
        /// </summary>
        public bool Connect()
        {
            try
            {
                m_Client = new TcpClient();
                if (!m_Client.ConnectAsync(m_Hostname, m_Port).Wait(m_TimeoutSeconds * 1000))
                {
                    Disconnect();
                    return false;
                }
                m_Stream = m_Client.GetStream();
                return true;
            }
            catch (Exception)
            {
                Disconnect();
                return false;
            }
        }

        public void WaitAndSend(string waitFor, string send)
        {
            WaitFor(waitFor);
            Send(send);
        }

        public void SendAndWait(string send, string waitFor)
        {
            Send(send);
            WaitFor(waitFor);
        }

        /// <summary>
        /// Reads until the text has arrived and consumes everything up to its end. Throws a
        /// TimeoutException when it does not arrive in time and an IOException when the receiver
        /// closes the connection.
        /// </summary>
        public void WaitFor(string waitFor)
        {
            DateTime deadline = DateTime.Now.AddSeconds(m_TimeoutSeconds);
            while (true)
            {
                string received = m_Received.ToString();
                int index = received.IndexOf(waitFor, StringComparison.OrdinalIgnoreCase);
                if (index >= 0)
                {
                    m_Received.Remove(0, index + waitFor.Length);
                    return;
                }

                int remaining = (int)(deadline - DateTime.Now).TotalMilliseconds;
                if (remaining <= 0 || !m_Client.Client.Poll(remaining * 1000, SelectMode.SelectRead))
                {
                    throw new TimeoutException("Timed out waiting for '" + waitFor + "'");
                }

                byte[] buffer = new byte[1024];
                int count = m_Stream.Read(buffer, 0, buffer.Length);
                if (count == 0)
                {
                    throw new IOException("The connection was closed while waiting for '" + waitFor + "'");
                }
                for (int i = 0; i < count; i++)
                {
                    m_Pending.Add(buffer[i]);
                }
                ProcessPending();
            }
        }

        public string GetLogMessages()
        {
            return m_Log.ToString();
        }

        public void ClearLogMessages()
        {
            m_Log.Length = 0;
        }

        public void Disconnect()
        {
            if (m_Stream != null)
            {
                m_Stream.Close();
                m_Stream = null;
            }
            if (m_Client != null)
            {
                m_Client.Close();
                m_Client = null;
            }
        }

        /// <summary>
        /// Sends the text and a line end; a 0xFF byte is doubled as telnet requires.
        /// </summary>
        private void Send(string text)
        {
            List<byte> data = new List<byte>();
            foreach (byte b in m_Encoding.GetBytes(text + "\r\n"))
            {
                data.Add(b);
                if (b == IAC)
                {
                    data.Add(IAC);
                }
            }
            m_Stream.Write(data.ToArray(), 0, data.Count);
            if (m_EnableLogging)
            {
                m_Log.Append(text + "\r\n");
            }
        }

        /// <summary>
        /// Moves the received text to m_Received and answers option requests: only echo and
        /// suppress-go-ahead are accepted. A command cut off at the end of a read stays pending.
        /// </summary>
        private void ProcessPending()
        {
            StringBuilder text = new StringBuilder();
            int i = 0;
            while (i < m_Pending.Count)
            {
                byte b = m_Pending[i];
                if (b != IAC)
                {
                    if (b != 0)
                    {
                        text.Append((char)b);
                    }
                    i++;
                    continue;
                }
                if (i + 1 >= m_Pending.Count)
                {
                    break;
                }
                byte command = m_Pending[i + 1];
                if (command == IAC)
                {
                    text.Append((char)IAC);
                    i += 2;
                }
                else if (command == WILL || command == WONT || command == DO || command == DONT)
                {
                    if (i + 2 >= m_Pending.Count)
                    {
                        break;
                    }
                    byte option = m_Pending[i + 2];
                    if (command == DO)
                    {
                        m_Stream.Write(new byte[] { IAC, option == OPT_SGA ? WILL : WONT, option }, 0, 3);
                    }
                    else if (command == WILL)
                    {
                        m_Stream.Write(new byte[] { IAC, option == OPT_ECHO || option == OPT_SGA ? DO : DONT, option }, 0, 3);
                    }
                    i += 3;
                }
                else if (command == SB)
                {
                    int end = -1;
                    for (int j = i + 2; j + 1 < m_Pending.Count; j++)
                    {
                        if (m_Pending[j] == IAC && m_Pending[j + 1] == SE)
                        {
                            end = j + 2;
                            break;
                        }
                    }
                    if (end < 0)
                    {
                        break;
                    }
                    i = end;
                }
                else
                {
                    i += 2;
                }
            }
            m_Pending.RemoveRange(0, i);
            m_Received.Append(text.ToString());
            if (m_EnableLogging)
            {
                m_Log.Append(text.ToString());
            }
        }
        #endregion
    }
}
