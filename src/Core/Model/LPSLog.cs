/*
 * Status codes for LPS log rows, and the row itself, which stores the code as an int.
 */
namespace Velvator.Model
{
    public enum LPSStatus
    {
        Sent = 1,
        ActivationSent = 2,
        Closed = 3,
        Error = 9
    }

    public class LPSLog
    {
        public int LPSLogID { get; set; }

        public int? DID { get; set; }

        public int LPSStatus { get; set; }

        public string ErrorMessage { get; set; }
    }
}
