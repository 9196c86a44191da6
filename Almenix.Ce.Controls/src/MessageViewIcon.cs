/*
 * Six icon choices numbered 0 to 5 in order; None is the default.
 */
namespace Almenix.Ce.Controls
{
    public enum MessageViewIcon
    {
        None,

        Error,

        Question,

        Warning,

        Information,

        Ok,
    }
}
