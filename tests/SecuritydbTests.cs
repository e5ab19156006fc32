/*
 * Tests pin StringEncrypter and TABLE by what they return or print: a pass-phrase cipher gives one
 * fixed Base64 text and round-trips it, decrypt yields null on bad input, main runs four named
 * ciphers, and TABLE prints HTML rows and cells.
 */
using Securitydb;
using Xunit;

public class StringEncrypterTests
{
    [Fact]
    public void PassPhraseCipherGivesTheJdksTextAndDecryptsIt()
    {
        StringEncrypter encrypter = new StringEncrypter("My Pass Phrase");

        Assert.Equal("UKSBn5XdMGqYcpvLTetylQ==", encrypter.encrypt("Attack at dawn!"));
        Assert.Equal("Attack at dawn!", encrypter.decrypt("UKSBn5XdMGqYcpvLTetylQ=="));
    }

    [Theory]
    [InlineData("not Base64!")]
    [InlineData("UKSBn5XdMGqYcpvLTetylQ==")]
    [InlineData("AAAAAAAAAAAAAAAA")]
    public void DecryptOfTextItCannotDecryptIsNull(string text)
    {
        // The inputs are non-Base64 text, text encrypted under a different pass phrase, and
        // well-formed Base64; each must give null rather than throw.
        Assert.Null(new StringEncrypter("another pass phrase").decrypt(text));
    }

    [Fact]
    public void MainEncryptsAndDecryptsWithEachOfItsFourCiphers()
    {
        string[] lines = Capture.Output(() => StringEncrypter.main(new string[0])).Split('\n');

        // The first word of each line ending in " Encryption algorithm" gives the cipher names, in
        // the order main runs them.
        Assert.Equal(new[] { "DES", "Blowfish", "DESede", "PBEWithMD5AndDES" }, lines.Where(l => l.EndsWith(" Encryption algorithm")).Select(l => l.Split(' ')[0]));
        Assert.Equal(4, lines.Count(l => l == "    Original String  : Attack at dawn!"));
        Assert.Equal(4, lines.Count(l => l == "    Decrypted String : Attack at dawn!"));
        // No encrypted line may equal the plaintext.
        Assert.DoesNotContain("    Encrypted String : Attack at dawn!", lines);
    }
}

public class TABLETests
{
    /// <summary>
    /// Indexes 2 and 4 both give blue; 0 gives yellow.
    /// </summary>
    [Theory]
    [InlineData(1, "green")]
    [InlineData(2, "blue")]
    [InlineData(3, "violet")]
    [InlineData(4, "blue")]
    [InlineData(5, "orange")]
    [InlineData(0, "yellow")]
    public void DisplaytablePrintsARowAnElementInTheColourOfItsIndex(int index, string colour)
    {
        java.util.ArrayList list = new java.util.ArrayList();
        list.add("Alice");
        list.add("Bob");

        Assert.Equal("<table bgcolor=" + colour + ">\n<tr>\n<td>Alice</td>\n</tr>\n<tr>\n<td>Bob</td>\n</tr>\n</table>\n", Capture.Output(() => TABLE.Displaytable(list, index)));
    }

    [Fact]
    public void DisplaytPrintsItsCell()
    {
        Assert.Equal("<tr>\n<td>Alice</td>\n", Capture.Output(() => TABLE.displayt1("Alice", 1)));
        Assert.Equal("<td>Bob</td>\n", Capture.Output(() => TABLE.displayt2("Bob", 1)));
    }
}
