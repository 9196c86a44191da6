/*
 * Gives population statistics over a double array, and an approximate inverse normal CDF built on
 * them. Mean feeds Variance, Variance feeds StandardDeviation, and the Norminv overloads scale
 * Normsinv's standard result by a mean and deviation.
 */
using System;
using System.Linq;

namespace Almenix.Opr.Data
{
        public class StatisticFunction
        {
            public static double Mean(double[] values)
            {
                // For an empty array the Sum is 0 and 0.0/0 is NaN, not an exception.
                return values.Sum() / values.Length;
            }

            public static double StandardDeviation(double[] values)
            {
                return Math.Sqrt(Variance(values));
            }

            public static double Variance(double[] values)
            {
                var m = Mean(values);
                // Divides by n, not n-1, so this is the population variance. For {1, 3} the mean
                // is 2 and the variance is (1+1)/2 = 1.
                return values.Sum(d => Math.Pow(d - m, 2)) / values.Length;
            }

            /// <summary>
            /// Returns the z for which the standard normal CDF equals p, using a rational
            /// approximation. Each of the three ranges of p has its own polynomial ratio. The
            /// results are approximate, not exact.
            /// </summary>
            public static double Normsinv(double p)
            {
                var a = new[] { -39.69683028665376, 220.9460984245205, -275.9285104469687, 138.357751867269, -30.66479806614716, 2.506628277459239 };
                var b = new[] { -54.47609879822406, 161.5858368580409, -155.6989798598866, 66.80131188771972, -13.28068155288572 };
                var c = new[] { -0.007784894002430293, -0.3223964580411365, -2.400758277161838, -2.549732539343734, 4.374664141464968, 2.938163982698783 };
                var d = new[] { 0.007784695709041462, 0.3224671290700398, 2.445134137142996, 3.754408661907416 };
                const double pLow = 0.02425;
                const double pHigh = 1 - pLow;
                double q;
                // The lower tail covers p below 0.02425. It uses q = sqrt(-2·ln p), so the result
                // is negative and grows in size as p approaches 0.
                if (p < pLow)
                {
                    q = Math.Sqrt(-2 * Math.Log(p));
                    return (((((c[0] * q + c[1]) * q + c[2]) * q + c[3]) * q + c[4]) * q + c[5]) /
                           ((((d[0] * q + d[1]) * q + d[2]) * q + d[3]) * q + 1);
                }
                // The upper tail mirrors the lower one through 1-p and negates, so values above
                // 0.97575 give positive z.
                if (pHigh < p)
                {
                    q = Math.Sqrt(-2 * Math.Log(1 - p));
                    return -(((((c[0] * q + c[1]) * q + c[2]) * q + c[3]) * q + c[4]) * q + c[5]) /
                            ((((d[0] * q + d[1]) * q + d[2]) * q + d[3]) * q + 1);
                }
                // Centred on 0.5: p = 0.5 gives q = 0 and returns exactly 0.
                q = p - 0.5;
                double r = q * q;
                return (((((a[0] * r + a[1]) * r + a[2]) * r + a[3]) * r + a[4]) * r + a[5]) * q /
                       (((((b[0] * r + b[1]) * r + b[2]) * r + b[3]) * r + b[4]) * r + 1);
            }

            public static double Norminv(double probability, double mean, double standardDeviation)
            {
                // Shifts and scales z. For example Norminv(0.5, 10, 2) returns 0·2 + 10 = 10.
                return Normsinv(probability) * standardDeviation + mean;
            }

            public static double Norminv(double probability, double[] values)
            {
                // Takes the mean and the population standard deviation of values as the
                // distribution parameters.
                return Norminv(probability, Mean(values), StandardDeviation(values));
            }
        }
}
