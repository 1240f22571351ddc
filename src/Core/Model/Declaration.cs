/*
 * Defines a transit declaration with its goods items and guarantees, plus a lighter row type read
 * from a database view for listing. Items and guarantees point back to their declaration through
 * DID, which the context maps as one-to-many. The view row shares the same DID key and a subset of
 * the declaration's header fields.
 */
using System;
using System.Collections.Generic;

namespace Velvator.Model
{
    public class Declaration
    {
        /// <summary>
        /// Starting with empty collections lets code add items or guarantees to a new declaration,
        /// or iterate them when they were not loaded, without a null check.
        /// </summary>
        public Declaration()
        {
            DeclGoodsItems = new List<DeclGoodsItem>();
            DeclGuarantees = new List<DeclGuarantee>();
        }

        /// <summary>
        /// Key of the declaration; items, guarantees, LPS log rows and the view row all refer to
        /// it.
        /// </summary>
        public int DID { get; set; }

        /// <summary>
        /// Transit message code: "012", "029" or "045".
        /// </summary>
        public string Status { get; set; }

        public string LRNNo { get; set; }

        public string MRN { get; set; }

        public DateTime DeclDate { get; set; }

        public string DeclType { get; set; }

        public string CODept { get; set; }

        public string CODest { get; set; }

        public string PrincipalTIN { get; set; }

        public string PrincipalName { get; set; }

        public string PrincipalCity { get; set; }

        public string PrincipalStreet { get; set; }

        public string ConsigneeName { get; set; }

        public string ConsigneeTIN { get; set; }

        public string ConsignorName { get; set; }

        public string ConsignorTIN { get; set; }

        /// <summary>
        /// Totals are stored as given and are not computed from the goods items here.
        /// </summary>
        public decimal TotalGrossMass { get; set; }

        public int TotalPack { get; set; }

        public int TotalItems { get; set; }

        public string EmpID { get; set; }

        public string PositionMark { get; set; }

        public string TranspModeInland { get; set; }

        public string IdentMeanDept { get; set; }

        public string CountryDispatch { get; set; }

        public string CountryDest { get; set; }

        public string ComRefNo { get; set; }

        public string TransporterTIN { get; set; }

        public string TransporterName { get; set; }

        public string InvoicingPartyTIN { get; set; }

        public string InvoicingPartyName { get; set; }

        public decimal EstCustDebt { get; set; }

        public ICollection<DeclGoodsItem> DeclGoodsItems { get; set; }

        public ICollection<DeclGuarantee> DeclGuarantees { get; set; }
    }

    public class DeclGoodsItem
    {
        public int DeclGoodsItemID { get; set; }

        /// <summary>
        /// Foreign key to Declaration.DID; the context sets it when the item is saved through the
        /// declaration's collection.
        /// </summary>
        public int DID { get; set; }

        public string ConsigneeName { get; set; }

        public string ConsigneeTIN { get; set; }

        public string ConsignorName { get; set; }

        public string ConsignorTIN { get; set; }

        public decimal ItemPrice { get; set; }

        public decimal NetMass { get; set; }

        public string GoodsDesc { get; set; }
    }

    public class DeclGuarantee
    {
        public int DeclGuaranteeID { get; set; }

        public int DID { get; set; }

        public string GRN { get; set; }

        public string AccessCode { get; set; }
    }

    /// <summary>
    /// Row of the database view vDeclarations.
    /// </summary>
    public class vDeclaration
    {
        /// <summary>
        /// Key of the view row, the same value as the declaration's DID.
        /// </summary>
        public int DID { get; set; }

        public string Status { get; set; }

        public string LRNNo { get; set; }

        public string MRN { get; set; }

        public DateTime DeclDate { get; set; }

        public string DeclType { get; set; }

        public string PrincipalName { get; set; }
    }
}
