using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share the program's static state and one display: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Reads a form's private control fields by name.
static class UI
{
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    // Clicks a form's button as a user can: only while it is shown, inside the form's client area
    // and on top of whatever else lies under its centre.
    public static void Click(Form form, string name)
    {
        Button button = Field<Button>(form, name);
        Point centre = button.PointToScreen(new Point(button.Width / 2, button.Height / 2));
        Control top = form;
        for (Control c = form; c != null; c = c.GetChildAtPoint(c.PointToClient(centre), GetChildAtPointSkip.Invisible))
        {
            top = c;
        }
        Assert.True(button.Visible && form.ClientRectangle.Contains(form.RectangleToClient(button.RectangleToScreen(button.ClientRectangle))) && top == button, name + " cannot be clicked");
        button.PerformClick();
    }

    // Points the settings profile at a new temporary folder whose user has made the GDPR choice
    // and turned the tips off, so the main window opens with nothing in front of it.
    public static void ChosenProfile()
    {
        string dir = Path.Combine(Path.GetTempPath(), "scanware-test-" + Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "Profile.txt"), "Feedback=1\nGDPR=0\nForm_Tip=0\n");
        Module1.strProfileFolder = dir;
    }
}
