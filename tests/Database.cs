/*
 * Gives the tests one way to empty the database and one way to seed it. Clear truncates every
 * table the tests touch. AddDeclaration writes one declaration with a goods item, an optional
 * guarantee and any log rows, then returns its DID. Test classes call Clear from their
 * constructors, so each test starts from empty tables.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Velvator.Data;
using Velvator.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Velvator.Tests
{
    /// <summary>
    /// Empties the test database and adds rows to it.
    /// </summary>
    static class Database
    {
        public static void Clear()
        {
            using (var context = new VelvatorContext())
            {
                // A single TRUNCATE empties tables that reference each other together. RESTART
                // IDENTITY resets the generated keys, so the IDs in every test start again from
                // the same values.
                context.Database.ExecuteSqlRaw("TRUNCATE \"LPSLogs\", \"DeclGuarantees\", \"DeclGoodsItems\", \"Declarations\", \"UserRoles\", \"UserAccounts\", \"Employees\", \"Roles\", \"BlackLists\" RESTART IDENTITY");
            }
        }

        public static int AddDeclaration(string status, string lrn = "LRN1", string grn = "GRN1", params LPSStatus[] logs)
        {
            using (var context = new VelvatorContext())
            {
                var declaration = new Declaration { Status = status, LRNNo = lrn, MRN = "MRN" + lrn, DeclDate = new DateTime(2026, 12, 1), DeclType = "T1", CODept = "RS101010", CODest = "RS202", PrincipalTIN = "100", PrincipalName = "Principal" };
                declaration.DeclGoodsItems.Add(new DeclGoodsItem { ConsigneeName = "Consignee", ConsigneeTIN = "200", ItemPrice = 10, NetMass = 5, GoodsDesc = "Goods" });
                // A null grn leaves the declaration with no guarantee row.
                if (grn != null)
                {
                    declaration.DeclGuarantees.Add(new DeclGuarantee { GRN = grn, AccessCode = "AC" + grn });
                }

                context.Declarations.Add(declaration);
                // This first save assigns the generated DID, which the log rows below need.
                context.SaveChanges();
                foreach (var log in logs)
                {
                    // Rows are added in the order given, so their LPSLogIDs follow that order.
                    context.LPSLogs.Add(new LPSLog { DID = declaration.DID, LPSStatus = (int)log, ErrorMessage = "" });
                }

                context.SaveChanges();
                return declaration.DID;
            }
        }
    }
}
