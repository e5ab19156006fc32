// Stand-in for JExcelApi (jxl) as an IKVM-converted jxl gives it to .NET: reads and writes
// Excel 97-2003 (.xls) workbooks, handing the work on to NPOI's HSSF. Only the members this
// project calls.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace jxl
{
    public class Workbook : java.lang.Object
    {
        private readonly HSSFWorkbook workbook;

        private Workbook(HSSFWorkbook workbook)
        {
            this.workbook = workbook;
        }

        public static Workbook getWorkbook(java.io.File file)
        {
            using (FileStream stream = file.open(FileMode.Open, FileAccess.Read))
            {
                return new Workbook(new HSSFWorkbook(stream));
            }
        }

        public static write.WritableWorkbook createWorkbook(java.io.File file)
        {
            return new write.WritableWorkbook(file, new HSSFWorkbook());
        }

        // an open workbook made writable, to be written to file: changes show through the open one too
        public static write.WritableWorkbook createWorkbook(java.io.File file, Workbook workbook)
        {
            return new write.WritableWorkbook(file, workbook.workbook);
        }

        public virtual Sheet getSheet(int index)
        {
            return new Sheet(workbook.GetSheetAt(index));
        }

        public virtual Sheet getSheet(string name)
        {
            return new Sheet(workbook.GetSheet(name));
        }

        public virtual void close()
        {
            workbook.Close();
        }
    }

    public class Sheet : java.lang.Object
    {
        private readonly ISheet sheet;

        internal Sheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public virtual Cell getCell(int column, int row)
        {
            return new Cell(sheet.GetRow(row)?.GetCell(column));
        }
    }

    public class Cell : java.lang.Object
    {
        private static readonly DataFormatter formatter = new DataFormatter();

        private readonly ICell cell;

        internal Cell(ICell cell)
        {
            this.cell = cell;
        }

        // the cell's text as it shows, "" for an empty cell
        public virtual string getContents()
        {
            return formatter.FormatCellValue(cell);
        }
    }
}

namespace jxl.write
{
    public class WritableWorkbook : java.lang.Object
    {
        private readonly java.io.File file;

        private readonly HSSFWorkbook workbook;

        internal WritableWorkbook(java.io.File file, HSSFWorkbook workbook)
        {
            this.file = file;
            this.workbook = workbook;
        }

        // the sheet of that name, null where there is none
        public virtual WritableSheet getSheet(string name)
        {
            ISheet sheet = workbook.GetSheet(name);
            return sheet == null ? null : new WritableSheet(sheet);
        }

        // an index past the last sheet appends the sheet
        public virtual WritableSheet createSheet(string name, int index)
        {
            ISheet sheet = workbook.CreateSheet(name);
            workbook.SetSheetOrder(name, System.Math.Min(index, workbook.NumberOfSheets - 1));
            return new WritableSheet(sheet);
        }

        public virtual void write()
        {
            using (FileStream stream = file.open(FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }

        public virtual void close()
        {
            workbook.Close();
        }
    }

    public class WritableSheet : java.lang.Object
    {
        private readonly ISheet sheet;

        internal WritableSheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public virtual void addCell(WritableCell cell)
        {
            IRow row = sheet.GetRow(cell.row) ?? sheet.CreateRow(cell.row);
            (row.GetCell(cell.column) ?? row.CreateCell(cell.column)).SetCellValue(cell.contents);
        }
    }

    // a cell to be written: its place and its text
    public abstract class WritableCell : java.lang.Object
    {
        internal readonly int column;

        internal readonly int row;

        internal readonly string contents;

        protected WritableCell(int column, int row, string contents)
        {
            this.column = column;
            this.row = row;
            this.contents = contents;
        }
    }

    public class Label : WritableCell
    {
        public Label(int column, int row, string contents) : base(column, row, contents)
        {
        }
    }
}
