/*
 * Drives FileManipulations against a file in a fresh temporary folder, feeding its prompts through
 * Console.In and catching its messages through Capture.Output. The tests tie its parts together:
 * the lines that insert writes come back from retrieveDB, retrieve answers with a file's last
 * line, and the static row methods write to the file named at retrieve's prompt.
 */
using Securitydb;
using Xunit;

public class FileManipulationsTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets its own folder and file.
    /// </summary>
    private readonly string file = Path.Combine(Capture.Folder(), "example.wdba");

    // retrieve() as the user answers its prompt with the name of a database file
    private string Retrieve(string fileName)
    {
        // retrieve reads its answer from Console.In, so the file name is queued there before the
        // prompt appears.
        Console.SetIn(new StringReader(fileName + "\n"));
        string line = null;
        Assert.StartsWith("Please enter your database  folder  name", Capture.Output(() => line = new FileManipulations().retrieve()));
        return line;
    }

    [Fact]
    public void InsertWritesTheLinesThatRetrieveDBGivesBack()
    {
        new FileManipulations().insert("first\nsecond\nthird", file);

        java.util.LinkedList lines = new FileManipulations().retrieveDB(file);

        Assert.Equal(3, lines.size());
        Assert.Equal(new object[] { "first", "second", "third" }, new[] { lines.get(0), lines.get(1), lines.get(2) });
    }

    [Fact]
    public void RetrieveGivesTheLastLineOfTheNamedFile()
    {
        File.WriteAllText(file, "first\nlast\n");

        Assert.Equal("last", Retrieve(file));
    }

    [Fact]
    public void AMissingFileIsReported()
    {
        string missing = file + ".missing";
        Console.SetIn(new StringReader(missing + "\n"));
        string line = null;

        string output = Capture.Output(() => line = new FileManipulations().retrieve());

        Assert.Contains("The database  file &  folder " + missing + " could not be found! ", output);
        // A missing file gives an empty string, not null.
        Assert.Equal("", line);
        Assert.StartsWith("The database  file &  folder " + missing + " could not be found! ", Capture.Output(() => new FileManipulations().retrieveDB(missing)));
    }

    [Fact]
    public void RowsGoIntoTheRetrievedDatabase()
    {
        File.WriteAllText(file, "first\n");
        Retrieve(file);

        FileManipulations.InsertRows("second\n");
        Assert.Equal("first\nsecond\n", File.ReadAllText(file));

        FileManipulations.ReplaceRows("FIRST", 0);
        Assert.Equal("FIRST\nsecond\n", File.ReadAllText(file));
    }

    [Fact]
    public void WriteToFileWritesTheBytesThatReadFromFileReads()
    {
        File.WriteAllText(file, "0123456789");

        // Three bytes go in at offset 4, over "456", and the length stays 10: "0123456789" becomes
        // "0123abc789".
        FileManipulations.writeToFile(file, "abc", 4);

        Assert.Equal("abc", System.Text.Encoding.UTF8.GetString(FileManipulations.readFromFile(file, 4, 3)));
        Assert.Equal("0123abc789", File.ReadAllText(file));
    }
}
