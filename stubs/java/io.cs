// Stand-in for java.io of the Java class library as the IKVM runtime gives it to .NET: files,
// standard output and input. Only the members this project calls.
using System.IO;

namespace java.io
{
    public class File : java.lang.Object
    {
        internal readonly string path;

        public File(string path)
        {
            this.path = path;
        }

        public virtual bool exists()
        {
            return System.IO.File.Exists(path) || Directory.Exists(path);
        }

        // opens the file as Java does: a missing file or folder is a FileNotFoundException
        internal FileStream open(FileMode mode, FileAccess access)
        {
            // Only a missing file or folder becomes FileNotFoundException here; other failures,
            // such as denied access, stay .NET exceptions, while Java's file streams give
            // FileNotFoundException for any file they cannot open.
            try
            {
                return new FileStream(path, mode, access, FileShare.ReadWrite);
            }
            catch (System.Exception e) when (e is System.IO.FileNotFoundException || e is DirectoryNotFoundException)
            {
                throw new FileNotFoundException(path + " (No such file or directory)");
            }
        }
    }

    public class FileWriter : java.lang.Object
    {
        internal readonly StreamWriter writer;

        public FileWriter(string fileName)
        {
            writer = new StreamWriter(new File(fileName).open(FileMode.Create, FileAccess.Write));
        }
    }

    public class BufferedWriter : java.lang.Object
    {
        private readonly FileWriter @out;

        public BufferedWriter(FileWriter @out)
        {
            this.@out = @out;
        }

        public virtual void write(string str)
        {
            @out.writer.Write(str);
        }

        public virtual void close()
        {
            @out.writer.Dispose();
        }
    }

    // standard output, written through Console.Out
    public class PrintStream : java.lang.Object
    {
        public virtual void println(string x)
        {
            System.Console.WriteLine(x);
        }

        public virtual void println()
        {
            System.Console.WriteLine();
        }
    }

    // standard input: a java.util.Scanner on it reads Console.In when asked
    public class InputStream : java.lang.Object
    {
    }

    public class RandomAccessFile : java.lang.Object
    {
        private readonly FileStream stream;

        public RandomAccessFile(string name, string mode)
        {
            // Any mode but "r" opens the file read-write, where Java throws
            // IllegalArgumentException for a mode it does not know.
            stream = mode == "r" ? new File(name).open(FileMode.Open, FileAccess.Read) : new File(name).open(FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        public virtual long length()
        {
            return stream.Length;
        }

        public virtual void seek(long pos)
        {
            stream.Position = pos;
        }

        public virtual int read(byte[] b)
        {
            int n = stream.Read(b, 0, b.Length);
            return n == 0 && b.Length > 0 ? -1 : n;
        }

        public virtual void write(byte[] b)
        {
            stream.Write(b, 0, b.Length);
        }

        public virtual void close()
        {
            stream.Dispose();
        }
    }

    public class IOException : java.lang.Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message)
        {
        }
    }

    public class UnsupportedEncodingException : IOException
    {
        public UnsupportedEncodingException(string message) : base(message)
        {
        }
    }
}
