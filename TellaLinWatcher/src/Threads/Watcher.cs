/*
 * Runs background loops on dedicated STA threads, each of which stops when the shared cancel event
 * is signalled. BusinessThread creates and starts the thread and owns that manual-reset event.
 * RemainderThread calls a delegate each time its interval elapses or an interrupt arrives.
 * ScreenSaverThread polls the screensaver state once a second and reports each change through a
 * delegate.
 */
using System;
using System.Threading;

namespace TellaLin.Watcher.Threads
{
    public abstract class BusinessThread
    {
        /// <summary>
        /// Manual-reset, so once Cancel sets it, every later wait on it also returns at once.
        /// </summary>
        private readonly ManualResetEvent cancelThread = new ManualResetEvent(false); 
        private Thread threadHandle;
        public abstract void DoWork();

        protected ManualResetEvent CancelThread
        {
            get { return cancelThread; }
        }

        public void Cancel()
        {
            cancelThread.Set();
        }

        public Thread ThreadHandle
        {
            get { return threadHandle; }
            set { threadHandle = value; }
        }

        public Thread Start()
        {
            ThreadHandle = new Thread(DoWork);
            ThreadHandle.SetApartmentState(ApartmentState.STA);
            ThreadHandle.Start();

            return ThreadHandle;
        }

    }
    public class RemainderThread : BusinessThread
    {
        private readonly TimeSpan remaindAfter;
        private readonly RemainderDelegate remainder;
        private readonly RemainderDelegate onCancel;
        private RemainderDelegate interrupt;
        private readonly AutoResetEvent interruptEvent;
        private readonly ManualResetEvent startEvent;

        public RemainderDelegate Remainder
        {
            get { return remainder; }
        }
        public TimeSpan RemaindAfter
        {
            get { return remaindAfter; }
        }


        public RemainderDelegate OnCancel
        {
            get { return onCancel; }
        }

        public RemainderThread(
            TimeSpan remaindAfterTimeSpan, RemainderDelegate remainderDelegate, RemainderDelegate cancelDelegate)
        {
            remaindAfter = remaindAfterTimeSpan;
            remainder = remainderDelegate;
            onCancel = cancelDelegate;
            startEvent = new ManualResetEvent(false);
            interruptEvent = new AutoResetEvent(false);
            // The thread starts inside the constructor, after the fields DoWork reads have been
            // assigned; WaitUntilState lets a caller block until DoWork is running.
            Start();
        }

        public override void DoWork()
        {
            startEvent.Set();
            while(true)
            {
                // WaitAny returns the index of the signalled handle and prefers the lower index,
                // so cancel wins over a simultaneous interrupt; on timeout it returns
                // WaitHandle.WaitTimeout, which matches no case.
                int waitUntilTime =
                    WaitHandle.WaitAny(
                        new WaitHandle[] {CancelThread, interruptEvent}
                        , RemaindAfter);
                switch (waitUntilTime)
                {
                    case 0:
                        if (onCancel != null)
                        {
                            OnCancel();
                        }
                        return;
                    case 1:
                        RemainderDelegate pending = Interlocked.Exchange(ref interrupt, null);
                        if(pending != null)
                        {
                            pending();
                        }
                        break;
                }

                // Reached after both a timeout and an interrupt, so an interrupt also restarts the
                // interval: with RemaindAfter at 30 minutes and an interrupt at minute 20, the
                // interruption delegate and Remainder run then, and the next call comes 30 minutes
                // later.
                Remainder();
            }
        }

        public void Interrupt(RemainderDelegate interruptionDelegate)
        {
            // The auto-reset event wakes the loop once per Set; a second interrupt that arrives
            // before the loop runs replaces the first delegate.
            interrupt = interruptionDelegate;
            interruptEvent.Set();
        }

        public void WaitUntilState()
        {
            startEvent.WaitOne();
        }
    }

    public class ScreenSaverThread : BusinessThread
    {
        private readonly ScreenSaverDelegate screenSaver;
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern int SystemParametersInfo(
            int uAction, int uiParam, ref int pvParam,
            int fWinIni);

        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]

        private static extern int GetLastError();

        /// <summary>
        /// Unlike RemainderThread, this constructor does not start the thread; the caller must call
        /// Start.
        /// </summary>
        public ScreenSaverThread(ScreenSaverDelegate screenSaverDelegate)
        {
            screenSaver = screenSaverDelegate;
        }

        public override void DoWork()
        {
            // Reading the state before the loop means a screensaver that is already running at
            // start raises no event.
            bool runningState = ScreenSaverRunning;
            while (true)
            {
                // The one-second wait serves both as the polling delay and as the cancellation
                // check.
                if(CancelThread.WaitOne(1000, false))
                {
                    return;
                }
                bool newRunningState = ScreenSaverRunning;
                if(runningState != newRunningState)
                {
                    if(newRunningState)
                    {
                        screenSaver(ScreenSaverState.ScreenSaverActivated );
                    }
                    else
                    {
                        screenSaver(ScreenSaverState.ScreenSaverDisabled);
                        
                    }
                }
                runningState = newRunningState;
            }
        }

        private bool ScreenSaverRunning
        {
            get
            {
                const int SPI_GETSCREENSAVERRUNNING = 114;
                int on = -1;
                int result =
                    SystemParametersInfo(SPI_GETSCREENSAVERRUNNING, 0, ref on, 0);
                // A failed call is treated as no screensaver running.
                if (result == 0)
                {
                    return false;
                }
                return on != 0;
            }
        }
    }
}
