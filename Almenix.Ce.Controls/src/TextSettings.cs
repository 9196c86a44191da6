/*
 * Stores how axis labels look: text color, font, visibility, two offsets and a placement mode. The
 * class only holds values and does no work itself.
 */
using System.Drawing;

namespace Almenix.Ce.Controls
{
    public class TextSettings
    {
        internal Color _color;
        internal Font _font;
        internal bool _visible;
        /// <summary>
        /// Axis.Draw uses this as the label gap in pixels: below Region.Top on a horizontal axis
        /// and right of Region.Left on a vertical one.
        /// </summary>
        internal int _offset1;
        internal int _offset2;
        internal PlacementMethod _placement;

        public Color Color
        {
            get { return this._color; }
            set { this._color = value; }
        }

        public Font Font
        {
            get { return this._font; }
            set { this._font = value; }
        }

        public bool Visible
        {
            get { return this._visible; }
            set { this._visible = value; }
        }

        public int Offset1
        {
            get { return this._offset1; }
            set { this._offset1 = value; }
        }

        public int Offset2
        {
            get { return this._offset2; }
            set { this._offset2 = value; }
        }

        public PlacementMethod Placement
        {
            get { return this._placement; }
            set { this._placement = value; }
        }
    }
}
