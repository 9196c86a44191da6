/*
 * Defines two EventArgs types that carry data from a view to the handlers of its events.
 * SensorTypeChangedEventArgs carries the sensor list position, the filter time constant and the
 * slot id that the save handler of LinedAnalogInputView passes on. ItemSelectedEventArgs bundles a
 * slot, a channel, an alarm type and an item id. Every property has a public setter, so any
 * handler can change the values that later handlers see.
 */
using System;
using Almenix.Opr.Instrumentation;

namespace Almenix.Ce.Controls
{
    #region Event Handler Arguments

    /// <summary>
    /// Event arguments which provides sensor type of the analog input
    /// </summary>
    public class SensorTypeChangedEventArgs : EventArgs
    {
        private ushort _sensorType;
        private decimal _ftc;
        private long _slotId;

        public ushort SensorType
        {
            get => _sensorType;
            set => _sensorType = value;
        }

        public decimal Ftc
        {
            get => _ftc;
            set => _ftc = value;
        }

        public long SlotId
        {
            get => _slotId;
            set => _slotId = value;
        }

        /// <summary>
        /// The constructor stores its arguments without any checks. When LinedAnalogInputView
        /// raises the event, the sensor type is the position in its list, and ftc has already been
        /// limited to 0.1 through 10.
        /// </summary>
        public SensorTypeChangedEventArgs(ushort sensorType, decimal ftc, long slotId)
        {
            SensorType = sensorType;
            Ftc = ftc;
            SlotId = slotId;
        }
    }
        
    #endregion

    /// <summary>
    /// Event arguments which provides selected alarm type and item id.
    /// </summary>
    public class ItemSelectedEventArgs : EventArgs
    {
        private AlarmType _alarmType;
        private int _itemId;
        private Slot _slot;
        private Channel _channel;

        public AlarmType AlarmType
        {
            get => _alarmType;
            set => _alarmType = value;
        }

        public int ItemId
        {
            get => _itemId;
            set => _itemId = value;
        }

        public Slot Slot
        {
            get => _slot;
            set => _slot = value;
        }

        public Channel Channel
        {
            get => _channel;
            set => _channel = value;
        }

        /// <summary>
        /// Initializes new instance of ItemSelectedEventArgs class.
        /// </summary>
        public ItemSelectedEventArgs(Slot slot, Channel channel, AlarmType alarmType, int itemId)
        {
            Slot = slot;
            Channel = channel;
            AlarmType = alarmType;
            ItemId = itemId;
        }
    }
}
