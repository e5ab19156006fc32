/*
 * Checks what CDRUN.main prints for a database that Secure.InsertSecure wrote, and what it prints
 * with no argument.
 */
using Xunit;

public class CDRUNTests
{
    [Fact]
    public void PrintsTheValueOfTheNamedDatabase()
    {
        string name = Path.Combine(Capture.Folder(), "customers");
        Secure.InsertSecure(name + ".wl", 0, "", "customers", "Alice Smith");

        string output = Capture.Output(() => CDRUN.main(new[] { name }));

        // The value shows twice: once inside the green HTML table, then on a line of its own.
        Assert.Equal("<table bgcolor=green>\n<td>Alice Smith</td>\n\n</table>\nAlice Smith\n", output);
    }

    [Fact]
    public void WithoutAnArgumentPrintsItsSyntax()
    {
        Assert.Equal("CDRUN -  SYNTAX  :  CDRUN  <filename>.wl \n", Capture.Output(() => CDRUN.main(new string[0])));
    }
}
