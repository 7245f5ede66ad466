namespace ScanWare_UI
{
    using System.Windows.Forms;

    // The help panel of the erase tool, shown beside the 3D area like SmoothHelpInfo.
    public class EraseHelpInfo : UserControl
    {
    }
}
