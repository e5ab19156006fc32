// Stand-in for the BIFF record layer of JExcelApi (jxl) as an IKVM-converted jxl gives it to .NET:
// the records that src/jxl/biff builds on, the workbook's output file and the logger. Only the
// members this project calls.
namespace jxl.read.biff
{
    // a BIFF record read from bytes at an offset: two-byte code, two-byte length (little-endian), then its data
    public class Record : java.lang.Object
    {
        private readonly int code;

        private readonly byte[] data;

        public Record(byte[] bytes, int offset)
        {
            code = bytes[offset] | bytes[offset + 1] << 8;
            data = new byte[bytes[offset + 2] | bytes[offset + 3] << 8];
            System.Array.Copy(bytes, offset + 4, data, 0, data.Length);
        }

        public virtual int getCode()
        {
            return code;
        }

        public virtual byte[] getData()
        {
            return data;
        }
    }
}

namespace jxl.biff
{
    public abstract class WritableRecordData : java.lang.Object
    {
        private readonly jxl.read.biff.Record record;

        protected WritableRecordData(jxl.read.biff.Record t)
        {
            record = t;
        }

        protected virtual jxl.read.biff.Record getRecord()
        {
            return record;
        }

        protected internal abstract byte[] getData();

        // the record as written: its code and length, little-endian, then getData()
        public byte[] getBytes()
        {
            byte[] data = getData();
            byte[] bytes = new byte[data.Length + 4];
            int code = record.getCode();
            bytes[0] = (byte)code;
            bytes[1] = (byte)(code >> 8);
            bytes[2] = (byte)data.Length;
            bytes[3] = (byte)(data.Length >> 8);
            data.CopyTo(bytes, 4);
            return bytes;
        }
    }
}

namespace jxl.write.biff
{
    // the workbook's output
    public class File : java.lang.Object
    {
        private readonly System.IO.Stream stream;

        public File(System.IO.Stream stream)
        {
            this.stream = stream;
        }

        public virtual void write(jxl.biff.WritableRecordData record)
        {
            byte[] bytes = record.getBytes();
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace jxl.common
{
    public class Logger : java.lang.Object
    {
        public static Logger getLogger(java.lang.Class cl)
        {
            return new Logger();
        }
    }
}
