/*
 * Calendar levels that OxCalendar uses both as the page shown and as the tag on each clickable
 * cell; Day is 0, so it is the default.
 */
namespace Almenix.Ce.Controls
{
    internal enum DatePartType
    {
        Day,
        Month,
        Year
    }
}
