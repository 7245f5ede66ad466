using System;
using System.Windows.Forms;

// The language table, the numbered messages and the settings profile.
internal unsafe partial class Module1
{
    internal static void fyi(string[,] LangString, string sFilePath, int iLang)
    {
        throw new NotImplementedException();
    }
    internal static string StrMessage(int iErrIdx)
    {
        throw new NotImplementedException();
    }
    internal static DialogResult ErrMessageShow(int iErrIdx)
    {
        throw new NotImplementedException();
    }
    internal static int ErrMessageResultParse(DialogResult result)
    {
        throw new NotImplementedException();
    }
    internal static void ImportString2MessageBox(string[,] LangString, int iLangIdx)
    {
        throw new NotImplementedException();
    }
    internal static void cfg_PELVILIAProfile_Information_Save(int iValue)
    {
        throw new NotImplementedException();
    }
    internal static void cfg_PELVILIAProfile_Language_Save(int iValue)
    {
        throw new NotImplementedException();
    }
    internal static void cfg_PELVILIAProfile_Form_Tip_Save(int iValue)
    {
        throw new NotImplementedException();
    }
    internal static void cfg_PELVILIAProfile_Feedback_Save(int iValue)
    {
        throw new NotImplementedException();
    }
    internal static void cfg_PELVILIAProfile_GDPR_Save(int iValue)
    {
        throw new NotImplementedException();
    }
    internal static void cfg_PELVILIAProfile_ImageFormat_Save(int iValue)
    {
        throw new NotImplementedException();
    }
}
