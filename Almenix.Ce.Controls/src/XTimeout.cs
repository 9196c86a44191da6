/*
 * Counts down a timeout on a System.Threading.Timer that ticks every Interval seconds.
 * ResetCountdownTimer sets the tick count to Value / Interval. Each tick lowers the count and
 * raises CounterChanged. When the count reaches zero, the tick disposes the timer, clears
 * IsRunning and raises TimeOutOccured. Start, Stop and Restart create and dispose the timer, and
 * every one of them resets the count first. Exceptions in the timer methods are written to debug
 * output and not rethrown.
 */
using System;
using System.Threading;

using System.ComponentModel;
using System.Diagnostics;

namespace Almenix.Ce.Controls
{
    [Serializable]
    public class XTimeout : Component, IDisposable
    {
        [NonSerialized]
        private Timer _timeoutTimer;
        private int _countDownTimer;

        private EventHandler _timeOutOccured;
        private EventHandler _counterChanged;
        /// <summary>
        /// Static, so one lock is shared by every XTimeout instance, not just this one.
        /// </summary>
        private static readonly object Locker = new object();
        /// <summary>
        /// Defaults to a 10-second timeout that ticks once per second, which gives 10 ticks.
        /// </summary>
        private int _timeoutValue = 10;
        private int _interval = 1;

        public bool IsRunning { get; set; }

        public int Value
        {
            get { return _timeoutValue; }
            set
            {
                _timeoutValue = value;
                // Wht this needs to be done: when for exampe timeout is 2 minutes and user does something and timer restarts
                // it takes 2 minutes before the timer shows the proper time. (apopears to be resuming where it was)
                // So set the countdown timer to the timeout time after changing the timeout time.
                ResetCountdownTimer();
            }
        }

        private void ResetCountdownTimer()
        {
            lock (Locker)
                CountDownTimer = _timeoutValue / (Interval == 0 ? 1 : _interval);
        }
        
        public int Interval
        {
            get
            {
                return this._interval;
            }
            set
            {
                // Zero is refused because ResetCountdownTimer divides by it and the timer period
                // is Interval * 1000 ms.
                if (value == 0)
                {
                    throw new ArgumentException("Value cannot be 0");
                }

                this._interval = value;
                ResetCountdownTimer();
            }
        }

        public int CountDownTimer
        {
            get { return _countDownTimer; }
            set { _countDownTimer = value; }
        }

        public event EventHandler TimeOutOccured
        {
            add { _timeOutOccured += value; }
            remove { _timeOutOccured -= value; }
        }

        public event EventHandler CounterChanged
        {
            add { _counterChanged += value; }
            remove { _counterChanged -= value; }
        }


        public XTimeout()
        {
        }

        public XTimeout(int timeoutValue, int interval)
            : this()
        {
            // The Value setter resets the count using the current interval, and the Interval
            // setter then resets it again with the new one.
            Value = timeoutValue;
            Interval = interval;
        }

        public void HandleTimer(object state)
        {
            try
            {
                // Runs on a thread-pool thread, so the name is set only if that thread has none
                // yet.
                if (string.IsNullOrEmpty(Thread.CurrentThread.Name))
                {
                    Thread.CurrentThread.Name = "Interface Timeout Timer";
                }

                // Ticks that arrive after Stop has cleared IsRunning do nothing.
                if (!IsRunning)
                {
                    return;
                }

                // Decrements atomically, since timer callbacks can run on different threads.
                Interlocked.Decrement(ref _countDownTimer);
                if (_counterChanged != null)
                    _counterChanged(this, EventArgs.Empty);

                if (CountDownTimer>0)
                {
                    return;
                }

                // Disposing the timer here stops further ticks once the count reaches zero.
                if (_timeoutTimer != null)
                {
                    _timeoutTimer.Dispose();
                    _timeoutTimer = null;
                }
                IsRunning = false;

                if (_timeOutOccured != null)
                {
                    _timeOutOccured(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Timer handle error: " + ex);
            }
        }

        public void Start()
        {
            try
            {
                // A Value of zero means no timeout, so no timer is created.
                if (0 == Value)
                {
                    return;
                }

                ResetCountdownTimer();

                try
                {
                    if (_timeoutTimer != null)
                        _timeoutTimer.Dispose();
                }
                catch
                {
                }

                lock (Locker)
                {
                    // The timer is created with no period and then switched to a repeating period,
                    // so the first tick and each later one come Interval seconds apart.
                    _timeoutTimer = new Timer(HandleTimer, null, Interval * 1000, Timeout.Infinite);
                    _timeoutTimer.Change(Interval * 1000, Interval * 1000);
                    IsRunning = true;
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Timer start error: " + ex);
            }
        }

        public void Stop()
        {
            try
            {
                // The count is reset even when no timer exists, so the next Start begins from the
                // full count.
                ResetCountdownTimer();

                if (null == _timeoutTimer)
                {
                    return;
                }

                IsRunning = false;
                if (0 == Value)
                {
                    return;
                }

                if (null == _timeoutTimer)
                {
                    return;
                }

                _timeoutTimer.Dispose();
                _timeoutTimer = null;
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Timer stop error: " + ex);
            }
        }

        public void Restart()
        {
                // The lock is taken again inside ResetCountdownTimer on the same thread; C# locks
                // allow this.
                lock (Locker)
                {
                    Stop();
                    Start();
                }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != _timeoutTimer)
                {
                    _timeoutTimer.Dispose();
                    _timeoutTimer = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides Component.Dispose, so this version runs only when called through an XTimeout
        /// reference, and any exception is only written to debug output.
        /// </summary>
        public new void Dispose()
        {
            try
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            catch
            {
                Debug.WriteLine("Timeout dispose exception");
            }
        }
    }
}
