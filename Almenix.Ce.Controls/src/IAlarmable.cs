/*
 * Lets callers read and set one alarm flag on an implementing object.
 */
namespace Almenix.Ce.Controls
{
    public interface IAlarmable
    {
        bool IsAlarmActive { get; set; }
    }
}
