/*
 * Passes an auto-filter record through unchanged: the raw data taken from the read record at
 * construction is what getData hands back for output.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace jxl.biff
{
    public class AutoFilterRecord : WritableRecordData
    {
        static AutoFilterRecord()
        {
            logger = jxl.common.Logger.getLogger(global::ikvm.@internal.ClassLiteral<AutoFilterRecord>.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutoFilterRecord(jxl.read.biff.Record t)
            : base(t)
        {
            data = getRecord().getData();
        }

        protected internal override byte[] getData()
        {
            return data;
        }

        static jxl.common.Logger logger;

        private byte[] data;
    }
}
