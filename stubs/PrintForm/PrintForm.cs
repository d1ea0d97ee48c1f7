/*
 * Stand-in for the commercial print-to-bitmap component (namespace TMGDevelopment.PrintForm): a
 * plain replacement written from the program's own calls, with only the members the program uses.
 * PrintControl draws a control as it looks, text included, into a rectangle of a Graphics, with
 * the back colour and visibility that the while-printing settings give each control.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TMGDevelopment.PrintForm
{
    public enum PageElement { None, Border }

    public enum CenterStyle { None, Horizontal, Vertical, Both }

    public class PrintForm : Component
    {
        private readonly Dictionary<Control, Color> backColors = new Dictionary<Control, Color>();
        private readonly Dictionary<Control, bool> visibility = new Dictionary<Control, bool>();

        public PrintForm(IContainer container)
        {
            container.Add(this);
        }

        public PageElement PrintBorders { get; set; }

        public CenterStyle CenterStyle { get; set; }

        /// <summary>Color.Empty keeps the control's own back colour.</summary>
        public void SetBackColorWhilePrinting(Control control, Color color)
        {
            backColors[control] = color;
        }

        public void SetVisibleWhilePrinting(Control control, bool visible)
        {
            visibility[control] = visible;
        }

        /// <summary>Kept for the designer; every control is drawn the same way here.</summary>
        public void SetUseLegacyPrinting(Control control, bool legacy)
        {
        }

        /// <summary>Draws control into bounds at scale, top left first, clipped to bounds.</summary>
        public void PrintControl(Graphics graphics, Rectangle bounds, Control control, float scale)
        {
            Dictionary<Control, Color> savedColors = new Dictionary<Control, Color>();
            Dictionary<Control, bool> savedVisibility = new Dictionary<Control, bool>();
            Apply(control, savedColors, savedVisibility);
            try
            {
                using (Bitmap image = new Bitmap(control.Width, control.Height))
                {
                    control.DrawToBitmap(image, new Rectangle(0, 0, control.Width, control.Height));
                    Region clip = graphics.Clip;
                    graphics.SetClip(bounds);
                    graphics.DrawImage(image, bounds.X, bounds.Y, control.Width * scale, control.Height * scale);
                    graphics.Clip = clip;
                }
            }
            finally
            {
                foreach (KeyValuePair<Control, Color> saved in savedColors)
                    saved.Key.BackColor = saved.Value;
                foreach (KeyValuePair<Control, bool> saved in savedVisibility)
                    saved.Key.Visible = saved.Value;
            }
        }

        private void Apply(Control control, Dictionary<Control, Color> savedColors, Dictionary<Control, bool> savedVisibility)
        {
            Color color;
            bool visible;
            if (backColors.TryGetValue(control, out color) && !color.IsEmpty)
            {
                savedColors[control] = control.BackColor;
                control.BackColor = color;
            }
            if (visibility.TryGetValue(control, out visible) && !visible)
            {
                savedVisibility[control] = control.Visible;
                control.Visible = false;
            }
            foreach (Control child in control.Controls)
                Apply(child, savedColors, savedVisibility);
        }
    }
}
