/*
 * Stores and reads a single value in an Excel workbook through the jxl library, optionally passing
 * it through StringEncrypter. Every workbook method here reads or writes only the cell at column
 * 1, row 5 (zero-based, which is B6). The writers pick the sheet by name and create it at the
 * given index when it is missing, while the readers pick the sheet by index. EncryptSecure
 * encrypts the value, saves it, reopens the file and decrypts the cell back, echoing HTML-style
 * table tags to standard output. Encrypt and Decrypt apply the same transformation to a string
 * without a workbook.
 */
using System;

using java.io;
using java.util;

using jxl;
using jxl.write;

namespace Securitydb
{
	public class Secure : java.lang.Object
	{
		public static string Encrypt(object obj)
		{
			string result = "";
			try
			{
				// StringEncrypter is constructed from the same string that is then encrypted; any
				// exception is printed and the empty string is returned.
				StringEncrypter stringEncrypter = new StringEncrypter(java.lang.Object.instancehelper_toString(obj));
				result = stringEncrypter.encrypt(java.lang.Object.instancehelper_toString(obj));
			}
			catch (Exception ex)
			{
				java.lang.System.@out.println(new java.lang.StringBuilder().append("").append(ex).toString());
			}

			return result;
		}

		public static string Decrypt(object obj)
		{
			string result = "";
			try
			{
				StringEncrypter stringEncrypter = new StringEncrypter(java.lang.Object.instancehelper_toString(obj));
				// As in Encrypt, the encrypter is constructed from the input itself. Any exception
				// is swallowed and leaves the empty string as the result, and result= is printed
				// only when decryption succeeds.
				result = stringEncrypter.decrypt(java.lang.String.instancehelper_toString(java.lang.Object.instancehelper_toString(obj)));
				java.lang.System.@out.println(new java.lang.StringBuilder().append("result=").append(result).toString());
			}
			catch (Exception)
			{
			}

			return result;
		}

		public static void InsertSecure(string folder, int sheet, string hostpath, string databasename, object obj)
		{
			// An existing file is opened as a writable copy of itself, so its other sheets and
			// cells are kept; a missing file starts an empty workbook.
			WritableWorkbook workbook = new File(folder).exists() ? Workbook.createWorkbook(new File(folder), Workbook.getWorkbook(new File(folder))) : Workbook.createWorkbook(new File(folder));
			// getSheet returns null when no sheet has that name, and the ?? then creates one at
			// position sheet.
			WritableSheet sheet2 = workbook.getSheet(databasename) ?? workbook.createSheet(databasename, sheet);

			// Label(1, 5, ...) targets B6 and replaces any cell already there; write must come
			// before close for the change to reach the file.
			Label label = new Label(1, 5, java.lang.Object.instancehelper_toString(obj));
			sheet2.addCell(label);

			workbook.write();
			workbook.close();
		}

		public static string EncryptSecure(string folder, int sheet, string hostpath, string databasename, object obj)
		{
			WritableWorkbook workbook = new File(folder).exists() ? Workbook.createWorkbook(new File(folder), Workbook.getWorkbook(new File(folder))) : Workbook.createWorkbook(new File(folder));
			WritableSheet writableSheet = workbook.getSheet(databasename) ?? workbook.createSheet(databasename, sheet);
			java.lang.System.@out.println("--------------------------------------------------------------------------------");
			java.lang.System.@out.println("<table bgcolor=green>");
			string text = "";
			try
			{
				StringEncrypter stringEncrypter = new StringEncrypter(java.lang.Object.instancehelper_toString(obj));
				// If encryption throws, text stays empty and the empty string is still written to
				// the cell.
				text = stringEncrypter.encrypt(java.lang.Object.instancehelper_toString(obj));
			}
			catch (Exception ex)
			{
				java.lang.System.@out.println(new java.lang.StringBuilder().append("").append(ex).toString());
			}
			Label label = new Label(1, 5, text);
			writableSheet.addCell(label);
			workbook.write();
			workbook.close();

			java.lang.System.@out.println("<table bgcolor=green>");
			// The file is reopened read-only after close, so the decrypt below works on what was
			// actually saved.
			Workbook workbook2 = Workbook.getWorkbook(new File(folder));
			Sheet sheet2 = workbook2.getSheet(databasename);
			Cell cell = sheet2.getCell(1, 5);
			string text2 = "";
			try
			{
				StringEncrypter stringEncrypter2 = new StringEncrypter(java.lang.Object.instancehelper_toString(obj));
				// A failed decryption leaves text2 empty, and that empty value is what gets
				// printed and returned.
				text2 = stringEncrypter2.decrypt(java.lang.String.instancehelper_toString(cell.getContents()));
			}
			catch (Exception)
			{
			}
			workbook2.close();
			java.lang.System.@out.println(new java.lang.StringBuilder().append("<td>").append(text2).append("</td>").toString());
			java.lang.System.@out.println("</table>");

			return text2;
		}

		public static void RetreiveEncryptSecure(string folder, int sheet)
		{
			java.lang.System.@out.println("<table bgcolor=green>");
			Workbook workbook = Workbook.getWorkbook(new File(folder));
			// getSheet(int) selects by zero-based position, independent of the name used when
			// writing.
			Sheet sheet2 = workbook.getSheet(sheet);
			Cell cell = sheet2.getCell(1, 5);
			java.lang.System.@out.println("</table>");
			workbook.close();
		}

		public static string TRetreiveSecure(string folder, int sheet)
		{
			Workbook workbook = Workbook.getWorkbook(new File(folder));
			Sheet sheet2 = workbook.getSheet(sheet);
			Cell cell = sheet2.getCell(1, 5);
			java.lang.System.@out.println("");
			workbook.close();

			// Returns the cell text exactly as stored, so an encrypted value comes back still
			// encrypted.
			return java.lang.String.instancehelper_toString(cell.getContents());
		}

		public static string RetreiveSecure(string folder, int sheet)
		{
			string value;
			// The sheet index picks the table colour: 0 gives green, 1 gives violet and any other
			// value gives yellow.
			if (sheet == 0)
			{
				value = "green";
			}
			else if (sheet == 1)
			{
				value = "violet";
			}
			else
			{
				value = "yellow";
			}
			java.lang.System.@out.println(new java.lang.StringBuilder().append("<table bgcolor=").append(value).append(">").toString());
			Workbook workbook = Workbook.getWorkbook(new File(folder));
			Sheet sheet2 = workbook.getSheet(sheet);
			Cell cell = sheet2.getCell(1, 5);
			// The cell contents are printed between td tags and are also returned.
			java.lang.System.@out.println(new java.lang.StringBuilder().append("<td>").append(cell.getContents()).append("</td>").toString());
			java.lang.System.@out.println("");
			java.lang.System.@out.println("</table>");
			workbook.close();

			return java.lang.String.instancehelper_toString(cell.getContents());
		}

		public static void SretreiveSecure(string folder, int sheet)
		{
			ArrayList arrayList = new ArrayList();
			Workbook workbook = Workbook.getWorkbook(new File(folder));
			Sheet sheet2 = workbook.getSheet(sheet);
			Cell cell = sheet2.getCell(1, 5);
			string contents = java.lang.String.instancehelper_toString(cell.getContents());
			arrayList.add(contents);
			// The single value is passed as a one-element list to TABLE.Displaytable, with 1 as
			// the second argument.
			TABLE.Displaytable(arrayList, 1);

			workbook.close();
		}
	}
}
