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
}
