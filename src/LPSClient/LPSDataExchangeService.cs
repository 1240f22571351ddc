using System.ServiceProcess;

namespace Velvator.LPSClient
{
    /// <summary>
    /// Runs the data exchange while the service runs; its assembly's version is the client version
    /// sent to LPS.
    /// </summary>
    public class LPSDataExchangeService : ServiceBase
    {
        LPSClientManager _manager;

        public LPSDataExchangeService()
        {
            ServiceName = "LPSDataExchangeService";
        }

        #region Methods

        static void Main()
        {
            ServiceBase.Run(new LPSDataExchangeService());
        }

        protected override void OnStart(string[] args)
        {
            _manager = new LPSClientManager();
            _manager.StartDataExchange();
        }

        protected override void OnStop()
        {
            _manager.StopDataExchange();
        }

        #endregion
    }
}
