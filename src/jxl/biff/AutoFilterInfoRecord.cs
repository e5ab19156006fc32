/*
 * Keeps an auto-filter info record exactly as it was read: the constructor takes the raw bytes
 * from the source record, and getData returns them unchanged for output.
 */
namespace jxl.biff
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    public class AutoFilterInfoRecord : WritableRecordData
    {

        static AutoFilterInfoRecord()
        {
            logger = jxl.common.Logger.getLogger(global::ikvm.@internal.ClassLiteral<AutoFilterInfoRecord>.Value);
        }

        public AutoFilterInfoRecord(jxl.read.biff.Record t)
            : base(t)
        {
            data = getRecord().getData();
        }

        protected internal override byte[] getData()
        {
            return data;
        }

        private static jxl.common.Logger logger;

        private byte[] data;
    }
}
