/*
 * Runs a subclass's periodic work on a System.Timers.Timer, whose Elapsed events arrive on
 * thread-pool threads rather than the UI thread. Start prepares the timer, calls OnStart, then
 * fires MonitorProcess every interval milliseconds until Stop.
 */
using System;
using System.Timers;

namespace UECSLogicEditor.Manager
{
    /// <summary>
    /// 非UIスレッドで処理を開始するクラスです
    /// </summary>
    abstract class BaseTask
    {
        private System.Timers.Timer Timer;

        public void Start(double interval)
        {
            Timer = new System.Timers.Timer();

            // OnStart runs before the timer is armed, so if it throws, Start exits and no ticks
            // are ever scheduled.
            OnStart();

            Timer.Interval = interval;
            Timer.Elapsed += MonitorProcess;
            Timer.Start();
        }

        public void Stop()
        {
            Timer.Stop();

            OnStop();
        }

        protected abstract void OnStart();

        protected abstract void OnStop();

        protected abstract void MonitorProcess(object sender, EventArgs e);
    }
}
