/*
 * A list of the CAD colours: ByBlock (index 0), the colour indexes 1-255 and ByLayer (256). The
 * text of an entry is the value the settings store; ColorIndex reads and sets the chosen index. When
 * the owner sets an owner-draw mode, each entry is drawn with a swatch of its colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValbeVik
{
    public class AcColorComboBox : ComboBox
    {
        private static readonly Color[] standardColors = { Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta, Color.White, Color.Gray, Color.LightGray };
        private static readonly string[] standardNames = { "Red", "Yellow", "Green", "Cyan", "Blue", "Magenta", "White" };

        public AcColorComboBox()
        {
            Items.Add("ByBlock");
            for (int i = 1; i <= 255; i++)
                Items.Add(i.ToString());
            Items.Add("ByLayer");
        }

        public int ColorIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value >= 0 && value < Items.Count ? value : -1; }
        }

        /// <summary>
        /// The colour index a stored value names; -1 when it names none.
        /// </summary>
        public static int IndexOf(string value)
        {
            int index;
            value = (value ?? string.Empty).Trim();
            if (string.Equals(value, "ByBlock", System.StringComparison.OrdinalIgnoreCase))
                return 0;
            if (string.Equals(value, "ByLayer", System.StringComparison.OrdinalIgnoreCase))
                return 256;
            int named = System.Array.FindIndex(standardNames, n => string.Equals(n, value, System.StringComparison.OrdinalIgnoreCase));
            if (named >= 0)
                return named + 1;
            return int.TryParse(value, out index) && index >= 1 && index <= 255 ? index : -1;
        }

        /// <summary>
        /// A stored colour may be a name (White) or an index (7): either chooses its entry.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                int index = IndexOf(value);
                if (index >= 0)
                    ColorIndex = index;
                else
                    base.Text = value;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                Color color = e.Index >= 1 && e.Index <= standardColors.Length ? standardColors[e.Index - 1] : Color.FromArgb((e.Index * 37) % 256, (e.Index * 91) % 256, (e.Index * 53) % 256);
                using (SolidBrush swatch = new SolidBrush(color))
                    e.Graphics.FillRectangle(swatch, e.Bounds.Left + 2, e.Bounds.Top + 2, 16, e.Bounds.Height - 4);
                using (SolidBrush text = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, text, e.Bounds.Left + 22, e.Bounds.Top);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
