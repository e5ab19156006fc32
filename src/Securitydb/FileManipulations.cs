/*
 * Reads and writes plain text files for a simple file-backed store. The stream-based methods print
 * their errors to standard output instead of throwing. retrieve asks for a path on the console,
 * stores it in the shared static folder field and returns the file's last line. InsertRows and
 * ReplaceRows then write into that stored path, so retrieve must run first in the same process.
 * retrieveDB loads every line of a given file into a list, while readFromFile and writeToFile read
 * and write bytes at an offset through RandomAccessFile.
 */
using System;

using java.io;
using java.util;

namespace Securitydb
{
	public class FileManipulations : java.lang.Object
	{
		static FileManipulations()
		{
			// All four scanners wrap the same standard input; in this file only sc1 is read from.
			sc = new Scanner(java.lang.System.@in);
			sc1 = new Scanner(java.lang.System.@in);
			sc2 = new Scanner(java.lang.System.@in);
			sc21 = new Scanner(java.lang.System.@in);
			// folder starts as a single space, so InsertRows or ReplaceRows called before retrieve
			// try to open a file by that name.
			folder = " ";
		}

		public FileManipulations()
		{
		}

		public virtual void insert(object obj, string str)
		{
			try
			{
				// FileWriter without an append flag truncates the file, so insert replaces the
				// whole contents with the string form of obj; any failure is only printed.
				BufferedWriter bufferedWriter = new BufferedWriter(new FileWriter(str));
				bufferedWriter.write(java.lang.Object.instancehelper_toString(obj));
				bufferedWriter.close();
			}
			catch (Exception ioe)
			{
				java.lang.System.@out.println(new java.lang.StringBuilder().append("Error occured while attempting to write to file: ").append(java.lang.Throwable.instancehelper_getMessage(ioe)).toString());
			}
		}

		public virtual string retrieve()
		{
			PrintStream printStream = java.lang.System.@out;
			string prompt = "Please enter your database  folder  name    to   retrieve i.e d:\\Cdollar\\example.wdba: ";
			printStream.println(prompt);
			// The chained assignment stores the entered path in the static folder, which
			// InsertRows and ReplaceRows later open.
			string fileName = folder = sc1.nextLine();
			string line = "";
			Scanner scanner = null;
			try
			{
				scanner = new Scanner(new File(fileName));
				line = "";
				// Each pass overwrites line, so after the loop it holds only the last line; an
				// empty or missing file returns the empty string.
				while (scanner.hasNextLine())
				{
					line = scanner.nextLine();
					if (line == null)
					{
						break;
					}
				}
				scanner.close();
			}
			catch (FileNotFoundException notFoundException)
			{
				PrintStream printStream2 = java.lang.System.@out;
				java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
				string value = stringBuilder.append("The database  file &  folder ").append(fileName).append(" could not be found! ").append(java.lang.Throwable.instancehelper_getMessage(notFoundException)).toString();
				printStream2.println(value);
			}
			finally
			{
				if (scanner != null)
				{
					scanner.close();
				}
			}
			return line;
		}

		public virtual LinkedList retrieveDB(string str1)
		{
			LinkedList linkedList = new LinkedList();
			int index = 0;
			Scanner scanner = null;
			try
			{
				scanner = new Scanner(new File(str1));
				string searchResult;
				while (scanner.hasNextLine() && (searchResult = scanner.nextLine()) != null)
				{
					// Lines go in at increasing indices, so list order matches file order; a
					// missing file yields an empty list after the message is printed.
					linkedList.add(index++, searchResult);
				}
				scanner.close();
			}
			catch (FileNotFoundException notFoundException)
			{
				PrintStream printStream = java.lang.System.@out;
				java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
				string value = stringBuilder.append("The database  file &  folder ").append(str1).append(" could not be found! ").append(java.lang.Throwable.instancehelper_getMessage(notFoundException)).toString();
				printStream.println(value);
			}
			finally
			{
				if (scanner != null)
				{
					scanner.close();
				}
			}
			return linkedList;
		}

		public static void ReplaceRows(string str, int offset)
		{
			RandomAccessFile randomAccessFile = new RandomAccessFile(folder, "r");
			// Overwrites bytes of the stored file from offset onward with the bytes of str; bytes
			// past the end of str remain, so a shorter string leaves the tail of the old content
			// in place.
			writeToFile(folder, str, offset);
			randomAccessFile.close();
		}

		public static void InsertRows(string str)
		{
			RandomAccessFile randomAccessFile = new RandomAccessFile(folder, "r");
			// The length in bytes becomes the write offset, so the string lands at the end of the
			// file; the cast means lengths above int range would not fit.
			int num = (int)randomAccessFile.length();
			num = num - 2 + 2;
			writeToFile(folder, str, num);
			randomAccessFile.close();
		}

		public static byte[] readFromFile(string str1, int start, int size)
		{
			RandomAccessFile rand = new RandomAccessFile(str1, "r");
			rand.seek(start);
			byte[] array = new byte[size];
			// One read may fill fewer than size bytes; slots it does not fill, including any past
			// end of file, stay zero.
			rand.read(array);
			rand.close();
			return array;
		}

		public static void writeToFile(string str1, string str2, int i)
		{
			RandomAccessFile randomAccessFile = new RandomAccessFile(str1, "rw");
			randomAccessFile.seek(i);
			// getBytes uses the platform default charset, so the offset counts bytes, not
			// characters.
			randomAccessFile.write(java.lang.String.instancehelper_getBytes(str2));
			randomAccessFile.close();
		}

		internal static Scanner sc;

		internal static Scanner sc1;

		internal static Scanner sc2;

		internal static Scanner sc21;

		internal static string folder;
	}
}
