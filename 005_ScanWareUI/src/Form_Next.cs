using System;
using System.Windows.Forms;

namespace ScanWare_UI
{
    // 005's version of Form_Next, merged into 004's fuller one (ScanWare_UI/Form_Next*.cs):
    // this piece keeps only what 004 lacks, the four-row language layout.
    public partial class Form_Next : System.Windows.Forms.Form
    {
        /// <summary>
        /// iIndex must be below 4, the number of language rows. Any larger index ends the program.
        /// Columns 28 to 32 are used, skipping 31.
        /// </summary>
        public void Lang_UpdateNextFormString4(string[,] LangString, int iIndex)
        {
            if ((iIndex < 4))
            {
                label_Info.Text = LangString[iIndex, 28];
                checkBox_Skip.Text = LangString[iIndex, 29];
                button_Cancel.Text = LangString[iIndex, 30];
                button_Run.Text = LangString[iIndex, 32];
            }
            else
            {
                Module1.exit(0);
            }
        }
    }
}
