/*
 * Lists the kinds of audit event: startup and restart, logins, backups, changes to items,
 * channels, groups and process batches, and general Error, Warning and Info entries.
 */
namespace Almenix.Opr.Data
{
    public enum AuditType
    {
        PowerUp,
        Restart,
        RestartForCrash,
        LoginSucceed,
        LoginFailed,
        BackupCreated,
        BackupCreationFailed,
        ItemAdded,
        ItemUpdated,
        ItemUpdateError,
        ItemDeleted,
        ChannelAdded,
        ChannelUpdated,
        ChannelDeleted,
        GroupAdded,
        GroupUpdated,
        GroupDeleted,
        ProcessBatchAdded,
        ProcessBatchUpdated,
        ProcessBatchDeleted,
        ProcessBatchStarted,
        ProcessBatchStopped,
        /// <summary>
        /// Values are implicit, so Error is 22 here but 0 in OprLogType.
        /// </summary>
        Error,
        Warning,
        Info
    }
}
