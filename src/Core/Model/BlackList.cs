/*
 * One black-list row per partner, keyed by PartnerTIN and created or deleted through its
 * repository.
 */
namespace Velvator.Model
{
    public class BlackList
    {
        public string PartnerTIN { get; set; }

        public string PartnerName { get; set; }

        public int StatusID { get; set; }

        public string Remark { get; set; }

        public int Version { get; set; }
    }
}
