/*
 * Button sets for a message view; None is 0 and is the default.
 */
namespace Almenix.Ce.Controls
{
    public enum MessageViewButtons
    {
        None,

        OK,

        OKCancel,

        YesNo,
    }
}
