/*
 * Runs the client's exchange jobs end to end against a local LPS server, then checks both the rows
 * written to the database and what the server received. For each test, the constructor clears the
 * database, starts the server on a free loopback port with its data file and points the client's
 * service URL at it. Dispose stops the server afterwards. Tests drive either an LPSClientManager,
 * whose exchange RunExchange starts, waits out and stops, or an LPSClient, whose ExchangeData runs
 * one pass directly.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Velvator.Data;
using Velvator.LPSClient;
using Velvator.Model;
using Xunit;

namespace Velvator.Tests
{
    /// <summary>
    /// The data exchange jobs against the LPS stand-in on a free loopback port.
    /// </summary>
    public class ExchangeTests : IDisposable
    {
        readonly LPSServer.LPSServer _server;

        public ExchangeTests()
        {
            Database.Clear();
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once
            // so the server can take that number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new LPSServer.LPSServer("http://127.0.0.1:" + port + "/", "LPSData.xml");
            _server.Start();
            AppContext.Current.LPSParameters.ServiceURL = "http://127.0.0.1:" + port + "/LPSCDWS.asmx";
        }

        public void Dispose()
        {
            _server.Stop();
        }

        static void RunExchange(LPSClientManager manager)
        {
            manager.StartDataExchange();
            // The pause gives the exchange time to set IsWorking, so the polling loop does not end
            // before any work starts.
            Thread.Sleep(200);
            while (manager.IsWorking)
            {
                Thread.Sleep(100);
            }

            manager.StopDataExchange();
        }

        [Fact]
        public void ExchangeRunsEveryJob()
        {
            int sent012 = Database.AddDeclaration("012", "LRN012");
            int sent029 = Database.AddDeclaration("029", "LRN029");
            // With a null grn this declaration has no guarantee, and the asserts expect it to end
            // with an Error row.
            int refused029 = Database.AddDeclaration("029", "LRN029B", null);
            int released045 = Database.AddDeclaration("045", "LRN045", "GRN045", LPSStatus.ActivationSent);

            var manager = new LPSClientManager();
            RunExchange(manager);
            // Adding a row between two runs checks that a stopped manager starts again and picks
            // up new declarations.
            int sentAfterRestart = Database.AddDeclaration("012", "LRN012B");
            RunExchange(manager);

            using (var repo = new LPSLogRepository())
            {
                var logs = repo.All.ToList();
                // Single on the DID expects each job to leave exactly one log row per declaration.
                // The refused one is also filtered by status.
                Assert.Equal((int)LPSStatus.Sent, logs.Single(l => l.DID == sentAfterRestart).LPSStatus);
                Assert.Equal((int)LPSStatus.Sent, logs.Single(l => l.DID == sent012).LPSStatus);
                Assert.Equal((int)LPSStatus.ActivationSent, logs.Single(l => l.DID == sent029).LPSStatus);
                Assert.Equal("Dokument ne navodi garanciju.", logs.Single(l => l.DID == refused029 && l.LPSStatus == (int)LPSStatus.Error).ErrorMessage);
                Assert.Equal((int)LPSStatus.Closed, logs.Single(l => l.DID == released045).LPSStatus);
            }

            using (var repo = new BlackListRepository())
            {
                Assert.Equal(new[] { "400500600" }, repo.BlackLists.Select(b => b.PartnerTIN));
            }

            using (var repo = new EmployeeRepository())
            {
                Assert.Equal(new[] { "E1", "E2" }, repo.AllIncluding().OrderBy(e => e.EmpID).Select(e => e.EmpID));
            }

            // The server keeps the client's version and each received document by key. The header
            // checked here carries the default guarantee GRN1 and its access code.
            Assert.Equal("1.0.0.0", _server.ClientVersions["101"]);
            var header = _server.Documents["10121LRN029"].Message.Element("Body").Element("CustomsDocument").Element("CDHeader");
            Assert.Equal("305", (string)header.Element("CustProc"));
            Assert.Equal("GRN1", (string)header.Element("GRN"));
            Assert.Equal("ACGRN1", (string)header.Element("GAccCode"));
        }

        [Fact]
        public void UpdateUsersReplacesAccountsAndRoles()
        {
            using (var context = new VelvatorContext())
            {
                context.Roles.AddRange(new Role { RoleID = "DECL" }, new Role { RoleID = "ADMIN" });
                foreach (var empID in new[] { "E1", "E9" })
                {
                    var employee = new Employee { EmpID = empID, UserAccount = new UserAccount { EmpID = empID, Usrn = "old" } };
                    employee.UserRoles.Add(new UserRole { EmpID = empID, RoleID = "ADMIN" });
                    context.Employees.Add(employee);
                }

                context.SaveChanges();
            }

            new LPSClientManager().UpdateUsers();

            using (var repo = new EmployeeRepository())
            {
                var employees = repo.AllIncluding(e => e.UserAccount, e => e.UserRoles).OrderBy(e => e.EmpID).ToList();
                Assert.Equal(new[] { "E1", "E2", "E9" }, employees.Select(e => e.EmpID));
                Assert.Equal(new[] { "ppetrovic", "jjovic" }, employees.Take(2).Select(e => e.UserAccount.Usrn));
                // Role order is not fixed, so the roles are sorted before comparing.
                Assert.Equal(new[] { "ADMIN", "DECL" }, employees[0].UserRoles.Select(r => r.RoleID).OrderBy(r => r));
                Assert.Equal(new[] { "DECL" }, employees[1].UserRoles.Select(r => r.RoleID));
                Assert.Null(employees[2].UserAccount);
                Assert.Empty(employees[2].UserRoles);
            }
        }

        [Fact]
        public void LostConnectionExchangesNothing()
        {
            var failing = new LPSClientManager();
            var failed = new ManualResetEvent(false);
            // A handler that throws on ConnectionEstablished is expected to surface as
            // ConnectionLost. A ManualResetEvent with a five-second wait catches that event
            // whichever thread raises it.
            failing.ConnectionEstablished += (sender, e) => throw new InvalidOperationException();
            failing.ConnectionLost += (sender, e) => failed.Set();
            RunExchange(failing);
            Assert.True(failed.WaitOne(5000));

            var manager = new LPSClientManager();
            Assert.True(manager.CheckServiceConnection());
            // Once the server stops, the next connection check is expected to fail.
            _server.Stop();
            Assert.False(manager.CheckServiceConnection());

            Database.AddDeclaration("012");
            bool lost = false;
            manager.ConnectionLost += (sender, e) => lost = true;
            // With the server gone, the exchange is expected to raise ConnectionLost and write no
            // log row for the pending declaration.
            RunExchange(manager);
            Assert.True(lost);
            using (var repo = new LPSLogRepository())
            {
                Assert.Empty(repo.All);
            }
        }

        [Fact]
        public void ErrorRowHoldsDeclarationUntilDeleted()
        {
            int did = Database.AddDeclaration("029", "LRN029", null);
            // ExchangeData runs one pass synchronously, without the manager.
            var client = new LPSClient.LPSClient();
            client.ExchangeData();
            // The later Single shows that a second pass adds no second Error row.
            client.ExchangeData();

            using (var context = new VelvatorContext())
            {
                context.DeclGuarantees.Add(new DeclGuarantee { DID = did, GRN = "GRN9", AccessCode = "AC9" });
                context.SaveChanges();
            }

            // Even with a guarantee added, the Error row keeps the declaration from being sent.
            // Only after the row is deleted does the next pass send it.
            client.ExchangeData();
            using (var repo = new LPSLogRepository())
            {
                var log = repo.All.Single();
                Assert.Equal((int)LPSStatus.Error, log.LPSStatus);
                repo.DeleteLog(log);
            }

            client.ExchangeData();
            using (var repo = new LPSLogRepository())
            {
                Assert.Equal((int)LPSStatus.ActivationSent, repo.All.Single().LPSStatus);
            }
        }

        [Fact]
        public void BlackListAsksOnlyForNewerVersions()
        {
            using (var context = new VelvatorContext())
            {
                // With version 2 already stored, the assert expects the exchange to leave this
                // row's name unchanged.
                context.BlackLists.Add(new BlackList { PartnerTIN = "400500600", PartnerName = "Stari naziv", StatusID = 1, Version = 2 });
                context.SaveChanges();
            }

            new LPSClient.LPSClient().ExchangeData();

            using (var repo = new BlackListRepository())
            {
                Assert.Equal("Stari naziv", repo.BlackLists.Single().PartnerName);
            }
        }
    }
}
