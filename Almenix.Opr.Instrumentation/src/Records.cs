/*
 * Plain records with auto-implemented properties and no checks of their own: users with a role,
 * measurement units, process batches, stored configuration items and timestamped channel readings,
 * plus an interface for objects that expose an Image. The nullable dates and user ids, as on
 * ProcessBatch and User, may stay unset, while the other dates and ids keep their default values
 * until assigned.
 */
using System;
using System.Drawing;

namespace Almenix.Opr.Instrumentation
{
    public class User
    {
        public long UserId { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public UserRole Role { get; set; }
    }

    public class MeasurementUnit
    {
        public long UnitId { get; set; }
        public long TypeId { get; set; }
        public string Name { get; set; }
        public string Abbr { get; set; }
        public string Details { get; set; }
    }

    public class ProcessBatch
    {
        public long BatchId { get; set; }
        public string BatchNumber { get; set; }
        public string ProductType { get; set; }
        public ProcessBatchStatus Status { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? FinishDate { get; set; }
        public long CreatedUserId { get; set; }
        public long? StartedUserId { get; set; }
        public long? FinishedUserId { get; set; }
        public long Duration { get; set; }
    }

    /// <summary>
    /// One stored setting; Status 1 is active, 2 orphaned.
    /// </summary>
    public class ConfigItem
    {
        public long ConfigItemId { get; set; }
        public string Name { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime ModifyDate { get; set; }
        public string DefaultValue { get; set; }
        public string Value { get; set; }
        public string DataType { get; set; }
        public string DataFormat { get; set; }
        public long Status { get; set; }
    }

    /// <summary>
    /// One timestamped reading of a channel; the example program writes sixty of them, one a
    /// second, and the viewer's reading query selects these same columns from the ChannelData table
    /// together with a ChannelDataId.
    /// </summary>
    public class ChannelData
    {
        public long ChannelId { get; set; }
        public DateTime CreateDate { get; set; }
        public byte Status { get; set; }
        public decimal Value { get; set; }
    }

    /// <summary>
    /// Lets code that only needs a picture take any object that exposes one.
    /// </summary>
    public interface IImageContainer
    {
        Image Image { get; }
    }
}
