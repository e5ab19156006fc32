/*
 * Reads and writes one spreadsheet cell, B6 (column 1, row 5, counting from zero), through the jxl
 * workbook API, and prints HTML table fragments to standard output around what it reads. Writers
 * open the file as a writable copy when it exists, find or create the sheet named by databasename,
 * set B6, and then write and close. EncryptSecure adds a round trip: it encrypts the value with
 * StringEncrypter, stores the ciphertext, reopens the file and decrypts B6 with the same
 * passphrase. Readers pick the sheet by zero-based index and close the workbook before returning
 * the text.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using Securitydb;



public class Secure : java.lang.Object
{

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"jxl.read.biff.BiffException", "java.io.IOException", "jxl.write.WriteException"})]
    public static string RetreiveSecure(string str, int i)
    {
        string color;
        // The sheet index also picks the table colour: 0 gives green, 1 gives violet, and any
        // other value, negatives included, gives yellow.
        if (i == 0)
        {
            color = "green";
        }
        else if (i == 1)
        {
            color = "violet";
        }
        else
        {
            color = "yellow";
        }
        java.lang.System.@out.println("<table bgcolor=" + color + ">");
        // If opening fails, the declared exception escapes after the opening table tag has already
        // been printed.
        jxl.Workbook workbook = jxl.Workbook.getWorkbook(new java.io.File(str));
        jxl.Sheet sheet = workbook.getSheet(i);
        // getCell takes the column and then the row, both counted from zero, so (1, 5) is cell B6,
        // the same cell every method here uses.
        jxl.Cell cell = sheet.getCell(1, 5);
        java.lang.System.@out.println("<td>" + cell.getContents() + "</td>");
        java.lang.System.@out.println("");
        java.lang.System.@out.println("</table>");
        workbook.close();
        return cell.getContents().ToString();
    }

    public Secure()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string Encrypt(object obj)
    {
        string strin = "";
        try
        {
            // The passphrase is built from the same string that is encrypted, as EncryptSecure
            // also does.
            StringEncrypter enc = new StringEncrypter(obj.ToString());
            strin = enc.encrypt(obj.ToString());
        }
        catch (System.Exception ex)
        {
            // A failure that maps to a Java exception is printed and leaves the empty string as
            // the result; anything that does not map to java.lang.Exception is rethrown.
            java.lang.Exception javaEx = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
            if (javaEx == null)
            {
                throw;
            }
        
            java.lang.System.@out.println("" + javaEx);
        }
        return strin;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string Decrypt(object obj)
    {
        string strout = "";
        try
        {
            StringEncrypter enc = new StringEncrypter(obj.ToString());
            strout = enc.decrypt(obj.ToString());
            // A null from StringEncrypter.decrypt is printed and returned as is.
            java.lang.System.@out.println("result=" + strout);
        }
        catch (System.Exception ex)
        {
            // Mapped Java exceptions are swallowed without output, so such a failure returns the
            // empty string; other exceptions are rethrown.
            if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
            {
                throw;
            }
        }
        return strout;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"jxl.read.biff.BiffException", "java.io.IOException", "jxl.write.WriteException"})]
    public static void InsertSecure(string folder, int sheet, string hostpath, string databasename, object obj)
    {

        // When the file exists, its workbook is read and copied into a writable workbook aimed at
        // the same path, so other sheets and cells survive the rewrite; otherwise an empty
        // workbook is created.
        jxl.write.WritableWorkbook workbook = new java.io.File(folder).exists() ? jxl.Workbook.createWorkbook(new java.io.File(folder), jxl.Workbook.getWorkbook(new java.io.File(folder))) : jxl.Workbook.createWorkbook(new java.io.File(folder));
        // An existing sheet named databasename is reused; only when it is absent is a new one
        // inserted at position sheet.
        jxl.write.WritableSheet writableSheet = workbook.getSheet(databasename) ?? workbook.createSheet(databasename, sheet);
        // Adding a label at B6 replaces whatever the cell held before.
        jxl.write.Label label = new jxl.write.Label(1, 5, obj.ToString());
        writableSheet.addCell(label);


        // write serialises the workbook and close finishes the file; both calls are needed, in
        // this order.
        workbook.write();
        workbook.close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"jxl.read.biff.BiffException", "java.io.IOException", "jxl.write.WriteException"})]
    public static string EncryptSecure(string folder, int sheet, string hostpath, string databasename, object obj)
    {

        // Opens or creates the workbook and sheet exactly as InsertSecure does.
        jxl.write.WritableWorkbook workbook = new java.io.File(folder).exists() ? jxl.Workbook.createWorkbook(new java.io.File(folder), jxl.Workbook.getWorkbook(new java.io.File(folder))) : jxl.Workbook.createWorkbook(new java.io.File(folder));
        jxl.write.WritableSheet writableSheet = workbook.getSheet(databasename) ?? workbook.createSheet(databasename, sheet);
        java.lang.System.@out.println("--------------------------------------------------------------------------------");
        java.lang.System.@out.println("<table bgcolor=green>");
        string strin = "";
        try
        {
            StringEncrypter enc = new StringEncrypter(obj.ToString());
            // Both the key and the plaintext come from obj; the decrypt below rebuilds the key
            // from the same obj, so the round trip matches. For obj "abc", B6 ends up holding the
            // encrypted form of "abc", and the method returns "abc".
            strin = enc.encrypt(obj.ToString());
        }
        catch (System.Exception ex)
        {
            // On a mapped Java exception the message is printed and strin stays empty, so an empty
            // label is written to B6.
            java.lang.Exception javaEx = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
            if (javaEx == null)
            {
                throw;
            }

            java.lang.System.@out.println("" + javaEx);
        }
        jxl.write.Label label = new jxl.write.Label(1, 5, strin);
        writableSheet.addCell(label);


        workbook.write();
        workbook.close();
        java.lang.System.@out.println("<table bgcolor=green>");
        // The file is reopened only after close, so the decrypted value comes from what was
        // actually saved.
        jxl.Workbook book = jxl.Workbook.getWorkbook(new java.io.File(folder));
        jxl.Sheet sheet2 = book.getSheet(databasename);
        jxl.Cell cell = sheet2.getCell(1, 5);
        string strout = "";
        try
        {
            StringEncrypter enc = new StringEncrypter(obj.ToString());
            strout = enc.decrypt(cell.getContents().ToString());
        }
        catch (System.Exception ex)
        {
            // Decryption failures that map to Java exceptions are swallowed and leave strout
            // empty; StringEncrypter.decrypt can also return null, which is then printed and
            // returned.
            if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
            {
                throw;
            }
        }
        book.close();
        java.lang.System.@out.println("<td>" + strout + "</td>");

        java.lang.System.@out.println("</table>");
        return strout;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"jxl.read.biff.BiffException", "java.io.IOException", "jxl.write.WriteException"})]
    public static void RetreiveEncryptSecure(string str, int i)
    {
        java.lang.System.@out.println("<table bgcolor=green>");
        // A missing or unreadable file throws here, after the opening tag and before the closing
        // one.
        jxl.Workbook workbook = jxl.Workbook.getWorkbook(new java.io.File(str));
        jxl.Sheet sheet = workbook.getSheet(i);
        jxl.Cell cell = sheet.getCell(1, 5);
        java.lang.System.@out.println("</table>");
        workbook.close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"jxl.read.biff.BiffException", "java.io.IOException", "jxl.write.WriteException"})]
    public static string TRetreiveSecure(string str, int i)
    {

        // Does the same read as RetreiveSecure, but prints no HTML or colour, only a blank line.
        jxl.Workbook workbook = jxl.Workbook.getWorkbook(new java.io.File(str));
        jxl.Sheet sheet = workbook.getSheet(i);
        jxl.Cell cell = sheet.getCell(1, 5);
        java.lang.System.@out.println("");
        workbook.close();
        return cell.getContents().ToString();
    }

    [Throws(new string[] {"jxl.read.biff.BiffException", "java.io.IOException", "jxl.write.WriteException"})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SretreiveSecure(string str, int i)
    {
        // The single B6 value goes into a list so that TABLE.Displaytable renders it as one row;
        // colour code 1 makes that table green.
        java.util.ArrayList visitTable = new java.util.ArrayList();

        jxl.Workbook workbook = jxl.Workbook.getWorkbook(new java.io.File(str));
        jxl.Sheet sheet = workbook.getSheet(i);
        jxl.Cell cell = sheet.getCell(1, 5);
        string value = cell.getContents().ToString();
        visitTable.add(value);


        TABLE.Displaytable(visitTable, 1);
        workbook.close();
    }
}
