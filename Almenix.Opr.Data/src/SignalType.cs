/*
 * Lists the waveform and noise kinds a signal can take; UserDefined, the last one, equals 8.
 */
namespace Almenix.Opr.Data
{
    public enum SignalType
    {
        Sine,
        Square,
        Triangle,
        Sawtooth,
        Pulse,
        WhiteNoise,
        GaussNoise,
        DigitalNoise,
        UserDefined
    }
}
