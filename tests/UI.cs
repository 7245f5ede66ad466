using System.IO;
using System.Reflection;

// The tests share the program's static state and one display: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Reads a form's private control fields by name.
static class UI
{
    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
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
