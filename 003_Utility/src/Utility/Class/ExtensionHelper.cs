/*
 * Runs work off the WinForms UI thread and hands its BaseResult to a callback on the UI thread,
 * turning any exception into a BaseResult at ErrorLevel.Error carrying the exception message.
 * AsynFunc and PostAsync use delegate BeginInvoke, and the DoWorkAsync overloads use a
 * BackgroundWorker. Apart from AsynFunc, each covers the control with a child named "MaskPanel"
 * while the work runs, reusing one found by name or creating a new one, then disposes or hides it
 * at the end. The second DoWorkAsync forwards to the first and adds an optional error dialog.
 */
using Model;
using Model.Enums;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Utility
{
    /// <summary>
    /// 拓展类
    /// </summary>
    public static class AsyncExtension
    {
        /// <summary>
        /// Logger named "SYSLOG", shared by all methods for exceptions from the work and from
        /// callbacks.
        /// </summary>
        private static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");

        /// <summary>
        /// 异步方法
        /// </summary>
        /// <param name="control"></param>
        /// <param name="func">异步执行的方法</param>
        /// <param name="act">异步结束后的回调方法</param>
        public static void AsynFunc(this Control control, Func<BaseResult> func, Action<BaseResult> act)
        {
            // func runs on a thread-pool thread, and this callback runs there too, so the result
            // must be marshalled back before act touches controls.
            func.BeginInvoke(result =>
            {
                BaseResult jsonResult;
                try
                {
                    // EndInvoke rethrows any exception from func; it is caught and turned into an
                    // error result so act is still called.
                    jsonResult = func.EndInvoke(result);
                }
                catch (Exception ex)
                {
                    Log.Error("AsyncExtension.AsynFunc" + ex.Message + ex.StackTrace);
                    jsonResult = new BaseResult();
                    jsonResult.Message.Add(ex.Message);
                    jsonResult.Level = ErrorLevel.Error;
                }
                // Queues act on the control's UI thread; this needs the control's handle to exist.
                control.BeginInvoke(act, jsonResult);
            }, null);
        }

        /// <summary>
        /// 执行异步
        /// </summary>   
        /// <param name="control">Form/Control</param>
        /// <param name="func">异步执行的方法</param>
        /// <param name="act">异步执行完成后返回</param>
        public static void DoWorkAsync(this Control control, Func<BaseResult, BaseResult> func, Action<BaseResult> act, bool loading = true, int alpha = 0, string msg = null, bool isShowMask = true)
        {
            try
            {
                var bw = new BackgroundWorker();
                Control maskPanel = null;
                bw.WorkerSupportsCancellation = true;
                bw.WorkerReportsProgress = true;
                // Only direct children are searched, so a mask left attached by an earlier call is
                // reused.
                var m = control.Controls.Find("MaskPanel", false);
                if (m == null || m.Length == 0)
                {
                    maskPanel = new MaskPanel(control, alpha, loading, msg) { Name = "MaskPanel" };//这个对象只会生成一个，这样比较节约资源
                }
                else
                {
                    maskPanel = m.FirstOrDefault();
                }
                maskPanel.BringToFront();
                maskPanel.Visible = isShowMask;

                bw.RunWorkerCompleted += (s, arg) =>
                {
                    try
                    {
                        // A cancelled run only disposes the worker and leaves the mask in place.
                        if (arg.Cancelled)
                        {
                            bw.Dispose();
                        }
                        else
                        {
                            if (maskPanel != null)
                            {
                                // Disposing the mask removes it from the control, so the next call
                                // creates a new one.
                                maskPanel.Dispose();
                            }
                            bw.Dispose();
                            // If the control was closed or lost its handle while the work ran, act
                            // is skipped.
                            if (control.IsDisposed || !control.IsHandleCreated)
                                return;
                            act?.Invoke((BaseResult)arg.Result);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("异步回调出错" + ex.Message + "\r\n" + ex.StackTrace);
                    }
                };
                bw.DoWork += (s, arg) =>
                {
                    try
                    {
                        // No ProgressChanged handler is attached in this overload, so nothing
                        // listens to these reports.
                        bw.ReportProgress(1);
                        //防止为频繁点击
                        if (control.IsDisposed)
                        {
                            // If the control is already disposed when the work starts, the run is
                            // marked cancelled and func is never called.
                            bw.CancelAsync();
                        }
                        //执行方法后若界面已经销毁，取消方法的继续执行
                        if (bw.CancellationPending)
                        {
                            arg.Cancel = true;
                            return;
                        }
                        var baseResult = new BaseResult();
                        // func receives a new empty BaseResult to fill in, and whatever it returns
                        // becomes the result the completed handler passes to act.
                        arg.Result = func(baseResult); //传一个空的结果对象过去
                        bw.ReportProgress(100);

                    }
                    catch (Exception ex)
                    {
                        // An exception from func becomes an error result with its message, so act
                        // still runs.
                        BaseResult baseResult = new BaseResult();
                        baseResult.Message.Add(ex.Message);
                        baseResult.Level = ErrorLevel.Error;
                        arg.Result = baseResult;
                        bw.ReportProgress(100);
                    }
                };
                bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Log.Error("AsyncExtension.DoWorkAsync"+ex.Message+ex.StackTrace);
            }
        }

        /// <summary>
        /// 执行异步
        /// </summary>
        /// <param name="control">Form/Control</param>
        /// <param name="func">异步执行的方法</param>
        /// <param name="act">异步执行完成后返回</param>
        /// <param name="wait">等待遮罩的深浅（同 alpha）</param>
        /// <param name="isShowError">执行出错（异常）时提示错误，不再回调</param>
        public static void DoWorkAsync(this Control control, Func<BaseResult, BaseResult> func, Action<BaseResult> act, int wait, bool isShowError = false)
        {
            // Forwards to the first overload with loading set to true and wait used as alpha.
            control.DoWorkAsync(func, br =>
            {
                // With isShowError set, a failed result at ErrorLevel.Error that has a message is
                // shown in a modal Messages dialog over control, using its first message, and act
                // is not called. Otherwise act gets the result.
                if (isShowError && !br.Success && br.Level == ErrorLevel.Error && br.Message.Count > 0)
                {
                    using (var m = new Messages(br.Message.FirstOrDefault(), true))
                    {
                        m.ShowDialog(control);
                    }
                    return;
                }
                act?.Invoke(br);
            }, true, wait);
        }


        /// <summary>
        /// 执行异步
        /// </summary>   
        /// <param name="control">Form/Control</param>
        /// <param name="func">异步执行的方法</param>
        /// <param name="act">异步执行完成后返回</param>
        /// <param name="changed">返回事件</param>
        public static void DoWorkAsync(this Control control, Func<BaseResult, BackgroundWorker, BaseResult> func, Action<BaseResult> act, Action<ProgressChangedEventArgs> changed, bool loading = false, int alpha = 0)
        {
            try
            {
                var bw = new BackgroundWorker();
                Control maskPanel = null;
                bw.WorkerReportsProgress = true;
                // Unlike the other methods, this overload searches all descendants for the mask.
                var m = control.Controls.Find("MaskPanel", true);
                if (m == null || m.Length == 0)
                {
                    maskPanel = new MaskPanel(control, alpha, loading) { Name = "MaskPanel" };//这个对象只会生成一个，这样比较节约资源
                }
                else
                {
                    maskPanel = m.FirstOrDefault();
                }
                maskPanel.BringToFront();
                maskPanel.Visible = true;
                // Progress 1 is the start signal sent below and is filtered out. Values that func
                // reports through the worker, and the final 100, are forwarded to changed.
                bw.ProgressChanged += (s, arg) =>
                {
                    if (arg.ProgressPercentage > 1)
                    {
                        changed?.Invoke(arg);
                    }
                };
                bw.RunWorkerCompleted += (s, arg) =>
                {
                    try
                    {
                        if (maskPanel != null)
                        {
                            // The mask is only hidden, not disposed, so a later call finds and
                            // reuses it.
                            maskPanel.Visible = false;
                        }
                        bw.Dispose();
                        if (control.IsDisposed || !control.IsHandleCreated)
                            return;
                        act?.Invoke((BaseResult)arg.Result);
                    }
                    catch (Exception ex)
                    {
                        Log.Error("异步回调出错" + ex.Message + "\r\n" + ex.StackTrace);
                    }
                };
                bw.DoWork += (s, arg) =>
                {
                    try
                    {
                        bw.ReportProgress(1);
                        var baseResult = new BaseResult();
                        // func also receives the worker so it can call ReportProgress during the
                        // work.
                        arg.Result = func(baseResult, bw); //传一个空的结果对象过去
                        bw.ReportProgress(100);
                    }
                    catch (Exception ex)
                    {
                        BaseResult baseResult = new BaseResult();
                        baseResult.Message.Add(ex.Message);
                        baseResult.Level = ErrorLevel.Error;

                        arg.Result = baseResult;
                        bw.ReportProgress(100);
                    }
                };
                bw.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                Log.Error("AsyncExtension.DoWorkAsync" + ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// Like AsynFunc, but it shows the mask and returns the result through the
        /// SynchronizationContext captured at the call, so it must be called on a thread that has
        /// one, such as the UI thread.
        /// </summary>
        public static void PostAsync(this Control control, Func<BaseResult> func, SendOrPostCallback act, bool loading = true, int alpha = 0)
        {
            Control maskPanel = null;

            var m = control.Controls.Find("MaskPanel", false);
            if (m == null || m.Length == 0)
            {
                maskPanel = new MaskPanel(control, alpha, loading) { Name = "MaskPanel" };//这个对象只会生成一个，这样比较节约资源
            }
            else
            {
                maskPanel = m.FirstOrDefault();
            }
            maskPanel.BringToFront();
            maskPanel.Visible = true;
            // SynchronizationContext.Current is passed as the async state and read back in the
            // callback, which runs on a thread-pool thread.
            func.BeginInvoke(obj =>
            {
                var syncronizeContext = obj.AsyncState as SynchronizationContext;
                BaseResult jsonResult;
                try
                {
                    jsonResult = func.EndInvoke(obj);
                }
                catch (Exception ex)
                {
                    Log.Error("AsyncExtension.PostAsync" + ex.Message + ex.StackTrace);
                    jsonResult = new BaseResult();
                    jsonResult.Message.Add(ex.Message);
                    jsonResult.Level = ErrorLevel.Error;
                }
                // act is posted before the mask is hidden, so it runs while the mask is still
                // shown.
                syncronizeContext.Post(act, jsonResult);

                syncronizeContext.Post(_ =>
                {
                    // The mask is hidden, not disposed, and is reused on the next call.
                    maskPanel.Visible = false;
                }, null);
            }, SynchronizationContext.Current);
        }
    }
}
