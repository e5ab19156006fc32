/*
 * Writes .wl workbooks through one Secure class and reads them back through the other, to show
 * that the two agree on what they store, on the HTML they print for a value and on the ciphertext
 * they store. Each sheet's table colour follows its index, and the two classes part ways where
 * Decrypt is given plain text.
 */
using Xunit;

// jobs 2 to 5, through both Secure classes: the one CDRUN uses and Securitydb.Secure
public class SecureTests
{
    private readonly string folder = Capture.Folder();

    [Fact]
    public void StoresAValueAndReadsItBack()
    {
        string first = Path.Combine(folder, "first.wl"), second = Path.Combine(folder, "second.wl");
        Secure.InsertSecure(first, 0, "", "first", "Alice Smith");
        Secure.InsertSecure(second, 0, "", "second", "Bob");
        // Securitydb.Secure overwrites the value in sheet 0 of second, and both classes then read
        // it as Bob Jones.
        Securitydb.Secure.InsertSecure(second, 0, "", "second", "Bob Jones");
        // a database keeps the sheets it holds
        Securitydb.Secure.InsertSecure(first, 1, "", "orders", "Order 7");

        Assert.Equal("Alice Smith", Secure.TRetreiveSecure(first, 0));
        Assert.Equal("Order 7", Secure.TRetreiveSecure(first, 1));
        Assert.Equal("Bob Jones", Securitydb.Secure.TRetreiveSecure(second, 0));
        Assert.Equal("Bob Jones", Secure.TRetreiveSecure(second, 0));
        // SretreiveSecure wraps the value in a <tr> row, where RetreiveSecure prints the cell
        // followed by a blank line.
        Assert.Equal("<table bgcolor=green>\n<tr>\n<td>Alice Smith</td>\n</tr>\n</table>\n", Capture.Output(() => Secure.SretreiveSecure(first, 0)));
        Assert.Equal("<table bgcolor=green>\n<tr>\n<td>Bob Jones</td>\n</tr>\n</table>\n", Capture.Output(() => Securitydb.Secure.SretreiveSecure(second, 0)));
        Assert.Equal("<table bgcolor=green>\n</table>\n", Capture.Output(() => Securitydb.Secure.RetreiveEncryptSecure(first, 0)));
    }

    [Theory]
    [InlineData(0, "green")]
    [InlineData(1, "violet")]
    [InlineData(2, "yellow")]
    public void RetreiveSecureShowsEachSheetInItsColour(int sheet, string colour)
    {
        string file = Path.Combine(folder, "sheets.wl");
        jxl.write.WritableWorkbook workbook = jxl.Workbook.createWorkbook(new java.io.File(file));
        for (int i = 0; i < 3; i++)
        {
            // Label(1, 5, ...) puts the value at column 1, row 5, the cell that RetreiveSecure
            // gives back for that sheet.
            workbook.createSheet("sheet" + i, i).addCell(new jxl.write.Label(1, 5, "value" + i));
        }
        workbook.write();
        workbook.close();

        string value = null;
        Assert.Equal("<table bgcolor=" + colour + ">\n<td>value" + sheet + "</td>\n\n</table>\n", Capture.Output(() => value = Secure.RetreiveSecure(file, sheet)));
        Assert.Equal("value" + sheet, value);
        Assert.Equal("<table bgcolor=" + colour + ">\n<td>value" + sheet + "</td>\n\n</table>\n", Capture.Output(() => value = Securitydb.Secure.RetreiveSecure(file, sheet)));
        Assert.Equal("value" + sheet, value);
    }

    [Fact]
    public void StoresAValueEncryptedAndReadsItBack()
    {
        string first = Path.Combine(folder, "first.wl"), second = Path.Combine(folder, "second.wl");

        // EncryptSecure returns the plain text, while the sheet holds its encrypted form, as
        // TRetreiveSecure shows below.
        Assert.Equal("hello", Secure.EncryptSecure(first, 0, "", "db", "hello"));
        Assert.Equal("hello", Securitydb.Secure.EncryptSecure(second, 0, "", "db", "hello"));
        // a sheet index past a new database's only sheet, and a database that holds another sheet
        Assert.Equal("hello", Securitydb.Secure.EncryptSecure(Path.Combine(folder, "third.wl"), 1, "", "db", "hello"));
        // Writing sheet 1 of first leaves the ciphertext in its sheet 0 as it was.
        Assert.Equal("world", Secure.EncryptSecure(first, 1, "", "other", "world"));

        Assert.Equal("JVcd3s16qi8=", Secure.TRetreiveSecure(first, 0));
        Assert.Equal("JVcd3s16qi8=", Secure.TRetreiveSecure(second, 0));
    }

    [Fact]
    public void EncryptsWithTheTextAsItsOwnPassPhrase()
    {
        // The same text gives the same ciphertext in both classes and on every run, so one literal
        // checks both.
        Assert.Equal("JVcd3s16qi8=", Secure.Encrypt("hello"));
        Assert.Equal("JVcd3s16qi8=", Securitydb.Secure.Encrypt("hello"));
    }

    [Fact]
    public void DecryptPrintsWhatItGot()
    {
        string value = "";
        // Secure prints an empty result where Securitydb.Secure prints null, and both return null.
        Assert.Equal("result=\n", Capture.Output(() => value = Secure.Decrypt("hello")));
        Assert.Null(value);
        Assert.Equal("result=null\n", Capture.Output(() => value = Securitydb.Secure.Decrypt("hello")));
        Assert.Null(value);
    }
}
