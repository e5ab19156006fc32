/*
 * Groups the three records that make up a sheet's auto-filter so they can be written back
 * together. The constructor takes the filter-mode and info records, add sets the filter record,
 * and write emits them in that fixed order, skipping any that are null.
 */
namespace jxl.biff
{
    using System.Runtime.CompilerServices;
    using IKVM.Attributes;

    public class AutoFilter : java.lang.Object
    {

        private FilterModeRecord filterMode;

        private AutoFilterInfoRecord autoFilterInfo;

        private AutoFilterRecord autoFilter;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutoFilter(FilterModeRecord fmr, AutoFilterInfoRecord afir)
        {
            filterMode = fmr;
            autoFilterInfo = afir;
        }

        /// <summary>
        /// A second call replaces the earlier record, so only one is kept.
        /// </summary>
        public virtual void add(AutoFilterRecord af)
        {
            autoFilter = af;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] {"java.io.IOException"})]
        public virtual void write(jxl.write.biff.File outputFile)
        {
            if (filterMode != null)
            {
                outputFile.write(filterMode);
            }
            if (autoFilterInfo != null)
            {
                outputFile.write(autoFilterInfo);
            }
            if (autoFilter != null)
            {
                outputFile.write(autoFilter);
            }
        }
    }
}
