/*
 * Holds process-wide settings in a single instance made when the class is first used. The LPS
 * service address and the org unit's OUID and name are read once from appSettings. The error flag
 * and the log text are left for other code to set.
 */
using System.Configuration;

namespace Velvator
{
    /// <summary>
    /// One per process, filled on first use from the program's appSettings.
    /// </summary>
    public class AppContext
    {
        #region Fields

        /// <summary>
        /// The static initializer runs the constructor once, so settings are read a single time. A
        /// key missing from appSettings leaves its property null.
        /// </summary>
        static readonly AppContext _current = new AppContext();

        #endregion

        #region Constructors

        AppContext()
        {
            LPSParameters = new LPSParameters { ServiceURL = ConfigurationManager.AppSettings["LPSServiceURL"] };
            OrgUnitData = new OrgUnitData { OUID = ConfigurationManager.AppSettings["OUID"], Name = ConfigurationManager.AppSettings["OUName"] };
            LPSLog = "";
        }

        #endregion

        #region Properties

        public static AppContext Current
        {
            get
            {
                return _current;
            }
        }

        public LPSParameters LPSParameters { get; set; }

        public OrgUnitData OrgUnitData { get; set; }

        public bool LPSHasError { get; set; }

        public string LPSLog { get; set; }

        #endregion
    }

    public class LPSParameters
    {
        public string ServiceURL { get; set; }
    }

    public class OrgUnitData
    {
        public string OUID { get; set; }

        public string Name { get; set; }
    }
}
