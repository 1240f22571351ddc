/*
 * Runs a periodic data exchange with the service on a BackgroundWorker. StartDataExchange runs one
 * exchange at once and starts a repeating ten-minute timer whose ticks start the worker again,
 * skipping a tick while a run is still busy. Each run tests the connection on one shared client.
 * On failure it raises ConnectionLost; on success it raises ConnectionEstablished, then sends the
 * version and exchanges data. An exception in a run also raises ConnectionLost, and
 * StopDataExchange stops the timer and disposes the shared client.
 */
using System;
using System.Timers;
using System.ComponentModel;

namespace Velvator.LPSClient
{
    public class LPSClientManager
    {
        Timer _exchangeTimer;
        BackgroundWorker _backgroundWorker = new BackgroundWorker();
        public event EventHandler ConnectionLost;
        public event EventHandler ConnectionEstablished;
        LPSClient _deClient;

        public LPSClientManager()
        {
            _backgroundWorker.DoWork += new DoWorkEventHandler(_backgroundWorker_DoWork);
            _backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backgroundWorker_RunWorkerCompleted);
        }

        public bool IsWorking
        {
            get
            {
                if (_backgroundWorker != null && _backgroundWorker.IsBusy)
                    return true;

                return false;
            }
        }

        void InitializeTimer()
        {
            // The interval is in milliseconds, and AutoReset keeps the timer firing until
            // StopDataExchange stops it.
            _exchangeTimer = new Timer(600*1000); //10 minutes
            _exchangeTimer.AutoReset = true;
            _exchangeTimer.Elapsed += new ElapsedEventHandler(ExchangeDataAsync);
        }

        public void StartDataExchange()
        {
            if (_exchangeTimer == null) InitializeTimer();

            // RunWorkerAsync throws if the worker is already running, so a busy worker is left to
            // finish its current run.
            if (!_backgroundWorker.IsBusy)
                _backgroundWorker.RunWorkerAsync();

            _exchangeTimer.Start();
        }

        public bool CheckServiceConnection()
        {
            // Uses its own short-lived client, separate from the shared one that the timed
            // exchange reuses.
            using (LPSClient deClient = new LPSClient())
            {
                return deClient.TestConnection();
            }
        }

        public void UpdateUsers()
        {
            using (LPSClient deClient = new LPSClient())
            {
               deClient.GetUsers();
            }
        }

        public void StopDataExchange()
        {
            if (_exchangeTimer != null) _exchangeTimer.Stop();
            if (_deClient != null) _deClient.Dispose();
        }

        private void ExchangeData()
        {
            if (_deClient == null)
                _deClient = new LPSClient();

            // This runs on the worker thread, so both events reach their handlers off the caller's
            // thread.
            bool success = _deClient.TestConnection();
           
            if (!success)
            {
                if (ConnectionLost != null) ConnectionLost(this, EventArgs.Empty);
            }
            else
            {
                if (ConnectionEstablished != null) ConnectionEstablished(this, EventArgs.Empty);

                _deClient.SendVersion();
                _deClient.ExchangeData();
            }
        }

        private void ExchangeDataAsync(object sender, ElapsedEventArgs e)
        {
            if (!_backgroundWorker.IsBusy)
                _backgroundWorker.RunWorkerAsync();
        }

        void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ExchangeData();
        }
        void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error is set when ExchangeData throws, so any exception during a run is reported
            // as a lost connection.
            if (e.Error != null && ConnectionLost != null) ConnectionLost(this, EventArgs.Empty);
        }
    }
}
