/*
 * Stand-in for the commercial rich-text control (namespace TXTextControl): a plain replacement
 * written from the program's own calls, with only the members the program uses. TextControl is a
 * RichTextBox; its own internal format is RTF. A table is kept in the text as one line a row with
 * the cells apart by tabs, and the control tracks its tables while it is open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TXTextControl
{
    public enum BinaryStreamType { InternalFormat, RichTextFormat }

    public enum TableAddPosition { Left, Right, Above, Below }

    public class InputPosition
    {
        private readonly int textPosition;

        public InputPosition(int textPosition)
        {
            this.textPosition = textPosition;
        }

        public int TextPosition
        {
            get { return textPosition; }
        }
    }

    public class PageMargins
    {
        public int Left, Top, Right, Bottom;
    }

    /// <summary>The current selection of a TextControl.</summary>
    public class Selection
    {
        private readonly TextControl owner;

        internal Selection(TextControl owner)
        {
            this.owner = owner;
        }

        public int Start
        {
            get { return owner.SelectionStart; }
            set { owner.SelectionStart = value; }
        }

        public int Length
        {
            get { return owner.SelectionLength; }
            set { owner.SelectionLength = value; }
        }

        public Color ForeColor
        {
            get { return owner.SelectionColor; }
            set { owner.SelectionColor = value; owner.OnChanged(); }
        }

        public Color TextBackColor
        {
            get { return owner.SelectionBackColor; }
            set { owner.SelectionBackColor = value; owner.TextBackColor = value; owner.OnChanged(); }
        }
    }

    public class TextControl : RichTextBox
    {
        private readonly TableCollection tables;
        private ButtonBar buttonBar;
        private int lineCount = 1;
        private int editLine = -1;
        private Color textBackColor = Color.Empty;
        private const string Bullet = "\u2022 ";
        private static readonly Regex listMark = new Regex("^(" + Bullet + @"|\d+\. )");

        public TextControl()
        {
            tables = new TableCollection(this);
            PageMargins = new PageMargins();
        }

        /// <summary>Raised whenever the text or its format changes.</summary>
        public event EventHandler Changed;

        /// <summary>
        /// In this stub PageSize and PageMargins are only stored and lay out nothing. TX Text
        /// Control lays the text out on pages of that size within those margins.
        /// </summary>
        public Size PageSize { get; set; }

        public PageMargins PageMargins { get; private set; }

        public Selection Selection
        {
            get { return new Selection(this); }
        }

        public TableCollection Tables
        {
            get { return tables; }
        }

        public new ScrollBars ScrollBars
        {
            get { return (ScrollBars)base.ScrollBars; }
            set { base.ScrollBars = (RichTextBoxScrollBars)value; }
        }

        public InputPosition InputPosition
        {
            get { return new InputPosition(SelectionStart); }
            set { Select(value.TextPosition, 0); }
        }

        /// <summary>The bar whose buttons act on this control, or null.</summary>
        public ButtonBar ButtonBar
        {
            get { return buttonBar; }
            set
            {
                if (buttonBar != null && buttonBar.Target == this)
                    buttonBar.Target = null;
                buttonBar = value;
                if (buttonBar != null)
                    buttonBar.Target = this;
            }
        }

        /// <summary>
        /// Mono's RichTextBox draws no SelectionBackColor. The program gives the whole text one back
        /// colour, so the control's own back colour shows it, whatever BackColor is set after it.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = textBackColor.IsEmpty ? value : textBackColor; }
        }

        internal Color TextBackColor
        {
            set
            {
                textBackColor = value;
                base.BackColor = value.IsEmpty ? Color.White : value;
            }
        }

        /// <summary>Removes the selected text.</summary>
        public new void Clear()
        {
            SelectedText = "";
        }

        public void ResetContents()
        {
            base.Clear();
            tables.Forget();
            TextBackColor = Color.Empty;
        }

        /// <summary>
        /// In this stub Save ignores format and always gives the control's RTF as UTF-8 bytes. In
        /// TX Text Control, InternalFormat is its own format, distinct from RichTextFormat.
        /// </summary>
        public void Save(out byte[] data, BinaryStreamType format)
        {
            data = Encoding.UTF8.GetBytes(Rtf);
        }

        /// <summary>
        /// Load ignores format as well and reads every byte array as UTF-8 RTF text. TX Text
        /// Control reads the data in the format that is named.
        /// </summary>
        public void Load(byte[] data, BinaryStreamType format)
        {
            tables.Forget();
            TextBackColor = Color.Empty;
            Rtf = Encoding.UTF8.GetString(data);
            // Mono's RichTextBox ends the RTF it saves with a paragraph mark of its own.
            if (Text.EndsWith("\n"))
                Replace(TextLength - 1, 1, "");
        }

        internal void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Lines added or removed before a table move it down or up.
            int lines = Text.Split('\n').Length;
            if (lines != lineCount)
            {
                int line = editLine >= 0 ? editLine : LineOf(SelectionStart) - Math.Max(0, lines - lineCount);
                tables.Shift(line, lines - lineCount);
                lineCount = lines;
            }
            base.OnTextChanged(e);
            OnChanged();
        }

        internal int LineOf(int position)
        {
            string text = Text;
            int line = 0;
            for (int i = 0; i < position && i < text.Length; i++)
                if (text[i] == '\n')
                    line++;
            return line;
        }

        internal int LineStart(int line)
        {
            string text = Text;
            int position = 0;
            for (int found = 0; found < line; position++)
            {
                if (position >= text.Length)
                    return text.Length;
                if (text[position] == '\n')
                    found++;
            }
            return position;
        }

        internal string LineText(int line)
        {
            string[] lines = Text.Split('\n');
            return line < lines.Length ? lines[line] : "";
        }

        /// <summary>Replaces length characters at start without touching the format elsewhere.</summary>
        internal void Replace(int start, int length, string text)
        {
            editLine = LineOf(start);
            // From a caret first: Mono's RichTextBox can drop a new selection that ends on the
            // line where a selection made before a click ended.
            Select(start, 0);
            Select(start, length);
            SelectedText = text;
            editLine = -1;
        }

        /// <summary>
        /// Mono's RichTextBox draws no SelectionBullet, so a bullet, or for numbers the paragraph's
        /// number, is put before each selected paragraph as text. Where the first one already has
        /// that mark, the marks are taken away instead.
        /// </summary>
        internal void List(bool numbers)
        {
            int first = LineOf(SelectionStart), last = LineOf(SelectionStart + Math.Max(0, SelectionLength - 1));
            Match mark = listMark.Match(LineText(first));
            bool add = !mark.Success || (mark.Value == Bullet) == numbers;
            for (int line = first; line <= last; line++)
                Replace(LineStart(line), listMark.Match(LineText(line)).Length, add ? (numbers ? (line - first + 1) + ". " : Bullet) : "");
            Select(LineStart(first), LineStart(last) + LineText(last).Length - LineStart(first));
        }

        public void FontDialog()
        {
            using (FontDialog dialog = new FontDialog())
            {
                dialog.Font = SelectionFont ?? Font;
                dialog.ShowColor = true;
                dialog.Color = SelectionColor;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SelectionFont = dialog.Font;
                    SelectionColor = dialog.Color;
                    OnChanged();
                }
            }
        }

        /// <summary>
        /// This stub's paragraph dialog offers only alignment and the two indents. TX Text Control
        /// shows its own, fuller paragraph dialog.
        /// </summary>
        public void ParagraphFormatDialog()
        {
            ComboBox alignment = Dialog.Choice(new object[] { HorizontalAlignment.Left, HorizontalAlignment.Center, HorizontalAlignment.Right }, SelectionAlignment);
            NumericUpDown indent = Dialog.Number(SelectionIndent);
            NumericUpDown rightIndent = Dialog.Number(SelectionRightIndent);
            if (Dialog.Show(this, "Paragraph", new string[] { "Alignment", "Left indent", "Right indent" }, alignment, indent, rightIndent))
            {
                SelectionAlignment = (HorizontalAlignment)alignment.SelectedItem;
                SelectionIndent = (int)indent.Value;
                SelectionRightIndent = (int)rightIndent.Value;
                OnChanged();
            }
        }

        public void ListFormatDialog()
        {
            CheckBox bullets = new CheckBox();
            bullets.Text = "Bulleted list";
            bool bulleted = LineText(LineOf(SelectionStart)).StartsWith(Bullet);
            bullets.Checked = bulleted;
            if (Dialog.Show(this, "Bullets", new string[] { "" }, bullets) && bullets.Checked != bulleted)
                List(false);
        }

        public void TabDialog()
        {
            TextBox stops = new TextBox();
            stops.Text = string.Join(" ", Array.ConvertAll(SelectionTabs ?? new int[0], delegate(int tab) { return tab.ToString(); }));
            if (Dialog.Show(this, "Tabs", new string[] { "Tab stops (pixels)" }, stops))
            {
                List<int> tabs = new List<int>();
                foreach (string stop in stops.Text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int value;
                    if (int.TryParse(stop, out value))
                        tabs.Add(value);
                }
                SelectionTabs = tabs.ToArray();
                OnChanged();
            }
        }

        /// <summary>
        /// This stub's table dialog asks for one border width and applies it to all four sides of
        /// every column's cells. TX Text Control shows its own table properties dialog.
        /// </summary>
        public void TableFormatDialog()
        {
            Table table = tables.GetItem();
            if (table == null)
                return;
            NumericUpDown width = Dialog.Number(table.BorderWidths[0].LeftBorderWidth);
            if (Dialog.Show(this, "Table", new string[] { "Border width" }, width))
            {
                foreach (TableColumn column in table.Columns)
                {
                    column.CellFormat.LeftBorderWidth = column.CellFormat.TopBorderWidth = (int)width.Value;
                    column.CellFormat.RightBorderWidth = column.CellFormat.BottomBorderWidth = (int)width.Value;
                }
                OnChanged();
            }
        }
    }

    /// <summary>Builds the small dialogs of TextControl: a label and an input a line, OK and Cancel.</summary>
    internal static class Dialog
    {
        public static ComboBox Choice(object[] items, object selected)
        {
            ComboBox box = new ComboBox();
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Items.AddRange(items);
            box.SelectedItem = selected;
            if (box.SelectedIndex < 0)
                box.SelectedIndex = 0;
            return box;
        }

        public static NumericUpDown Number(int value)
        {
            NumericUpDown number = new NumericUpDown();
            number.Maximum = 1000;
            number.Value = Math.Max(0, Math.Min(1000, value));
            return number;
        }

        public static bool Show(IWin32Window owner, string title, string[] labels, params Control[] inputs)
        {
            using (Form form = new Form())
            {
                form.Text = title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.ClientSize = new Size(300, 30 * inputs.Length + 50);
                for (int i = 0; i < inputs.Length; i++)
                {
                    Label label = new Label();
                    label.Text = labels[i];
                    label.SetBounds(10, 12 + 30 * i, 110, 20);
                    inputs[i].SetBounds(label.Text == "" ? 10 : 125, 10 + 30 * i, label.Text == "" ? 280 : 165, 22);
                    form.Controls.Add(inputs[i]);
                    form.Controls.Add(label);
                }
                System.Windows.Forms.Button ok = new System.Windows.Forms.Button(), cancel = new System.Windows.Forms.Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(130, 30 * inputs.Length + 15, 75, 25);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(215, 30 * inputs.Length + 15, 75, 25);
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog(owner) == DialogResult.OK;
            }
        }
    }
}
