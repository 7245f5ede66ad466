using System;
using System.Windows.Forms;

namespace ScanWare_UI
{
    // The four-row language layout of Form_Setting.
    public partial class Form_Setting : System.Windows.Forms.Form
    {
        /// <summary>
        /// iIndex picks the row of LangString and must be below 4, matching the four language
        /// entries in comboBox_Lang. Any larger index ends the program. The printer's name is not
        /// set here; SetLabelMachineString sets it.
        /// </summary>
        public void Lang_UpdateSettingFormString(string[,] LangString, int iIndex)
        {
            if (iIndex < 4)
            {
                // Items are in the order English, Japanese, Simplified Chinese, Traditional
                // Chinese, so the language index doubles as the combo index.
                comboBox_Lang.SelectedIndex = iIndex;
                label_Title.Text = LangString[iIndex, 33];
                groupBox_Lang.Text = LangString[iIndex, 34];
                groupBox_Model.Text = LangString[iIndex, 35];
                groupBox_Calibrate.Text = LangString[iIndex, 36];
                label_Calibrate.Text = LangString[iIndex, 37];
                checkBox_Feedback.Text = LangString[iIndex, 38];
                button_Close.Text = LangString[iIndex, 39];
                checkBox_Tip.Text = LangString[iIndex, 40];
            }
            else
            {
                Module1.exit(0);
            }
        }
    }
}
