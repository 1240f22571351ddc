/*
 * Checks that the repository's ID queries pick each exchange step's declarations by status and log
 * rows. It also checks that inserting or changing log rows moves a declaration between those
 * queries.
 */
using System.Linq;
using Velvator.Data;
using Velvator.Model;
using Xunit;

namespace Velvator.Tests
{
    public class DeclarationRepositoryTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so every test starts from emptied tables.
        /// </summary>
        public DeclarationRepositoryTests()
        {
            Database.Clear();
        }

        [Fact]
        public void IdListsFollowStatusAndLogRows()
        {
            // The asserts expect the 012 and 029 lists to hold only declarations with no log rows.
            // The 029 activation list holds only a lone Sent row, and the 045 list only an
            // ActivationSent row. Any Error row, or a row from another step, keeps a declaration
            // out.
            int new012 = Database.AddDeclaration("012");
            Database.AddDeclaration("012", "LRN2", "GRN2", LPSStatus.Sent);
            int new029 = Database.AddDeclaration("029");
            int sent029 = Database.AddDeclaration("029", "LRN4", "GRN4", LPSStatus.Sent);
            Database.AddDeclaration("029", "LRN5", "GRN5", LPSStatus.Sent, LPSStatus.Error);
            int activated045 = Database.AddDeclaration("045", "LRN6", "GRN6", LPSStatus.ActivationSent);
            Database.AddDeclaration("045", "LRN7", "GRN7", LPSStatus.ActivationSent, LPSStatus.Error);
            Database.AddDeclaration("045", "LRN8", "GRN8", LPSStatus.Sent);

            using (var repo = new DeclarationRepository())
            {
                Assert.Equal(new[] { new012 }, repo.GetLPS012DeclarationIDs());
                Assert.Equal(new[] { new029 }, repo.GetLPS029DeclarationIDs());
                Assert.Equal(new[] { sent029 }, repo.GetLPS029ActivationDeclarationIDs());
                Assert.Equal(new[] { activated045 }, repo.GetLPS045DeclarationIDs());
            }
        }

        [Fact]
        public void LogRowsMoveADeclarationToTheNextList()
        {
            int did = Database.AddDeclaration("029");

            using (var repo = new DeclarationRepository())
            {
                repo.InsertLPSLogID(did, (int)LPSStatus.Sent, "");
                Assert.Empty(repo.GetLPS029DeclarationIDs());
                Assert.Equal(new[] { did }, repo.GetLPS029ActivationDeclarationIDs());

                repo.InsertLPSLogID(did, (int)LPSStatus.Error, "refused");
                Assert.Empty(repo.GetLPS029ActivationDeclarationIDs());

                // The last assert shows that this call rewrote the earlier Sent row to
                // ActivationSent instead of adding a row. The Error row still keeps the
                // declaration out.
                repo.SetStatusLPSLogID(did, (int)LPSStatus.ActivationSent);
                Assert.Empty(repo.GetLPS029ActivationDeclarationIDs());
            }

            using (var repo = new LPSLogRepository())
            {
                Assert.Equal(new[] { (int)LPSStatus.ActivationSent, (int)LPSStatus.Error }, repo.All.OrderBy(l => l.LPSLogID).Select(l => l.LPSStatus));
            }
        }
    }
}
