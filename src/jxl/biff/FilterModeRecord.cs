/*
 * Keeps the data bytes of a BIFF record that has been read, and hands them back unchanged when the
 * record is written out again.
 */
namespace jxl.biff
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    public class FilterModeRecord : WritableRecordData
    {

        static FilterModeRecord()
        {
            logger = jxl.common.Logger.getLogger(global::ikvm.@internal.ClassLiteral<FilterModeRecord>.Value);
        }

        public FilterModeRecord(jxl.read.biff.Record t)
            : base(t)
        {
            // The bytes are taken once, at construction, and getData returns this stored array
            // itself.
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
