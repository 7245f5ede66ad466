using System.Drawing;
using System.Windows.Forms;
using ScanWare_UI;
using Xunit;

// The start: the splash, then the main window laid out from its resources.
public class StartTests
{
    [Fact]
    public void MainWindowLaysItselfOutFromItsResources()
    {
        UI.ChosenProfile();
        // As Module1.Main does: the splash runs its own loop and closes itself.
        Application.Run(new Form_Logo());

        using (Form1 form = new Form1())
        {
            form.Show();
            Application.DoEvents();

            Assert.Equal(new Size(944, 562), form.ClientSize);
            Button scan = UI.Field<Button>(form, "button_Scan");
            Assert.True(scan.Visible);
            Assert.False(string.IsNullOrEmpty(scan.Text));
            Assert.True(form.ClientRectangle.Contains(scan.Bounds));
            Assert.False(UI.Field<Panel>(form, "panel_Connect").Visible);
            form.Close();
        }
    }
}
