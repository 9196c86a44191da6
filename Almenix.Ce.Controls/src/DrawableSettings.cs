/*
 * Stores how Axis draws one kind of line: whether it is drawn, its pen color, its width in pixels,
 * and a pixel offset.
 */
using System.Drawing;

namespace Almenix.Ce.Controls
{
    public class DrawableSettings
    {
        internal bool _enabled;
        internal Color _lineColor;
        internal int _lineStrength;
        internal int _offset;

        public bool Enabled
        {
            get { return this._enabled; }
            set { this._enabled = value; }
        }

        public Color LineColor
        {
            get { return this._lineColor; }
            set { this._lineColor = value; }
        }
        
        public int LineStrength
        {
            get { return this._lineStrength; }
            set { this._lineStrength = value; }
        }

        /// <summary>
        /// Axis uses this as the tick half-length: ticks span Offset pixels on each side of the
        /// axis, and grid lines overshoot the axis by it.
        /// </summary>
        public int Offset
        {
            get { return this._offset; }
            set { this._offset = value; }
        }
    }
}
