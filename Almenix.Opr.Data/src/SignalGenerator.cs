/*
 * Produces one waveform or noise sample per call, for a shape fixed at construction. Frequency,
 * Phase, Amplitude, Offset and Invert can change between calls.
 */
using System;

namespace Almenix.Opr.Data
{

    public class SignalGenerator
    {
        private readonly SignalType _signalType;

        public SignalGenerator(SignalType signalType)
        {
            _signalType = signalType;
        }

        public float Frequency { get; set; }

        public float Phase { get; set; }

        public float Amplitude { get; set; }

        public float Offset { get; set; }

        public bool Invert { get; set; }

        private readonly Random _random = new Random();

        /// <summary>
        /// w is the position in cycles. For Frequency 2 and time 0.3 with Phase 0, w is 0.6 and
        /// each shape below maps that to a value before scaling.
        /// </summary>
        public float GetValue(float time)
        {
            float val = 0;
            var w = (Frequency*time + Phase);
            switch (_signalType)
            {
                case SignalType.Sine:
                    val = (float) Math.Sin(2*Math.PI*w);
                    break;
                case SignalType.Square:
                    // Math.Sign gives -1 or 1, and 0 exactly where the sine is zero.
                    val = Math.Sign(Math.Sin(2*Math.PI*w));
                    break;
                case SignalType.Triangle:
                    // Peaks at 1 when w is 0.25 and reaches -1 at 0.75. There w-0.25 is 0.5,
                    // Math.Round rounds that half to even (0), and 1-4·0.5 gives -1.
                    val = 1f - 4f*(float)Math.Abs(Math.Round(w - 0.25f) - (w - 0.25f));
                    break;
                case SignalType.Sawtooth:
                    // Ranges from -1 up to just under 1. At w 0.25 it gives 0.5, and at w 0.5
                    // Floor(1.0) is 1, giving -1.
                    val = 2f * (w - (float) Math.Floor(w + 0.5f));
                    break;
                case SignalType.Pulse:
                    // Gives 1 only where |sin| is at least 0.99, near both the crest and the
                    // trough, so it pulses twice per cycle.
                    val = (Math.Abs(Math.Sin(2 * Math.PI * w)) < 0.99 ? 0 : 1);
                    break;
                case SignalType.WhiteNoise:
                    val = 2f* _random.Next(int.MaxValue)/(float) int.MaxValue - 1;
                    break;
                case SignalType.GaussNoise:
                    // Draws a uniform number in [0, 1) and maps it through the inverse normal with
                    // mean 0 and standard deviation 0.4.
                    val = (float) StatisticFunction.Norminv(_random.Next(int.MaxValue)/(float) int.MaxValue, 0, 0.4);
                    break;
                case SignalType.DigitalNoise:
                    val = _random.Next(2);
                    break;
                case SignalType.UserDefined:
                    // Leaves val at 0, so the result is just Offset.
                    break;
            }

            // Invert flips the sign before Offset is added, so it mirrors the wave around Offset.
            return (Invert ? -1 : 1)*Amplitude*val + Offset;
        }

    }
}
