namespace Almenix.Opr.Instrumentation
{
    /// <summary>
    /// Stored as INTEGER in [Channel].ChannelType; the column default 1 is an analog input.
    /// </summary>
    public enum ChannelType
    {
        AnalogInput = 1,
        DigitalInput = 2,
        AnalogOutput = 3,
        PulseWidthModulation = 4,
        Output = 5,
        AlarmOutput = 6,
        StepControl = 7,
        ModbusInput = 8,
        Modbus_Input_NoPoU = 9,
        VirtualInput = 10,
        ST40SS = 11
    }

    public enum ChannelStatus
    {
        Default = 0,
        Good = 1,
        Running = 2,
        Pv = 3,
        Error = 4
    }

    /// <summary>
    /// Stored by name in the vendor configuration; the numbers follow the seeded Slot table.
    /// </summary>
    public enum SlotType
    {
        None = 0,
        DigitalInputBoard = 8,
        RelayOutputBoard = 9,
        DigitalOutputBoard = 11
    }

    public enum RegisterApplicationLogicType
    {
        Reserved = 0,
        Mandatory = 1,
        ReadOnly = 2,
        ReadWrite = 3,
        PV = 4,
        Set1 = 5
    }

    /// <summary>
    /// RegisterList keys, equal to the register addresses of the device's register map.
    /// </summary>
    public enum RegisterNames
    {
        Set1 = 11
    }

    public enum ModbusChannelType
    {
        Holding = 0,
        Input = 1
    }

    public enum AlarmType
    {
        None = 0
    }

    /// <summary>
    /// Value: the alarm follows the channel value; Scheduled: it runs at its scheduled times.
    /// </summary>
    public enum AlarmTriggerType
    {
        Value = 0,
        Scheduled = 1
    }

    /// <summary>
    /// Stored as INTEGER in [User].Role; the seeds add an administrator (3) and a super
    /// administrator (4).
    /// </summary>
    public enum UserRole
    {
        ReadOnly = 1,
        Operator = 2,
        Administrator = 3,
        SuperAdmin = 4
    }

    /// <summary>
    /// Stored as INTEGER in [ProcessBatch].Status; a new batch (column default 1) is Created.
    /// </summary>
    public enum ProcessBatchStatus
    {
        Created = 1,
        Started = 2,
        Finished = 3
    }
}
