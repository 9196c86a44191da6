/*
 * Shows one clickable item for each PaletteType value and tracks which one is picked. The
 * constructor creates the items and routes each item's Click into SelectedPalette. That setter
 * then pushes the selection state down to every item, so that at most one is marked, and each
 * marked or unmarked item repaints itself. Layout places the items in a two-column grid that
 * scrolls with the panel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Almenix.Ce.Controls
{
    /// <summary>
    /// Lists every PaletteType as an item; the user picks one by clicking it.
    /// </summary>
    public class OxColorPalettePanel : Panel
    {
        private OxColorPaletteItem _selectedPalette;

        public OxColorPalettePanel()
        {
            AutoScroll = true;
            BackColor = Color.White;

            foreach (PaletteType paletteType in Enum.GetValues(typeof(PaletteType)))
            {
                var item = new OxColorPaletteItem(paletteType);
                item.Click += (sender, e) => SelectedPalette = (OxColorPaletteItem)sender;
                Controls.Add(item);
            }
        }

        /// <summary>
        /// The picked item; null while nothing is picked.
        /// </summary>
        public OxColorPaletteItem SelectedPalette
        {
            get { return _selectedPalette; }
            set
            {
                _selectedPalette = value;
                foreach (OxColorPaletteItem item in Controls.OfType<OxColorPaletteItem>())
                {
                    // Passing null, or an item that is not a child of this panel, leaves every
                    // item unselected.
                    item.Selected = item == value;
                }
            }
        }

        public PaletteType SelectedPaletteType
        {
            // When no item matches, FirstOrDefault returns null, which clears the selection.
            set { SelectedPalette = Controls.OfType<OxColorPaletteItem>().FirstOrDefault(x => x.PaletteType == value); }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Columns are edged and separated by 5 px: a client width of 215 px gives items 100 px
            // wide, the second column starts at x 110, and rows of 40 px tall items repeat every
            // 45 px.
            int itemWidth = (ClientSize.Width - 15) / 2;
            int index = 0;

            foreach (OxColorPaletteItem item in Controls.OfType<OxColorPaletteItem>())
            {
                // Adding AutoScrollPosition.Y, which is zero or negative, shifts the rows up as
                // the panel scrolls.
                item.Bounds = new Rectangle(5 + (index % 2) * (itemWidth + 5), AutoScrollPosition.Y + 5 + (index / 2) * 45, itemWidth, 40);
                index++;
            }

            base.OnLayout(levent);
        }
    }

    /// <summary>
    /// One palette of OxColorPalettePanel, drawn with its name and framed while selected.
    /// </summary>
    public class OxColorPaletteItem : Control
    {
        private bool _selected;

        public OxColorPaletteItem(PaletteType paletteType)
        {
            PaletteType = paletteType;
            Text = paletteType.ToString();
            BackColor = Color.WhiteSmoke;
        }

        public PaletteType PaletteType { get; private set; }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                BackColor = value ? Color.LightSkyBlue : Color.WhiteSmoke;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(ForeColor))
            using (Pen pen = new Pen(Selected ? Color.Black : Color.Gainsboro, Selected ? 2 : 1))
            {
                // The frame is 2 px black while selected and 1 px grey otherwise; the background
                // colour is set in Selected.
                e.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
                e.Graphics.DrawString(Text, Font, brush, ClientRectangle, ControlUtils.GetStringFormat(ItemAlignment.MiddleCenter));
            }
        }
    }
}
