using System;

namespace ScanWare_UI
{
    // The serial link to the scanner: one command out, the reply in StrReceiveMsg.
    public class SerialCtl : IDisposable
    {
        public enum PELVILIA_Cmd
        {
            CMD_SWITCH_LCM0 = 20,
            CMD_SWITCH_LCM1,
            CMD_ZERO_PRINTING_PLATE,
            CMD_ZERO_LASER,
            CMD_TURNTABLE_CLOSE,
        }

        public static string StrReceiveMsg;
        public bool _opened;

        public SerialCtl(int iPort)
        {
            throw new NotImplementedException();
        }

        public bool Command_Send(byte cmd, int iParam1, int iParam2, int iTimeout, string strExpected)
        {
            throw new NotImplementedException();
        }

        public void Command_Query_v3(string strQuery, int iTimeout)
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }
    }
}
