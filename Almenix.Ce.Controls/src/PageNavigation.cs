/*
 * Four paging moves with fixed values 0 to 3; First is the default.
 */
namespace Almenix.Ce.Controls
{
    public enum PageNavigation
    {
        First = 0,

        Previous = 1,

        Next = 2,

        Last = 3,
    }
}
