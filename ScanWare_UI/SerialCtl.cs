using System;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace ScanWare_UI
{
    // The serial link to the scanner: one command out, the reply in StrReceiveMsg.
    //
    // Wire format (the scanner stand-in, stubs/scanner.c, speaks the same):
    //   command  '@' + cmd, a, b as 4-byte little-endian ints, each turned into 8 bytes by
    //            Module1.set_uchar, then the data bytes the same way, then '\n'
    //   query    '$' + text + '\n' (Command_Query_v3)
    //   reply    tag + ' ' + text + "\r\n"; the tag is cmd in decimal, or the query text
    // Commands: 0/1 left laser on/off, 2/3 right laser on/off, 4/5 LEDs on/off, 6/7 left AE light
    // on/off, 8/9 right AE light on/off, 10/11 LCM lock/unlock, 13 turntable turns a degrees
    // (0: one step), 14 laser home, 15 turntable to 0, 17 turntable idle, 18 print bed home
    // ("GO"), 19 (0x13) status, 20 firmware block (a = offset, b = its checksum), 21 firmware end
    // (a = length, b = checksum). Replies: "SF" done, "NG" refused, the status
    // "MCH_MODEL:hh;NAME:..;SN:..;FW:x.y.z" with ";PRN" while busy.
    public class SerialCtl : IDisposable
    {
        public enum PELVILIA_Cmd
        {
            CMD_SWITCH_LCM1 = 10,
            CMD_SWITCH_LCM0 = 11,
            CMD_ZERO_LASER = 14,
            CMD_TURNTABLE_CLOSE = 17,
            CMD_ZERO_PRINTING_PLATE = 18,
        }

        public static string StrReceiveMsg;
        public bool _opened;

        private SerialPort port;
        private Thread reader;
        private string strTag;
        private readonly AutoResetEvent replied = new AutoResetEvent(false);

        /// <summary>
        /// Opens COM<iPort>; on Mono that is the path "COM<iPort>" in the current folder. A port
        /// that does not open leaves _opened false and no earlier reply in StrReceiveMsg.
        /// </summary>
        public SerialCtl(int iPort)
        {
            port = new SerialPort("COM" + iPort, 115200);
            try
            {
                port.Open();
                port.DiscardInBuffer();
                _opened = true;
                reader = new Thread(ReadReplies);
                reader.IsBackground = true;
                reader.Start();
            }
            catch (Exception)
            {
                _opened = false;
                StrReceiveMsg = string.Empty;
            }
        }

        public bool Command_Send(byte cmd, int iParam1, int iParam2, int iTimeout, string strExpected)
        {
            return Command_Send(cmd, iParam1, iParam2, null, iTimeout, strExpected);
        }

        /// <summary>
        /// Sends cmd with its two values and data (a multiple of 4 bytes, or null). True when a
        /// reply holding strExpected came within iTimeout ms, or at once when strExpected is null.
        /// </summary>
        public unsafe bool Command_Send(byte cmd, int iParam1, int iParam2, byte[] data, int iTimeout, string strExpected)
        {
            int iLen = (data == null) ? 0 : data.Length;
            byte[] frame = new byte[1 + 24 + 2 * iLen + 1];
            int* value = stackalloc int[3];
            int pos = 1;
            int i;

            value[0] = cmd;
            value[1] = iParam1;
            value[2] = iParam2;
            frame[0] = (byte)'@';
            fixed (byte* send = frame)
            {
                for (i = 0; i < 3; i++)
                {
                    Module1.set_uchar(&pos, send, (byte*)(value + i));
                }
                for (i = 0; i < iLen; i += 4)
                {
                    fixed (byte* src = &data[i])
                    {
                        Module1.set_uchar(&pos, send, src);
                    }
                }
            }
            frame[pos] = (byte)'\n';
            return Send(frame, cmd.ToString(), iTimeout, strExpected);
        }

        /// <summary>
        /// The text query of the later models; the reply lands in StrReceiveMsg, waited for up
        /// to iTimeout ms.
        /// </summary>
        public void Command_Query_v3(string strQuery, int iTimeout)
        {
            Send(Encoding.ASCII.GetBytes("$" + strQuery + "\n"), strQuery, iTimeout, string.Empty);
        }

        private bool Send(byte[] frame, string tag, int iTimeout, string strExpected)
        {
            if (_opened == false)
            {
                return false;
            }
            StrReceiveMsg = string.Empty;
            strTag = tag;
            replied.Reset();
            try
            {
                port.Write(frame, 0, frame.Length);
            }
            catch (Exception)
            {
                _opened = false;
                return false;
            }
            if (strExpected == null)
            {
                return true;
            }
            return replied.WaitOne(iTimeout) && StrReceiveMsg.IndexOf(strExpected) != -1;
        }

        // DataReceived never fires on Mono, so a thread polls the port for reply lines and keeps
        // the one that answers the last command sent.
        private void ReadReplies()
        {
            StringBuilder line = new StringBuilder();
            byte[] buffer = new byte[256];
            int n;

            while (_opened)
            {
                try
                {
                    if (port.BytesToRead == 0)
                    {
                        Thread.Sleep(2);
                        continue;
                    }
                    n = port.Read(buffer, 0, buffer.Length);
                }
                catch (Exception)
                {
                    break;
                }
                for (int i = 0; i < n; i++)
                {
                    if (buffer[i] != '\n')
                    {
                        line.Append((char)buffer[i]);
                        continue;
                    }
                    string text = line.ToString().TrimEnd('\r');
                    int space = text.IndexOf(' ');
                    line.Length = 0;
                    if (space != -1 && text.Substring(0, space) == strTag)
                    {
                        StrReceiveMsg = text.Substring(space + 1);
                        replied.Set();
                    }
                }
            }
        }

        /// <summary>
        /// The value after "key:" in a status reply, or null.
        /// </summary>
        public static string StatusField(string strStatus, string strKey)
        {
            foreach (string field in strStatus.Split(';'))
            {
                if (field.StartsWith(strKey + ":"))
                {
                    return field.Substring(strKey.Length + 1);
                }
            }
            return null;
        }

        public void Dispose()
        {
            bool bOpened = _opened;
            _opened = false;
            if (bOpened)
            {
                reader.Join();
            }
            new DeviceManagement.ClassDeviceSerial().ClosePort(port);
        }
    }
}
