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
        string str_0_;
        if (i == 0)
        {
            str_0_ = "green";
        }
        else if (i == 1)
        {
            str_0_ = "violet";
        }
        else
        {
            str_0_ = "yellow";
        }
        java.lang.System.@out.println("<table bgcolor=" + str_0_ + ">");
        jxl.Workbook workbook = jxl.Workbook.getWorkbook(new java.io.File(str));
        jxl.Sheet sheet = workbook.getSheet(i);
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
            StringEncrypter enc = new StringEncrypter(obj.ToString());
            strin = enc.encrypt(obj.ToString());
        }
        catch (System.Exception ex)
        {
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
            java.lang.System.@out.println("result=" + strout);
        }
        catch (System.Exception ex)
        {
            if (global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.Unused) == null)
            {
                throw;
            }
        }
        return strout;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"jxl.read.biff.BiffException", "java.io.IOException", "jxl.write.WriteException"})]
    public static void InsertSecure(string str1, int i, string str2, string str3, object obj)
    {

        jxl.write.WritableWorkbook workbook = new java.io.File(str1).exists() ? jxl.Workbook.createWorkbook(new java.io.File(str1), jxl.Workbook.getWorkbook(new java.io.File(str1))) : jxl.Workbook.createWorkbook(new java.io.File(str1));
        jxl.write.WritableSheet sheet = workbook.getSheet(str3) ?? workbook.createSheet(str3, i);
        jxl.write.Label label = new jxl.write.Label(1, 5, obj.ToString());
        sheet.addCell(label);


        workbook.write();
        workbook.close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"jxl.read.biff.BiffException", "java.io.IOException", "jxl.write.WriteException"})]
    public static string EncryptSecure(string str1, int i, string str2, string str3, object obj)
    {

        jxl.write.WritableWorkbook workbook = new java.io.File(str1).exists() ? jxl.Workbook.createWorkbook(new java.io.File(str1), jxl.Workbook.getWorkbook(new java.io.File(str1))) : jxl.Workbook.createWorkbook(new java.io.File(str1));
        jxl.write.WritableSheet sheet = workbook.getSheet(str3) ?? workbook.createSheet(str3, i);
        java.lang.System.@out.println("--------------------------------------------------------------------------------");
        java.lang.System.@out.println("<table bgcolor=green>");
        string strin = "";
        try
        {
            StringEncrypter enc = new StringEncrypter(obj.ToString());
            strin = enc.encrypt(obj.ToString());
        }
        catch (System.Exception ex)
        {
            java.lang.Exception javaEx = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
            if (javaEx == null)
            {
                throw;
            }

            java.lang.System.@out.println("" + javaEx);
        }
        jxl.write.Label label = new jxl.write.Label(1, 5, strin);
        sheet.addCell(label);


        workbook.write();
        workbook.close();
        java.lang.System.@out.println("<table bgcolor=green>");
        jxl.Workbook book = jxl.Workbook.getWorkbook(new java.io.File(str1));
        jxl.Sheet sheet2 = book.getSheet(str3);
        jxl.Cell cell = sheet2.getCell(1, 5);
        string strout = "";
        try
        {
            StringEncrypter enc = new StringEncrypter(obj.ToString());
            strout = enc.decrypt(cell.getContents().ToString());
        }
        catch (System.Exception ex)
        {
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
