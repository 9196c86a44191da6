/*
 * Holds one alert row as read back by the alert log manager: the table's columns, plus an image
 * slot and a channel name that its query never sets.
 */
using System;
using System.Drawing;
using Almenix.Opr.Instrumentation;

namespace Almenix.Opr.Data
{
    public class AlertLog : IImageContainer
    {
        public Image Image { set; get; }
        public long AlertLogId { get; set; }
        public DateTime CreateDate { get; set; }

        public long ChannelId { get; set; }

        public string ChannelName { get; set; }
        public long AlertType { get; set; }
        public string AlertMessage { get; set; }
        public long Code { get; set; }
        public string ChannelDescription { get; set; }
    }
}
