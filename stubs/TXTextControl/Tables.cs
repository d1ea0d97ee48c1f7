/*
 * Part of the rich-text control stand-in (namespace TXTextControl): the tables of a TextControl.
 * A table is a run of lines in the control's text, one line a row, its cells apart by tabs; the
 * collection tracks where each table starts while the control is open.
 */
using System.Collections;
using System.Collections.Generic;

namespace TXTextControl
{
    public class TableCollection : IEnumerable
    {
        private readonly TextControl owner;
        private readonly List<Table> tables = new List<Table>();

        internal TableCollection(TextControl owner)
        {
            this.owner = owner;
            GridLines = true;
        }

        public bool GridLines { get; set; }

        /// <summary>A table can be added where the input position is not inside one.</summary>
        public bool CanAdd
        {
            get { return GetItem() == null; }
        }

        /// <summary>The table at the input position, or null.</summary>
        public Table GetItem()
        {
            int line = owner.LineOf(owner.SelectionStart);
            foreach (Table table in tables)
                if (line >= table.FirstLine && line < table.FirstLine + table.RowCount)
                    return table;
            return null;
        }

        /// <summary>Inserts an empty table at the input position.</summary>
        public bool Add(int rows, int columns, int id)
        {
            if (!CanAdd || rows < 1 || columns < 1)
                return false;
            Table table = new Table(owner, id, owner.LineOf(owner.SelectionStart), rows, columns);
            owner.Replace(owner.SelectionStart, 0, Repeat(table.EmptyRow(), rows));
            tables.Add(table);
            return true;
        }

        /// <summary>Removes the table at the input position with its text.</summary>
        public bool Remove()
        {
            Table table = GetItem();
            if (table == null)
                return false;
            table.RemoveLines(0, table.RowCount);
            tables.Remove(table);
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            return tables.ToArray().GetEnumerator();
        }

        internal void Forget()
        {
            tables.Clear();
        }

        internal void Drop(Table table)
        {
            tables.Remove(table);
        }

        /// <summary>Moves the tables that start after line by count lines.</summary>
        internal void Shift(int line, int count)
        {
            foreach (Table table in tables)
                if (table.FirstLine > line)
                    table.FirstLine += count;
        }

        internal static string Repeat(string text, int count)
        {
            return new System.Text.StringBuilder().Insert(0, text, count).ToString();
        }
    }

    public class Table
    {
        internal readonly TextControl Owner;
        internal int FirstLine, RowCount, ColumnCount;
        internal readonly List<TableCellFormat> BorderWidths = new List<TableCellFormat>();

        internal Table(TextControl owner, int id, int firstLine, int rows, int columns)
        {
            Owner = owner;
            ID = id;
            FirstLine = firstLine;
            RowCount = rows;
            ColumnCount = columns;
            for (int i = 0; i < columns; i++)
                BorderWidths.Add(new TableCellFormat());
        }

        public int ID { get; private set; }

        public TableColumnCollection Columns
        {
            get { return new TableColumnCollection(this); }
        }

        public TableRowCollection Rows
        {
            get { return new TableRowCollection(this); }
        }

        public TableCellCollection Cells
        {
            get { return new TableCellCollection(this); }
        }

        public void Select()
        {
            SelectLines(0, RowCount);
        }

        internal string EmptyRow()
        {
            return TableCollection.Repeat("\t", ColumnCount - 1) + "\n";
        }

        internal int CurrentRow
        {
            get { return Owner.LineOf(Owner.SelectionStart) - FirstLine; }
        }

        internal int CurrentColumn
        {
            get
            {
                int start = Owner.LineStart(FirstLine + CurrentRow);
                return Owner.Text.Substring(start, Owner.SelectionStart - start).Split('\t').Length - 1;
            }
        }

        /// <summary>Where cell column of row starts; the column after the last gives the row's end.</summary>
        internal int CellStart(int row, int column)
        {
            string line = Owner.LineText(FirstLine + row);
            int offset = 0;
            for (int found = 0; found < column && offset <= line.Length; offset++)
                if (offset == line.Length || line[offset] == '\t')
                    found++;
            return Owner.LineStart(FirstLine + row) + System.Math.Min(offset, line.Length);
        }

        internal int CellEnd(int row, int column)
        {
            return column + 1 < ColumnCount ? CellStart(row, column + 1) - 1 : CellStart(row, ColumnCount);
        }

        internal void SelectLines(int row, int count)
        {
            int start = Owner.LineStart(FirstLine + row);
            Owner.Select(start, Owner.LineStart(FirstLine + row + count) - start);
        }

        internal void RemoveLines(int row, int count)
        {
            int start = Owner.LineStart(FirstLine + row);
            Owner.Replace(start, Owner.LineStart(FirstLine + row + count) - start, "");
        }
    }

    /// <summary>
    /// In this stub these widths are only stored and nothing draws them. TX Text Control draws each
    /// cell's borders at these widths.
    /// </summary>
    public class TableCellFormat
    {
        public int LeftBorderWidth { get; set; }
        public int TopBorderWidth { get; set; }
        public int RightBorderWidth { get; set; }
        public int BottomBorderWidth { get; set; }
    }

    public class TableColumn
    {
        private readonly Table table;
        private readonly int column;

        internal TableColumn(Table table, int column)
        {
            this.table = table;
            this.column = column;
        }

        public TableCellFormat CellFormat
        {
            get { return table.BorderWidths[column]; }
        }
    }

    public class TableRow
    {
        private readonly Table table;
        private readonly int row;

        internal TableRow(Table table, int row)
        {
            this.table = table;
            this.row = row;
        }

        public void Select()
        {
            table.SelectLines(row, 1);
        }
    }

    public class TableCell
    {
        private readonly Table table;
        private readonly int row, column;

        internal TableCell(Table table, int row, int column)
        {
            this.table = table;
            this.row = row;
            this.column = column;
        }

        public void Select()
        {
            int start = table.CellStart(row, column);
            table.Owner.Select(start, table.CellEnd(row, column) - start);
        }
    }

    public class TableColumnCollection : IEnumerable
    {
        private readonly Table table;

        internal TableColumnCollection(Table table)
        {
            this.table = table;
        }

        /// <summary>
        /// CanAdd and CanRemove are fixed at true in this stub. TX Text Control works out from the
        /// table at the input position whether a column can be added or removed.
        /// </summary>
        public bool CanAdd
        {
            get { return true; }
        }

        public bool CanRemove
        {
            get { return true; }
        }

        public TableColumn GetItem()
        {
            return new TableColumn(table, table.CurrentColumn);
        }

        /// <summary>Adds an empty column left or right of the one at the input position.</summary>
        public bool Add(TableAddPosition position)
        {
            int column = table.CurrentColumn + (position == TableAddPosition.Right ? 1 : 0);
            for (int row = 0; row < table.RowCount; row++)
                table.Owner.Replace(table.CellStart(row, column), 0, "\t");
            table.ColumnCount++;
            table.BorderWidths.Insert(column, new TableCellFormat());
            return true;
        }

        /// <summary>Removes the column at the input position; the last column takes the table with it.</summary>
        public bool Remove()
        {
            if (table.ColumnCount == 1)
                return table.Owner.Tables.Remove();
            int column = table.CurrentColumn;
            for (int row = 0; row < table.RowCount; row++)
            {
                int start = column + 1 < table.ColumnCount ? table.CellStart(row, column) : table.CellStart(row, column) - 1;
                int end = column + 1 < table.ColumnCount ? table.CellStart(row, column + 1) : table.CellStart(row, table.ColumnCount);
                table.Owner.Replace(start, end - start, "");
            }
            table.ColumnCount--;
            table.BorderWidths.RemoveAt(column);
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            List<TableColumn> columns = new List<TableColumn>();
            for (int i = 0; i < table.ColumnCount; i++)
                columns.Add(new TableColumn(table, i));
            return columns.GetEnumerator();
        }
    }

    public class TableRowCollection
    {
        private readonly Table table;

        internal TableRowCollection(Table table)
        {
            this.table = table;
        }

        /// <summary>
        /// CanAdd and CanRemove are fixed at true here. TX Text Control reports whether a row can
        /// be added or removed at the input position.
        /// </summary>
        public bool CanAdd
        {
            get { return true; }
        }

        public bool CanRemove
        {
            get { return true; }
        }

        public TableRow GetItem()
        {
            return new TableRow(table, table.CurrentRow);
        }

        /// <summary>Adds count empty rows above or below the one at the input position.</summary>
        public bool Add(TableAddPosition position, int count)
        {
            int row = table.CurrentRow + (position == TableAddPosition.Below ? 1 : 0);
            table.Owner.Replace(table.Owner.LineStart(table.FirstLine + row), 0, TableCollection.Repeat(table.EmptyRow(), count));
            table.RowCount += count;
            return true;
        }

        /// <summary>Removes the row at the input position; the last row takes the table with it.</summary>
        public bool Remove()
        {
            int row = table.CurrentRow;
            if (--table.RowCount == 0)
                table.Owner.Tables.Drop(table);
            table.RemoveLines(row, 1);
            return true;
        }
    }

    public class TableCellCollection
    {
        private readonly Table table;

        internal TableCellCollection(Table table)
        {
            this.table = table;
        }

        public TableCell GetItem()
        {
            return new TableCell(table, table.CurrentRow, table.CurrentColumn);
        }
    }
}
