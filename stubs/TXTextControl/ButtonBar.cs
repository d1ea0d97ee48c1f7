/*
 * Part of the rich-text control stand-in (namespace TXTextControl): the formatting bar. It shows
 * the buttons that ButtonPositions lists, and each acts on the selection of the TextControl whose
 * ButtonBar it is.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TXTextControl
{
    public enum Button { FontName = 1, FontSize, Bold, Italic, Underline, AlignLeft, Center, AlignRight, Justify, Bullets, Numbers }

    public enum ButtonBarBorderStyle { None, Three_D }

    public class ButtonBar : Control
    {
        private Button[] buttonPositions = new Button[0];
        private int[] buttonOffsets = new int[0];
        private bool[] buttonSeparators = new bool[0];
        private TextControl target;
        private ComboBox fontNames, fontSizes;

        public ButtonBar()
        {
            Height = 28;
        }

        /// <summary>The control the buttons act on; set through TextControl.ButtonBar.</summary>
        internal TextControl Target
        {
            get { return target; }
            set
            {
                if (target != null)
                    target.SelectionChanged -= ShowFont;
                target = value;
                if (target != null)
                {
                    target.SelectionChanged += ShowFont;
                    ShowFont(target, EventArgs.Empty);
                }
            }
        }

        public ButtonBarBorderStyle BorderStyle { get; set; }

        public Button[] ButtonPositions
        {
            get { return buttonPositions; }
            set { buttonPositions = value; Build(); }
        }

        public int[] ButtonOffsets
        {
            get { return buttonOffsets; }
            set { buttonOffsets = value; Build(); }
        }

        public bool[] ButtonSeparators
        {
            get { return buttonSeparators; }
            set { buttonSeparators = value; Build(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderStyle == ButtonBarBorderStyle.Three_D)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Etched);
        }

        private void Build()
        {
            Controls.Clear();
            int x = 2;
            for (int i = 0; i < buttonPositions.Length; i++)
            {
                if (buttonPositions[i] == 0)
                    continue;
                x += i < buttonOffsets.Length ? buttonOffsets[i] : 0;
                Control control = Create(buttonPositions[i]);
                control.Location = new Point(x, 2);
                Controls.Add(control);
                x += control.Width + (i < buttonSeparators.Length && buttonSeparators[i] ? 8 : 0);
            }
        }

        private Control Create(Button button)
        {
            switch (button)
            {
                case Button.FontName:
                    ComboBox names = fontNames = new ComboBox();
                    names.Width = 150;
                    foreach (FontFamily family in FontFamily.Families)
                        names.Items.Add(family.Name);
                    names.SelectionChangeCommitted += delegate { SetFont(names.Text, 0, 0); };
                    return names;
                case Button.FontSize:
                    ComboBox sizes = fontSizes = new ComboBox();
                    sizes.Width = 50;
                    sizes.Items.AddRange(new object[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "24", "28", "36", "48", "72" });
                    sizes.SelectionChangeCommitted += delegate { SetFont(null, float.Parse((string)sizes.SelectedItem), 0); };
                    return sizes;
                case Button.Bold:
                    return Make("B", delegate { SetFont(null, 0, FontStyle.Bold); });
                case Button.Italic:
                    return Make("I", delegate { SetFont(null, 0, FontStyle.Italic); });
                case Button.Underline:
                    return Make("U", delegate { SetFont(null, 0, FontStyle.Underline); });
                case Button.AlignLeft:
                    return Make("Left", delegate { Align(HorizontalAlignment.Left); });
                case Button.Center:
                    return Make("Centre", delegate { Align(HorizontalAlignment.Center); });
                case Button.AlignRight:
                    return Make("Right", delegate { Align(HorizontalAlignment.Right); });
                case Button.Justify:
                    // In this stub Justify aligns left, since RichTextBox alignment has only left,
                    // centre and right. In TX Text Control the Justify button justifies the
                    // paragraph.
                    return Make("Justify", delegate { Align(HorizontalAlignment.Left); });
                case Button.Bullets:
                    return Make("Bullets", delegate { List(false); });
                default:
                    return Make("1. 2.", delegate { List(true); });
            }
        }

        private Control Make(string text, EventHandler click)
        {
            System.Windows.Forms.Button button = new System.Windows.Forms.Button();
            button.Text = text;
            button.Size = new Size(text.Length > 1 ? 52 : 24, 24);
            button.Click += click;
            return button;
        }

        /// <summary>Changes the selection's font name or size, or toggles a style.</summary>
        private void SetFont(string name, float size, FontStyle toggle)
        {
            if (Target == null)
                return;
            Font font = Target.SelectionFont ?? Target.Font;
            Target.SelectionFont = new Font(string.IsNullOrEmpty(name) ? font.FontFamily.Name : name, size > 0 ? size : font.Size, font.Style ^ toggle);
            Target.OnChanged();
            Target.Focus();
        }

        private void Align(HorizontalAlignment alignment)
        {
            if (Target == null)
                return;
            Target.SelectionAlignment = alignment;
            Target.OnChanged();
            Target.Focus();
        }

        /// <summary>Shows the font of the text at the caret in the font name and size boxes.</summary>
        private void ShowFont(object sender, EventArgs e)
        {
            Font font;
            try
            {
                font = target.SelectionFont ?? target.Font;
            }
            catch (NullReferenceException)
            {
                // Mono's SelectionFont fails at an empty line while it remembers a selection
                // length set in code; the boxes keep what they show.
                return;
            }
            if (fontNames != null)
                fontNames.Text = font.FontFamily.Name;
            if (fontSizes != null)
                fontSizes.Text = font.SizeInPoints.ToString();
        }

        private void List(bool numbers)
        {
            if (Target == null)
                return;
            Target.List(numbers);
            Target.OnChanged();
            Target.Focus();
        }
    }
}
