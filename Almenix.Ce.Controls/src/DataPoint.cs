using System;

namespace Almenix.Ce.Controls
{
    /// <summary>
    /// One reading for a chart series; a NaN Value is a gap.
    /// </summary>
    public class DataPoint
    {
        public double Value { get; set; }
        public DateTime CreateDate { get; set; }
    }
}
