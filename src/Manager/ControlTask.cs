/*
 * Runs a flow while connected to the controller network. OnStart initialises the flow state and
 * begins receiving CCM packets on the field's UDP data port, and DataReceive writes each packet
 * into the matching device. On every tick MonitorProcess runs the flow, unless the task is
 * receive-only, and then calls the callback. Any exception during a tick stops the task, shows an
 * alert and calls the error callback.
 */
using System;
using UECSLogicEditor.Model;
using UECSLogicEditor.Util;
using System.Timers;
using static UECSLogicEditor.Manager.LogicManager;

namespace UECSLogicEditor.Manager
{
    class ControlTask : BaseTask
    {
        /// <summary>
        /// This flag is an int so that Interlocked.Exchange can use it: 0 means idle and 1 means a
        /// tick is running.
        /// </summary>
        private int IsRunning;
        private Action Callback;
        private Action ErrorCallback;
        /// <summary>
        /// When true, ticks skip RunFlow, but devices still update from received packets and the
        /// callback still runs.
        /// </summary>
        private bool ReceiveOnly;

        public ControlTask(Action callback, Action errorCallback, bool receiveOnly)
        {
            Callback = callback;
            ErrorCallback = errorCallback;
            ReceiveOnly = receiveOnly;
        }

        protected override void OnStart()
        {
            InitFlow(ProjectManager.Field, false);
            IsRunning = 0;

            try
            {
                CCMClient.BeginReceive(ProjectManager.Project.IPAddress, ProjectManager.Field.UDPDataPortNo, DataReceive);
            }
            catch(Exception e)
            {
                // The client is closed before rethrowing, so a failed start leaves no receiver
                // open and Start never arms the timer.
                CCMClient.Close();
                throw e;
            }
           
        }

        protected override void OnStop()
        {
            CCMClient.Close();
        }

        protected override void MonitorProcess(object sender, EventArgs e)
        {
            // Timer callbacks can overlap on thread-pool threads; this flag, taken atomically,
            // skips ticks while a run is in progress.
            if (System.Threading.Interlocked.Exchange(ref IsRunning, 1) == 1)
            {
                return;
            }

            try
            {
                if (!ReceiveOnly)
                {
                    RunFlow(ProjectManager.Field, false);
                }
                Callback?.Invoke();
            }
            catch (Exception ex)
            {
                // Stopping inside the tick halts further ticks before the user is alerted.
                Stop();
                DialogUtil.Alert(ex.Message);
                ErrorCallback?.Invoke();
            }
            finally
            {
                IsRunning = 0;
            }
        }

        /// <summary>
        /// Packets that match no device are ignored. A value that parses as the device's type is
        /// stored unchanged. For integer devices, a decimal is accepted and truncated. Anything
        /// else throws.
        /// </summary>
        private void DataReceive(CCM ccm)
        {
            // CCMの機器を検索
            var device = ProjectManager.SearchDeviceFromCCM(ccm);
            // データの型を検査
            if (device != null)
            {
                if (ConvertUtil.CanParse(device.DataType, ccm.Value))
                {
                    device.Value = ccm.Value;
                    device.UpdateTime = DateTime.Now;
                }
                else if (device.DataType == DataTypes.整数値)
                {
                    double val = 0;
                    // For example, "12.7" becomes "12" and "-3.5" becomes "-3", because the int
                    // cast truncates toward zero.
                    if (double.TryParse(ccm.Value, out val))
                    {
                        // 小数点以下は切捨て
                        device.Value = ((int)val).ToString();
                        device.UpdateTime = DateTime.Now;
                    }
                    else
                    {
                        throw new Exception("設定されたデータ型とCCMのデータ型が異なります");
                    }
                }
                else
                {
                    throw new Exception("設定されたデータ型とCCMのデータ型が異なります");
                }
            }
        }
    }
}
