/*
 * Lists the kinds of axis values; None is 0, the default for an unset field.
 */
namespace Almenix.Ce.Controls
{

    public enum AxisDataType
    {
        None,

        Double,

        DateTime,
    }
}
