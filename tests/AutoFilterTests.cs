/*
 * Checks that AutoFilter writes the records it holds in sheet order, each rebuilt as code, length
 * and data, and that it leaves out any record it lacks.
 */
using jxl.biff;
using Record = jxl.read.biff.Record;
using Xunit;

public class AutoFilterTests
{
    // FILTERMODE, AUTOFILTERINFO and AUTOFILTER records as a sheet holds them: code, length, data
    private static readonly byte[] records = { 0x9B, 0x00, 0x00, 0x00, 0x9D, 0x00, 0x02, 0x00, 0x01, 0x00, 0x9E, 0x00, 0x04, 0x00, 0x00, 0x00, 0x07, 0x08 };

    private static byte[] Write(FilterModeRecord filterMode, AutoFilterInfoRecord autoFilterInfo, bool withAutoFilter)
    {
        AutoFilter autoFilter = new AutoFilter(filterMode, autoFilterInfo);
        if (withAutoFilter)
        {
            // Offset 10 is where AUTOFILTER starts, after the 4 bytes of FILTERMODE (no data) and
            // the 6 bytes of AUTOFILTERINFO (2 data bytes).
            autoFilter.add(new AutoFilterRecord(new Record(records, 10)));
        }
        MemoryStream stream = new MemoryStream();
        autoFilter.write(new jxl.write.biff.File(stream));
        return stream.ToArray();
    }

    [Fact]
    public void WritesItsRecordsInOrderAndSkipsThoseItLacks()
    {
        FilterModeRecord filterMode = new FilterModeRecord(new Record(records, 0));
        AutoFilterInfoRecord autoFilterInfo = new AutoFilterInfoRecord(new Record(records, 4));

        Assert.Equal(records, Write(filterMode, autoFilterInfo, true));
        // Without a FILTERMODE record, the output starts at offset 4, with the AUTOFILTERINFO
        // record.
        Assert.Equal(records[4..], Write(null, autoFilterInfo, true));
        Assert.Equal(records[..10], Write(filterMode, autoFilterInfo, false));
    }
}
