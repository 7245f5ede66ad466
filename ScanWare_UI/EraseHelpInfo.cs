namespace ScanWare_UI
{
    // The help panel of the erase tool: SmoothHelpInfo's panel, look and OK button, with the erase
    // strings (columns 265 and 266) in place of the smoothing ones.
    public class EraseHelpInfo : SmoothHelpInfo
    {
        public void EraseHelpInfoSetString(int iIndex)
        {
            this.label1.Text = this.SmoothStringSetting[iIndex, 266];
            this.button_ok.Text = this.SmoothStringSetting[iIndex, (int)Module1.Lang_Tag.FORM_BUTTON_OK];
            this.label_title.Text = this.SmoothStringSetting[iIndex, 265];
        }
    }
}
