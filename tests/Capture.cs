using Xunit;

// the program and its classes write to standard output and read standard input, so tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Capture
{
    // what a call prints on standard output
    public static string Output(Action action)
    {
        TextWriter old = Console.Out;
        StringWriter writer = new StringWriter();
        Console.SetOut(writer);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(old);
        }
        return writer.ToString();
    }

    // a new empty folder for the files that a test writes
    public static string Folder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "cdrun-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }
}
