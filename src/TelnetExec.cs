/*
 * Runs shell commands on a remote host over telnet and returns their output as text. The
 * constructor opens the TCP connection with two-second read timeouts, and Connect must follow.
 * Connect sends a fixed option offer, answers the server's option requests until plain data
 * arrives, then sends the username and password, sleeping waitTime and reading after each.
 * RunCommand sends one line, sleeps, reads, and cuts the echoed command and trailing prompt out of
 * the reply; Close releases the stream and socket. All reads share readBuffer, and pStatus carries
 * the option parser's state across reads.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.IO;
using System.Threading;

namespace NixManager
{
    /// <summary>
    /// Telnet Execute
    /// </summary>
    public class TelnetExec
    {
        /// <summary>
        /// STAT_NEGOTIATION equals PSTAT_NONE, so in the starting state the first plain byte
        /// Connect sees ends the negotiation.
        /// </summary>
        private const int STAT_NEGOTIATION  = 1;
        private const int STAT_USERNAME_SENT = 2;
        private const int STAT_PASSWORD_SENT = 3;
        private const int STAT_COMMAND_SENT = 4;

        private const int PSTAT_NONE = 1;
        private const int PSTAT_IAC  = 2;
        private const int PSTAT_SB   = 3;
        private const int PSTAT_WONT = 4;
        private const int PSTAT_DONT = 5;
        private const int PSTAT_DO   = 6;
        private const int PSTAT_WILL = 7;

        private const int MAX_READ_SIZE = 65536;
        private const int MAX_TELNET_COMMAND_SIZE = 3;

        private const int DEFAULT_COLUMN = 80;
        private const int DEFAULT_ROW = 24;

        /// <summary>
        /// Telnet client session negotiation data
        /// </summary>
        private byte[] negotiationData = new byte[] {
                                  TelnetConst.cmd.IAC, TelnetConst.cmd.WONT, TelnetConst.opt.AUTH, 
                                  TelnetConst.cmd.IAC, TelnetConst.cmd.WONT, TelnetConst.opt.ENCRYPT, 
                                  TelnetConst.cmd.IAC, TelnetConst.cmd.WONT, TelnetConst.opt.ENVIRON, 
                                  TelnetConst.cmd.IAC, TelnetConst.cmd.WONT, TelnetConst.opt.NEWENV, 
                                  TelnetConst.cmd.IAC, TelnetConst.cmd.WILL, TelnetConst.opt.TTYPE, 
                                  TelnetConst.cmd.IAC, TelnetConst.cmd.WILL, TelnetConst.opt.SGA,  
                                  TelnetConst.cmd.IAC, TelnetConst.cmd.WILL, TelnetConst.opt.NAWS };
        private ASCIIEncoding   asciiEncoder;           // converter to ascii (send)
        private TcpClient       tcpClient;              // the telnet connection
        private Stream          stream;                 // stream coonection
        private byte[]          readBuffer;             // buffer of read data
        private byte[]          telnetCommandBuffer;    // buffer of read telnet command
        private int             bytesRead;              // byte read
        private string          username;               // username telnet
        private string          password;               // password telnet
        private int             waitTime;               // waiting time after send command
        private int             pStatus;                // telnet process status
        
        /// <summary>
        /// Initializing class
        /// </summary>
        public TelnetExec(string ip, int port, string username, string password, int waitTime)
        {
            try
            {
                // A refused or unreachable host surfaces as TcpClient's own exception, rethrown
                // unchanged.
                this.tcpClient            = new TcpClient(ip, port);
            }
            catch
            {
                throw;
            }

            tcpClient.ReceiveBufferSize   = MAX_READ_SIZE;
            tcpClient.ReceiveTimeout      = 2000;
            this.stream                   = tcpClient.GetStream();
            // After two seconds without data, Read throws IOException instead of blocking. That
            // exception ends ReadAll's loop, but inside Connect's negotiation loop it escapes to
            // the caller.
            stream.ReadTimeout            = 2000;
            this.readBuffer               = new byte[MAX_READ_SIZE];
            this.telnetCommandBuffer      = new byte[MAX_TELNET_COMMAND_SIZE];
          
            this.pStatus                  = STAT_NEGOTIATION;

            this.username                 = username;
            this.password                 = password;
            this.waitTime                 = waitTime;

            this.asciiEncoder             = new ASCIIEncoding();
        }

        /// <summary>
        /// Sending telnet command
        /// </summary>
        /// <param name="command"></param>
        /// <param name="code"></param>
        private void SendTelnetIAC(byte command, byte code )
        {
            telnetCommandBuffer[0] = TelnetConst.cmd.IAC;
            telnetCommandBuffer[1] = command;
            telnetCommandBuffer[2] = code;

            stream.Write( telnetCommandBuffer, 0, MAX_TELNET_COMMAND_SIZE );
            stream.Flush();
        }

        private void SendTerminalTypeToServer()
        {
            byte[] data = new byte[] {TelnetConst.cmd.IAC, TelnetConst.cmd.SB, TelnetConst.opt.TTYPE, 0, 65, 78, 83, 73, TelnetConst.cmd.IAC, TelnetConst.cmd.SE};
            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        private byte[] IntToBytes(int a)
        {
            // Splits a value into a high and a low byte, as the window-size subnegotiation carries
            // them: 80 gives {0, 80} and 300 gives {1, 44}.
            byte[] left = new byte[2];
            left[0] = (byte)(a / 256);
            left[1] = (byte)(a % 256);

            return left;
        }

        private void SendWindowSizeToServer()
        {
            byte[] left = IntToBytes(DEFAULT_COLUMN);
            byte[] right = IntToBytes(DEFAULT_ROW);

            // With 80 columns and 24 rows, bytes 6 to 9 become 0, 80, 0, 24.
            byte[] data = new byte[] {TelnetConst.cmd.IAC, TelnetConst.cmd.WILL, TelnetConst.opt.NAWS, TelnetConst.cmd.IAC, TelnetConst.cmd.SB, TelnetConst.opt.NAWS, 0, 0, 0, 0, TelnetConst.cmd.IAC, TelnetConst.cmd.SE};
            data[6] = left[0];
            data[7] = left[1];
            data[8] = right[0];
            data[9] = right[1];

            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        /// <summary>
        /// Connect and negotiate the session
        /// </summary>
        public void Connect()
        {
            // sending negotiation data
            stream.Write(this.negotiationData,0,this.negotiationData.Length);
            stream.Flush();

            // The offer just sent refuses AUTH, ENCRYPT, ENVIRON and NEWENV with WONT and offers
            // TTYPE, SGA and NAWS with WILL.
            bool loop = true;

            while (loop)
            {
                // reading data
                bytesRead = stream.Read(this.readBuffer, 0, MAX_READ_SIZE);

                if (bytesRead == 0) {
                    throw new Exception("Unexpected disconnection");
                }
                // process telnet command
                for (int i = 0, t = bytesRead; i < t; i++)
                {
                    byte b = readBuffer[i];
                    // An IAC byte starts a new command from any state. The same byte then reaches
                    // the PSTAT_IAC case, where it matches no command code, so the following byte
                    // picks the command.
                    if (b == TelnetConst.cmd.IAC) {
                        this.pStatus = PSTAT_IAC;
                    }
                    switch (this.pStatus)
                    {
                        case PSTAT_IAC:
                            switch (b)
                            {
                                case TelnetConst.cmd.WILL:
                                    this.pStatus = PSTAT_WILL;
                                    break;
                                case TelnetConst.cmd.WONT:
                                    this.pStatus = PSTAT_WONT;
                                    break;
                                case TelnetConst.cmd.DONT:
                                    this.pStatus = PSTAT_DONT;
                                    break;
                                case TelnetConst.cmd.DO:
                                    this.pStatus = PSTAT_DO;
                                    break;
                                case TelnetConst.cmd.SB:
                                    this.pStatus = PSTAT_SB;
                                    break;
                                case TelnetConst.cmd.SE:
                                    this.pStatus = PSTAT_NONE;
                                    break;
                            }
                            break;

                        // Example: IAC WILL ECHO passes through PSTAT_IAC and PSTAT_WILL and is
                        // answered with IAC DO ECHO. Likewise, WONT x is answered with DONT x, and
                        // DONT x with WONT x.
                        case PSTAT_WILL:
                            this.SendTelnetIAC(TelnetConst.cmd.DO, b);
                            this.pStatus = PSTAT_NONE;
                            break;

                        case PSTAT_WONT:
                            this.SendTelnetIAC(TelnetConst.cmd.DONT, b);
                            this.pStatus = PSTAT_NONE;
                            break;

                        case PSTAT_DONT:
                            this.SendTelnetIAC(TelnetConst.cmd.WONT, b);
                            this.pStatus = PSTAT_NONE;
                            break;

                        case PSTAT_DO:
                            // For requests to enable an option, ECHO and TTYPE are accepted with
                            // WILL, NAWS is answered by sending the window size, and anything else
                            // is refused with WONT.
                            switch (b)
                            {
                                case TelnetConst.opt.ECHO:
                                    this.SendTelnetIAC(TelnetConst.cmd.WILL, b);
                                    break;

                                case TelnetConst.opt.TTYPE:
                                    this.SendTelnetIAC(TelnetConst.cmd.WILL, b);
                                    break;

                                case TelnetConst.opt.NAWS:
                                    this.SendWindowSizeToServer();
                                    break;

                                default:
                                    this.SendTelnetIAC(TelnetConst.cmd.WONT, b);
                                    break;
                            }

                            this.pStatus = PSTAT_NONE;

                            break;

                        case PSTAT_SB:
                            // Bytes inside a subnegotiation are skipped until the next IAC. A
                            // TTYPE option triggers the terminal-type reply, and the extra i++
                            // skips the byte after it.
                            if (b == TelnetConst.opt.TTYPE)
                            {
                                this.SendTerminalTypeToServer();
                                i++;
                            }
                            break;
                        
                        case PSTAT_NONE:
                            // The first byte outside a command ends negotiation after this read.
                            // The rest of the buffer is still scanned, so later commands in it are
                            // answered, but its plain data is not kept.
                            loop = false;
                            break;
                    }
                }
            }

            // ReadAll(1) makes a single Read, which yields an empty string if nothing arrives
            // within two seconds.
            string res = this.ReadAll(1);   // read the login prompt
            if (res == null)
            {
                throw new Exception();
            }

            // sending username

            this.SendString(this.username);
            Thread.Sleep(this.waitTime);

            res = this.ReadAll(1);          // read the password prompt
            if (res == null)
            {
                throw new Exception();
            }

            // sending password

            this.SendString(this.password);
            Thread.Sleep(this.waitTime);

            // expecting the command line prompt

            res = this.ReadAll(1);          // read from buffer server
            if (res == null)
            {
                throw new Exception();
            }

            res = res.Trim();

            // An empty reply after the password makes the index -1, which throws and is reported
            // as a failure. Otherwise the last non-blank character decides: ':' is rejected as an
            // invalid account, while something like '$' passes.
            char ch = ' ';

            try
            {
                ch = res[res.Length - 1];
            }
            catch
            {
                throw new Exception();
            }

            if (ch == ':')
            {
                throw new Exception("Invalid account");
            }
        }

        /// <summary>
        /// Execute single command on Telnet server
        /// </summary>
        /// <param name="command">command</param>
        public string RunCommand(string command, int maxResultRead)
        {
            // Send the command to telnet server
            this.SendString(command);
            Thread.Sleep(this.waitTime);

            string res = this.ReadAll(maxResultRead);

            if (string.IsNullOrEmpty(res))
            {
                return "";
            }

            // The echoed command marks where the output starts. If it is not found, null is
            // returned, and an empty read returns an empty string.
            int commandPos = res.IndexOf(command);
            if( commandPos >= 0 )
            {
                string b = new string(res.ToCharArray(), commandPos + command.Length, res.Length - commandPos - command.Length);

                // Only the end is trimmed here, so the newline after the echo stays in front of
                // the prompt even when the command printed nothing.
                b = b.TrimEnd();

                // Example: for the reply "ls\r\na\r\nb\r\n$ ", b is "\r\na\r\nb\r\n$" at this
                // point. Its last '\n' is at 7, so keeping 6 characters drops the prompt and the
                // '\r' before it, and TrimStart leaves "a\r\nb".
                int lastCharPos = b.LastIndexOf('\n');
                
                if(lastCharPos >= 0)
                {
                    b = new string(b.ToCharArray(), 0, lastCharPos - 1);
                }

                return b.TrimStart();
            }
            
            return null;
        }

        /// <summary>
        /// Close Telnet connection
        /// </summary>
        public void Close()
        {
            // Each close has its own try, so a failure closing the stream still lets the socket
            // close, and errors are discarded.
            try
            {
                this.stream.Close();
            }
            catch
            {
            }

            try
            {
                this.tcpClient.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Read all data from buffer
        /// </summary>
        /// <returns></returns>
        public string ReadAll(int maxResultRead)
        {
            string res = "";
            // maxResultRead counts Read calls, not bytes. Each call appends whatever has arrived,
            // up to 65536 bytes, and the loop stops early when a read times out or fails.
            for (int i = 0; i < maxResultRead; i++)
            {
                try
                {
                    int n = stream.Read(this.readBuffer, 0, MAX_READ_SIZE);

                    if (n < 0)
                    {
                        break;
                    }

                    res = res + this.asciiEncoder.GetString(readBuffer, 0, n);
                }
                catch
                {
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Sending string to server
        /// </summary>
        /// <param name="str">command text</param>
        private void SendString(string str)
        {
            string newLineStr = str + "\r";
            // Only a carriage return ends the line. The byte count equals newLineStr.Length
            // because ASCII encoding writes one byte per character.
            stream.Write(this.asciiEncoder.GetBytes(newLineStr), 0, newLineStr.Length);
            stream.Flush();
        }
    }
}
