/*
 * Fills the info label, skip checkbox and two button captions of Form_Next from one row of a
 * four-row language table.
 */
using System;
using System.Windows.Forms;

namespace ScanWare_UI
{
    // The four-row language layout of Form_Next.
    public partial class Form_Next : System.Windows.Forms.Form
    {
        public void Lang_UpdateNextFormString4(string[,] LangString, int iIndex)
        {
            // For example, iIndex 2 reads columns 28, 29, 30 and 32 of row 2; an index of 4 or
            // more calls Module1.exit(0) instead of reading the table.
            if (iIndex < 4)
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
