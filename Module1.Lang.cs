using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ScanWare_UI;

// The language table, the numbered messages and the settings profile.
internal unsafe partial class Module1
{
    // The numbered messages of each language row, read from the <m> entries of its file.
    internal static Dictionary<int, string>[] LangMessage = new Dictionary<int, string>[9];
    // The language of the message boxes, handed over by ImportString2MessageBox.
    internal static int iMsgLangIdx;

    /// <summary>
    /// Reads one language file into row iLang: each <s id="..."> is a column of the table (id is
    /// the column number or its Lang_Tag name), each <m id="..."> a numbered message. A file that
    /// cannot be read or parsed leaves the row as it was.
    /// </summary>
    internal static void LangReadFile(string[,] LangString, string sFilePath, int iLang)
    {
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.Load(sFilePath);
        }
        catch (Exception ex) when (ex is IOException || ex is XmlException)
        {
            Console.WriteLine("{0} is not read: {1}", sFilePath, ex.Message);
            return;
        }
        LangMessage[iLang] = new Dictionary<int, string>();
        foreach (XmlElement s in doc.DocumentElement.SelectNodes("s"))
        {
            LangString[iLang, (int)Enum.Parse(typeof(Lang_Tag), s.GetAttribute("id"))] = s.InnerText;
        }
        foreach (XmlElement m in doc.DocumentElement.SelectNodes("m"))
        {
            LangMessage[iLang][int.Parse(m.GetAttribute("id"))] = m.InnerText;
        }
    }

    // The text of message iErrIdx in the message boxes' language; a number no file holds shows as
    // itself.
    internal static string StrMessage(int iErrIdx)
    {
        string strMsg = null;
        Dictionary<int, string> messages = LangMessage[iMsgLangIdx];
        if (messages == null || !messages.TryGetValue(iErrIdx, out strMsg))
        {
            strMsg = "(" + iErrIdx + ")";
        }
        return strMsg;
    }

    /// <summary>
    /// Shows message iErrIdx in a MessageBoxForm. The question 270 (cancel the calibration?) gets
    /// the warning title and Yes/No; every other message the information title and one OK.
    /// </summary>
    internal static DialogResult ErrMessageShow(int iErrIdx)
    {
        using (MessageBoxForm box = new MessageBoxForm())
        {
            box.strMessage = StrMessage(iErrIdx);
            box.Lang_MsgSetString(iMsgLangIdx);
            box.iLangIdx = iMsgLangIdx;
            box.iTitleID = iErrIdx == 270 ? 3 : 1;
            box.iBtn = iErrIdx == 270 ? 2 : 3;
            return box.ShowDialog();
        }
    }

    // 1 when the user accepted (OK or Yes), 0 for every other answer.
    internal static int ErrMessageResultParse(DialogResult result)
    {
        return result == DialogResult.OK || result == DialogResult.Yes ? 1 : 0;
    }

    internal static void ImportString2MessageBox(string[,] LangString, int iLangIdx)
    {
        using (MessageBoxForm box = new MessageBoxForm())
        {
            box.Lang_LoadString(LangString);
        }
        iMsgLangIdx = iLangIdx;
    }

    // The settings profile: one "key=value" a line. The user's file Profile.txt lives in
    // strProfileFolder (the user's application-data folder); a key it lacks takes its value from
    // the defaults file Profile.txt beside the exe, which also holds the addresses the program
    // opens. The six _Save functions write the user's file.
    internal static string strProfileFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ScanWare_UI");

    // The value of strKey: the user's, else the default.
    internal static string cfg_PELVILIAProfile_Read(string strKey)
    {
        return cfg_PELVILIAProfile_ReadFile(Path.Combine(strProfileFolder, "Profile.txt"), strKey) ?? cfg_PELVILIAProfile_Default(strKey);
    }

    internal static string cfg_PELVILIAProfile_Default(string strKey)
    {
        return cfg_PELVILIAProfile_ReadFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Profile.txt"), strKey);
    }

    private static string cfg_PELVILIAProfile_ReadFile(string strFile, string strKey)
    {
        if (File.Exists(strFile))
        {
            foreach (string line in File.ReadAllLines(strFile))
            {
                if (line.StartsWith(strKey + "="))
                {
                    return line.Substring(strKey.Length + 1);
                }
            }
        }
        return null;
    }

    private static void cfg_PELVILIAProfile_Save(string strKey, int iValue)
    {
        string strFile = Path.Combine(strProfileFolder, "Profile.txt");
        List<string> lines = File.Exists(strFile) ? new List<string>(File.ReadAllLines(strFile)) : new List<string>();
        lines.RemoveAll(line => line.StartsWith(strKey + "="));
        lines.Add(strKey + "=" + iValue);
        Directory.CreateDirectory(strProfileFolder);
        File.WriteAllLines(strFile, lines);
    }

    /// <summary>
    /// Opens the address stored under strKey with the system's opener, or with the program that
    /// the environment variable BROWSER names (here stubs/browser, see README.md).
    /// </summary>
    internal static void cfg_PELVILIAProfile_Open(string strKey)
    {
        string strBrowser = Environment.GetEnvironmentVariable("BROWSER");
        if (string.IsNullOrEmpty(strBrowser))
        {
            Process.Start(cfg_PELVILIAProfile_Read(strKey));
        }
        else
        {
            Process.Start(strBrowser, "\"" + cfg_PELVILIAProfile_Read(strKey) + "\"");
        }
    }

    internal static void cfg_PELVILIAProfile_Information_Save(int iValue)
    {
        cfg_PELVILIAProfile_Save("Information", iValue);
    }
    internal static void cfg_PELVILIAProfile_Language_Save(int iValue)
    {
        cfg_PELVILIAProfile_Save("Language", iValue);
    }
    internal static void cfg_PELVILIAProfile_Form_Tip_Save(int iValue)
    {
        cfg_PELVILIAProfile_Save("Form_Tip", iValue);
    }
    internal static void cfg_PELVILIAProfile_Feedback_Save(int iValue)
    {
        cfg_PELVILIAProfile_Save("Feedback", iValue);
    }
    internal static void cfg_PELVILIAProfile_GDPR_Save(int iValue)
    {
        cfg_PELVILIAProfile_Save("GDPR", iValue);
    }
    internal static void cfg_PELVILIAProfile_ImageFormat_Save(int iValue)
    {
        cfg_PELVILIAProfile_Save("ImageFormat", iValue);
    }
}
