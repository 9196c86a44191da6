/*
 * Chart coordinate held in long units with a gap flag; two points are equal only when X, Y and
 * IsSetToEmpty all match.
 */
namespace Almenix.Ce.Controls
{
    /// <summary>
    /// A chart point in scaled long units; IsSetToEmpty marks a gap in the line.
    /// </summary>
    public struct PointL
    {
        /// <summary>
        /// The default value: zero coordinates with IsSetToEmpty false, so it is not a gap marker.
        /// </summary>
        public static readonly PointL Empty = new PointL();

        public long X { get; set; }
        public long Y { get; set; }
        public bool IsSetToEmpty { get; set; }

        public static bool operator ==(PointL left, PointL right)
        {
            return left.X == right.X && left.Y == right.Y && left.IsSetToEmpty == right.IsSetToEmpty;
        }

        public static bool operator !=(PointL left, PointL right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return obj is PointL && this == (PointL)obj;
        }

        public override int GetHashCode()
        {
            // The flag is left out of the hash, which still gives equal points equal hashes.
            return X.GetHashCode() ^ Y.GetHashCode();
        }
    }
}
