// Stand-in for java.util of the Java class library as the IKVM runtime gives it to .NET: Scanner
// and the two lists. Only the members this project calls.
using System.Collections.Generic;
using System.IO;

namespace java.util
{
    public class Scanner : java.lang.Object
    {
        // null for standard input, which is read through Console.In only when a line is asked for
        private readonly TextReader reader;

        private string line;

        public Scanner(java.io.InputStream source)
        {
        }

        public Scanner(java.io.File source)
        {
            reader = new StreamReader(source.open(FileMode.Open, FileAccess.Read));
        }

        public virtual bool hasNextLine()
        {
            return (line ??= (reader ?? System.Console.In).ReadLine()) != null;
        }

        public virtual string nextLine()
        {
            if (!hasNextLine())
            {
                throw new System.InvalidOperationException("No line found");
            }
            string next = line;
            line = null;
            return next;
        }

        public virtual void close()
        {
            reader?.Dispose();
        }
    }

    public abstract class AbstractList : java.lang.Object
    {
        private readonly List<object> elements = new List<object>();

        public virtual bool add(object e)
        {
            elements.Add(e);
            return true;
        }

        public virtual void add(int index, object element)
        {
            elements.Insert(index, element);
        }

        public virtual object get(int index)
        {
            return elements[index];
        }

        public virtual int size()
        {
            return elements.Count;
        }
    }

    public class ArrayList : AbstractList
    {
    }

    public class LinkedList : AbstractList
    {
    }
}
