/*
 * A display-only DataGrid column that draws each row's image from the bound list, centred in its
 * cell, and offers no editing. The shorter Paint overloads feed into the full one, defaulting to a
 * white background and black foreground. Row heights and preferred sizes come from this column's
 * own Image property, not from the per-row images.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Almenix.Opr.Instrumentation;

namespace Almenix.Ce.Controls
{

    public class DataGridImageColumn : DataGridColumnStyle
    {
        private Image _image = null;

        public Image Image
        {
            get { return _image; }
            set { _image = value; }
        }


        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush,
            bool alignToRight)
        {
            g.FillRectangle(backBrush, bounds);

            // Every item in the bound list must implement IImageContainer. The list is cast and
            // copied again on each cell paint, and an item that doesn't implement it throws
            // InvalidCastException.
            var items = source.List.Cast<IImageContainer>().ToList();

            Image img = items[rowNum].Image;

            if (img != null)
            {
                //Half of the remaining space
                int xCoordinate = bounds.X + ((bounds.Width - img.Width)/2);
                // With a 100x40 cell and a 32x16 image, the image is drawn at (X+34, Y+12). A
                // larger image gives a negative offset and spills past the cell edges.
                int yCoordinate = bounds.Y + ((bounds.Height - img.Height)/2);

                g.DrawImage(img, xCoordinate, yCoordinate);
            }
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
        {
            Paint(g, bounds, source, rowNum, false);
        }

        protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
        {
            Paint(g, bounds, source, rowNum, Brushes.White, Brushes.Black, alignToRight);
        }

        protected override void Abort(int rowNum)
        {
        }

        /// <summary>
        /// Nothing is written back, because Edit and Abort do nothing and the column is
        /// display-only.
        /// </summary>
        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            return true;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
        {
        }

        /// <summary>
        /// Returns the height of the column's Image, or 0 if none is set. Row images are never
        /// consulted.
        /// </summary>
        protected override int GetMinimumHeight()
        {
            return _image != null ? _image.Height : 0;
        }

        protected override int GetPreferredHeight(Graphics g, object value)
        {
            return GetMinimumHeight();
        }

        protected override Size GetPreferredSize(Graphics g, object value)
        {
            return _image != null ? _image.Size : Size.Empty;
        }
    }
}
