/*
 * Computes rounded axis bounds and a tick spacing for a value range. Both the span and the spacing
 * are snapped to 1, 2, 5 or 10 times a power of ten, and the bounds are then widened outward to
 * multiples of the spacing. The constructor, SetMinMaxPoints and SetMaxTicks each rerun Calculate,
 * so the read-only properties reflect the latest inputs.
 */
using System;

namespace Almenix.Ce.Controls
{
    public class ScaleCalculator
    {
        private double _minPoint;
        private double _maxPoint;
        private double _maxTicks = 10;
        private double _tickSpacing;
        private double _range;
        private double _niceMin;
        private double _niceMax;

        public double TickSpacing
        {
            get { return _tickSpacing; }
        }

        public double ScaledMinimum
        {
            get { return _niceMin; }
        }

        public double ScaledMaximum
        {
            get { return _niceMax; }
        }

        public ScaleCalculator(double min, double max)
        {
            _minPoint = min;
            _maxPoint = max;
            Calculate();
        }

        private void Calculate()
        {
            // Example with min 0, max 87 and 10 ticks: the span 87 rounds to 100, the spacing
            // 100/9 = 11.1 rounds to 10, and the bounds become floor(0/10)*10 = 0 and
            // ceil(87/10)*10 = 90.
            _range = NiceNum(_maxPoint - _minPoint, true);
            _tickSpacing = NiceNum(_range / (_maxTicks - 1), true);
            _niceMin = Math.Floor(_minPoint / _tickSpacing) * _tickSpacing;
            _niceMax = Math.Ceiling(_maxPoint / _tickSpacing) * _tickSpacing;
        }

        private double NiceNum(double range, bool round)
        {
            // Splits the value into a power of ten and a fraction in the range [1, 10); for
            // example, 87 gives exponent 1 and fraction 8.7.
            var exponent = Math.Floor(Math.Log10(range));
            var fraction = range / Math.Pow(10, exponent);
            double niceFraction;

            if (round)
            {
                // Rounding picks the nearest nice fraction: below 1.5 gives 1, below 3 gives 2,
                // below 7 gives 5, and anything else gives 10.
                if (fraction < 1.5)
                {
                    niceFraction = 1;
                }
                else if (fraction < 3)
                {
                    niceFraction = 2;
                }
                else if (fraction < 7)
                {
                    niceFraction = 5;
                }
                else
                {
                    niceFraction = 10;
                }
            }
            else
            {
                // Ceiling form: the smallest of 1, 2, 5 or 10 that is not below the fraction.
                if (fraction <= 1)
                {
                    niceFraction = 1;
                }
                else if (fraction <= 2)
                {
                    niceFraction = 2;
                }
                else if (fraction <= 5)
                {
                    niceFraction = 5;
                }
                else
                {
                    niceFraction = 10;
                }
            }
            return niceFraction * Math.Pow(10, exponent);
        }

        public void SetMinMaxPoints(double minPoint, double maxPoint)
        {
            _minPoint = minPoint;
            _maxPoint = maxPoint;
            Calculate();
        }

        public void SetMaxTicks(double maxTicks)
        {
            _maxTicks = maxTicks;
            Calculate();
        }
    }
}
