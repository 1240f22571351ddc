/*
 * Keeps local data in step with a SOAP web service and sends declarations to it, using one service
 * client that is created on first use. ExchangeData runs a whole cycle in a fixed order. It pulls
 * user accounts and rewrites local employee accounts and roles, then merges blacklist entries
 * requested with the highest stored version. After that it walks four lists of declaration IDs to
 * send documents, activate guarantees or release them. Progress and failures go into the shared
 * AppContext.Current.LPSLog text and the LPSHasError flag rather than out as exceptions. Dispose
 * drops the client so the next call builds a fresh one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Velvator.Model;
using Velvator.Data;
using Velvator.Shared;
using Velvator.LPSClient.lps.cd.ws;


namespace Velvator.LPSClient
{
    /// <summary>
    /// Owns at most one service client at a time; every public method reaches the service only
    /// through the LPSCDWS property.
    /// </summary>
    public class LPSClient : IDisposable
    {
        #region Fields

        /// <summary>
        /// Null until LPSCDWS is first read, and reset to null by Dispose.
        /// </summary>
        LPSCDWSSoapClient _ws;

        #endregion

        #region Properties

        /// <summary>
        /// Creates the client lazily, so the endpoint URL is read from AppContext at first use, not
        /// at construction; after Dispose it is read again.
        /// </summary>
        public LPSCDWSSoapClient LPSCDWS
        {
            get
            {
                if (_ws == null)
                {
                    _ws = InitializeServiceClient();
                }

                return _ws;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the binding from LPSParameters.ServiceURL; a URL with a scheme other than https
        /// gets no transport security.
        /// </summary>
        private LPSCDWSSoapClient InitializeServiceClient()
        {
            var ep = new EndpointAddress(AppContext.Current.LPSParameters.ServiceURL);
            // An https URL gets TLS with the server's certificate checked.
            var bind = new BasicHttpBinding(ep.Uri.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            // Raises the reader limit on string content, since account and blacklist data come
            // back as single XML strings; a reply with a longer string fails to read.
            bind.ReaderQuotas.MaxStringContentLength = 819200;
            return new LPSCDWSSoapClient(bind, ep);
        }

        /// <summary>
        /// Sends a date string and treats an exact echo as a working connection; a different reply
        /// or any exception gives false, so this never throws.
        /// </summary>
        public bool TestConnection()
        {
            try
            {
                // The format depends on the current culture, but the same string is compared, so
                // only the service's echo matters.
                string date = DateTime.Now.ToShortDateString();
                string res = LPSCDWS.TestService(date);
                if (res == date)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reports the version of the assembly that contains LPSDataExchangeService, together with
        /// the org unit ID; any failure is swallowed so the caller is never interrupted.
        /// </summary>
        public void SendVersion()
        {

            try
            {
                string vrs = typeof(LPSDataExchangeService).Assembly.GetName().Version.ToString();

                LPSCDWS.SendClientVersion(AppContext.Current.OrgUnitData.OUID, vrs);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Same first step as ExchangeData but without logging or a catch, so errors from the
        /// service or from SaveEmployees reach the caller.
        /// </summary>
        public void GetUsers()
        {

            string employees = LPSCDWS.GetUserAccounts(AppContext.Current.OrgUnitData.OUID);
            SaveEmployees(employees);

        }


        public void ExchangeData()
        {
            try
            {
                // The flag is cleared and the log is replaced with "=", so each run starts a new
                // log; later steps append through WriteDataExchangelog.
                AppContext.Current.LPSHasError = false;
                AppContext.Current.LPSLog = " -> Početak razmene: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + "\r\n";

                WriteDataExchangelog("Preuzimanje korisničkih naloga.");
                string employees = LPSCDWS.GetUserAccounts(AppContext.Current.OrgUnitData.OUID);

                WriteDataExchangelog("Preuzeti korisnički nalozi.");

                WriteDataExchangelog("Snimanje korisničkih naloga.");
                SaveEmployees(employees);

                WriteDataExchangelog("Snimljeni korisnički nalozi.");



                //Preuzimanje crne liste
                WriteDataExchangelog("Preuzimanje crne liste.");
                // Passes the highest stored version to the service, or 0 when no blacklist rows
                // exist.
                int version = GetBlackListVersion();
                string blackList = LPSCDWS.GetBlackList(AppContext.Current.OrgUnitData.OUID, version);

                WriteDataExchangelog("Preuzeta crna lista.");
                WriteDataExchangelog("Snimanje crne liste.");

                SaveBlackList(blackList);
                WriteDataExchangelog("Snimljena crna lista.");

                // One repository serves all four batches and is disposed when the block ends, also
                // when an exception leaves it for the outer catch.
                using (var repo = new DeclarationRepository())
                {
                    WriteDataExchangelog("Deklaracije status: 029");
                    // First batch: full documents are built and sent with SendCD.
                    List<int> declIDs = repo.GetLPS012DeclarationIDs();
                    WriteDataExchangelog("Početak slanja. (" + declIDs.Count + ")");
                    foreach (var declID in declIDs)
                    {
                        try
                        {
                            var declaration = repo.GetDeclarationFull(declID);
                            // Document number is the org unit ID, then "21", then the LRN, the
                            // same composition GenerateDocMessage puts in CustDocNo, so the status
                            // call names the document just sent.
                            var cdn = AppContext.Current.OrgUnitData.OUID + "21" + declaration.LRNNo;

                            var docMessage = GenerateDocMessage(declaration);
                            var response = LPSCDWS.SendCD(docMessage.ToString());
                            // An unreadable reply gives "", which fails the "0000" check and lands
                            // in the error branch.
                            var code = GetResponseCode(response);

                            if (code == "0000")
                            {
                                // Success writes a local Sent row, then sets the remote status to
                                // ActivationSent; if that second call throws, the catch below adds
                                // an Error row for the same declaration.
                                repo.InsertLPSLogID(declID, (int)LPSStatus.Sent, "");
                                LPSCDWS.SetCustDocStatus(cdn, (int)LPSStatus.ActivationSent, AppContext.Current.OrgUnitData.OUID);
                            }
                            else
                            {
                                WriteDataExchangelog("Greška pri slanju deklaracije!");
                                // The error text may be "" when the reply has no
                                // ErrorMessage/Message path.
                                var error = GetResponseError(response);
                                repo.InsertLPSLogID(declID, (int)LPSStatus.Error, error);
                            }
                        }
                        catch (Exception exp)
                        {
                            WriteDataExchangelog("Greška pri slanju deklaracije!");
                            repo.InsertLPSLogID(declID, (int)LPSStatus.Error, exp.GetInnerExceptionMessage());
                        }
                    }

                    // Second batch, from GetLPS029DeclarationIDs, handled exactly like the first.
                    List<int> declIDsNormal = repo.GetLPS029DeclarationIDs();
                    WriteDataExchangelog("Početak slanja. (" + declIDsNormal.Count + ")");
                    foreach (var declID in declIDsNormal)
                    {
                        try
                        {
                            var declaration = repo.GetDeclarationFull(declID);
                            var cdn = AppContext.Current.OrgUnitData.OUID + "21" + declaration.LRNNo;

                            var docMessage = GenerateDocMessage(declaration);
                            var response = LPSCDWS.SendCD(docMessage.ToString());
                            var code = GetResponseCode(response);

                            if (code == "0000")
                            {
                                repo.InsertLPSLogID(declID, (int)LPSStatus.Sent, "");
                                LPSCDWS.SetCustDocStatus(cdn, (int)LPSStatus.ActivationSent, AppContext.Current.OrgUnitData.OUID);
                            }
                            else
                            {
                                WriteDataExchangelog("Greška pri slanju deklaracije!");
                                var error = GetResponseError(response);
                                repo.InsertLPSLogID(declID, (int)LPSStatus.Error, error);
                            }
                        }
                        catch (Exception exp)
                        {
                            WriteDataExchangelog("Greška pri slanju deklaracije!");
                            repo.InsertLPSLogID(declID, (int)LPSStatus.Error, exp.GetInnerExceptionMessage());
                        }
                    }

                    //Zaduživanje garancije

                    WriteDataExchangelog("Zaduživanje garancije, status: 029");
                    // Third batch calls ActivateNCTS2 with the document number and MRN; success
                    // updates the status of the existing log row instead of inserting one.
                    List<int> declIDs029Act = repo.GetLPS029ActivationDeclarationIDs();
                    foreach (var declID in declIDs029Act)
                    {
                        // Runs once per declaration and writes the batch total each time, so three
                        // IDs give three identical lines.
                        WriteDataExchangelog("Početak slanja. (" + declIDs029Act.Count + ")");
                        try
                        {
                            var declaration = repo.GetDeclarationFull(declID);
                            var cdn = AppContext.Current.OrgUnitData.OUID + "21" + declaration.LRNNo;


                            var response = LPSCDWS.ActivateNCTS2(cdn, AppContext.Current.OrgUnitData.OUID, declaration.MRN);
                            var code = GetResponseCode(response);

                            if (code == "0000")
                            {
                                repo.SetStatusLPSLogID(declID, (int)LPSStatus.ActivationSent);
                            }
                            else
                            {
                                WriteDataExchangelog("Greška pri zaduživanju garancije!");
                                var error = GetResponseError(response);
                                repo.InsertLPSLogID(declID, (int)LPSStatus.Error, error);
                            }
                        }
                        catch (Exception exp)
                        {
                            WriteDataExchangelog("Greška pri zaduživanju garancije!");
                            repo.InsertLPSLogID(declID, (int)LPSStatus.Error, exp.GetInnerExceptionMessage());
                        }

                    }

                    //Razadživanje garancije
                    WriteDataExchangelog("Razaduživanje garancije, status: 045");
                    // Fourth batch releases with ReleaseNCTS; success sets the log status to
                    // Closed.
                    List<int> declIDs045 = repo.GetLPS045DeclarationIDs();
                    foreach (var declID in declIDs045)
                    {
                        try
                        {
                            WriteDataExchangelog("Početak slanja. (" + declIDs045.Count + ")");
                            var declaration = repo.GetDeclarationFull(declID);
                            var cdn = AppContext.Current.OrgUnitData.OUID + "21" + declaration.LRNNo;


                            var response = LPSCDWS.ReleaseNCTS(cdn, AppContext.Current.OrgUnitData.OUID);
                            var code = GetResponseCode(response);

                            if (code == "0000")
                            {
                                repo.SetStatusLPSLogID(declID, (int)LPSStatus.Closed);
                            }
                            else
                            {
                                WriteDataExchangelog("Greška pri razaduživanju garancije!");
                                var error = GetResponseError(response);
                                repo.InsertLPSLogID(declID, (int)LPSStatus.Error, error);
                            }
                        }
                        catch (Exception exp)
                        {
                            WriteDataExchangelog("Greška pri razaduživanju garancije!");
                            repo.InsertLPSLogID(declID, (int)LPSStatus.Error, exp.GetInnerExceptionMessage());
                        }
                    }






                }
                // Reached only when no exception escaped the steps above.
                WriteDataExchangelog("Kraj razmene" + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
            }
            catch (Exception exp)
            {
                // Any exception from the account or blacklist steps, or from the repository
                // queries, stops the remaining steps; data saved by earlier steps stays saved.
                AppContext.Current.LPSHasError = true;
                WriteDataExchangelog("Nepredviđena greška u razmeni podataka! RAZMENA OBUSTAVLJENA!\r\nGreška:\r\n" + exp.GetInnerExceptionMessage());
            }
        }


        /// <summary>
        /// Works in two phases: strip accounts and roles from employees missing from the XML, then
        /// create or refresh each listed employee.
        /// </summary>
        private void SaveEmployees(string employees)
        {
            using (var repository = new EmployeeRepository())
            {
                XDocument document = XDocument.Parse(employees);
                // Every Employee element needs an EmpID attribute, otherwise .Value on null throws
                // and the whole save fails.
                var empIDs = document.Descendants("Employee").Select(e => e.Attribute("EmpID").Value);
                // Employees absent from the list keep their records and lose only their account
                // and roles.
                var removed = repository.AllIncluding(e => e.UserAccount, e => e.UserRoles).Where(e => !empIDs.Contains(e.EmpID));
                // ToList fixes the set before deletes begin, so deleting cannot disturb the
                // enumeration.
                foreach (Employee emp in removed.ToList())
                {
                    if (emp.UserAccount != null)
                    {
                        repository.DeleteUserAccount(emp.UserAccount);
                    }

                    foreach (UserRole role in emp.UserRoles)
                    {
                        repository.DeleteUserRole(role);
                    }
                }

                var roles = repository.GetAllRoles();

                // Commits the removals before the per-employee updates begin.
                repository.Save();

                foreach (XElement empElement in document.Descendants("Employee"))
                {
                    string empID = empElement.Attribute("EmpID").Value;
                    Employee em = repository.AllIncluding(e => e.UserAccount, e => e.UserRoles).FirstOrDefault(e => e.EmpID == empID);
                    // Name and CRNo are set only for new employees; existing employees keep their
                    // stored names.
                    if (em == null)
                    {
                        em = repository.CreateEmployee();
                        em.EmpID = empElement.Attribute("EmpID").Value;
                        em.FirstName = empElement.Element("FirstName").Value;
                        em.LastName = empElement.Element("LastName").Value;
                        em.CRNo = empElement.Element("CRNo").Value;
                    }
                    // The stored account is deleted and rebuilt from the XML.
                    if (em.UserAccount != null)
                    {
                        repository.DeleteUserAccount(em.UserAccount);
                    }

                    // Each pass overwrites em.UserAccount, so with several UserAccount elements
                    // only the last one is kept.
                    foreach (XElement account in empElement.Element("UserAccounts").Descendants("UserAccount"))
                    {
                        UserAccount acc = new UserAccount();
                        acc.EmpID = empID;
                        acc.Usrn = account.Element("Username").Value;
                        acc.Pwd = account.Element("Password").Value;
                        em.UserAccount = acc;
                    }


                    // Iterates a copy so deleting does not change the collection being walked;
                    // Clear then empties the in-memory list.
                    foreach (UserRole userRole in em.UserRoles.ToList())
                    {
                        repository.DeleteUserRole(userRole);
                    }

                    em.UserRoles.Clear();
                    foreach (XElement role in empElement.Element("UserRoles").Descendants("Role"))
                    {
                        // Only role IDs known to GetAllRoles are added; unknown ones are skipped
                        // without notice. New roles get the current time and status 1.
                        if (roles.Select(r => r.RoleID).Contains(role.Element("RoleID").Value))
                            em.UserRoles.Add(new UserRole { EmpID = empID, RoleID = role.Element("RoleID").Value, EnableDate = DateTime.Now, RoleStatus = 1 });
                    }

                    // Saves after each employee, so an exception part way through keeps the
                    // employees already handled.
                    repository.Save();

                }

            }

        }

        /// <summary>
        /// The nullable cast makes Max return null on an empty table, which becomes 0; a plain int
        /// Max on an empty sequence would throw.
        /// </summary>
        private int GetBlackListVersion()
        {
            using (var repository = new BlackListRepository())
            {
                return repository.BlackLists.Max(v => (int?)v.Version) ?? 0;
            }
        }

        /// <summary>
        /// Status 0 removes a stored partner, status 0 for an unknown partner is ignored, and any
        /// other status inserts or updates the row. Example: TIN stored, Status "0" gives a delete;
        /// TIN new, Status "2" gives a new row with StatusID 2.
        /// </summary>
        private void SaveBlackList(string blackList)
        {
            using (var repository = new BlackListRepository())
            {
                XDocument document = XDocument.Parse(blackList);

                foreach (XElement info in document.Descendants("Partner"))
                {
                    string pib = info.Element("PartnerTIN").Value;
                    // ParseInt turns an unreadable Status into 0, so it is handled as a removal.
                    int status = ParseInt(info.Element("Status").Value);
                    BlackList bl = repository.BlackLists.FirstOrDefault(l => l.PartnerTIN == pib);
                    if (status == 0 && bl != null)
                    {
                        repository.DeleteBlackList(bl);
                    }
                    else if (status != 0)
                    {
                        if (bl == null)
                        {
                            bl = repository.CreateBlackList();
                        }

                        bl.PartnerTIN = info.Element("PartnerTIN").Value;
                        bl.PartnerName = info.Element("PartnerName").Value;
                        bl.StatusID = ParseInt(info.Element("Status").Value);
                        bl.Remark = info.Element("Remark").Value;
                        bl.Version = ParseInt(info.Element("Version").Value);

                        // Saved per upserted partner.
                        repository.Save();
                    }
                }
            }
        }

        /// <summary>
        /// TryParse leaves res at 0 when it fails, including for null, so bad input reads as 0
        /// instead of throwing.
        /// </summary>
        private int ParseInt(string value)
        {
            int res = 0;
            int.TryParse(value, out res);
            return res;
        }

        /// <summary>
        /// Builds LPSCDMessage with a Header of sender data and a Body holding
        /// CustomsDocument/CDHeader; the caller sends its ToString.
        /// </summary>
        private XElement GenerateDocMessage(Declaration declaration)
        {
            XElement lpsCDMessage = new XElement("LPSCDMessage");
            XElement header = new XElement("Header", new XElement("SenderID", AppContext.Current.OrgUnitData.OUID), new XElement("SenderName", AppContext.Current.OrgUnitData.Name));
            XElement body = new XElement("Body");
            XElement customDocument = new XElement("CustomsDocument", new XAttribute("CustDocNo", AppContext.Current.OrgUnitData.OUID + "21" + declaration.LRNNo), new XAttribute("UID", AppContext.Current.OrgUnitData.OUID));
            XElement cdHeader = new XElement("CDHeader");

            string impexTin = "";
            string impexName = "";
            string impexAddress = "";
            string impex = "";
            string consignor = "";
            string consignee = "";

            impexTin = declaration.PrincipalTIN;
            impexName = declaration.PrincipalName;
            // Address is "City, Street"; ImpEx is "Name,TIN" with no space.
            impexAddress = declaration.PrincipalCity + ", " + declaration.PrincipalStreet;
            impex = declaration.PrincipalName + "," + declaration.PrincipalTIN;

            // Consignee comes from the declaration if its name is set, otherwise from the first
            // goods item; the form is "Name,TIN", a missing TIN leaves "Name,", and with no name
            // at all it stays "".
            if (declaration.ConsigneeName == null)
            {
                if (declaration.DeclGoodsItems.FirstOrDefault().ConsigneeName != null)
                {
                    consignee = declaration.DeclGoodsItems.FirstOrDefault().ConsigneeName + "," + (declaration.DeclGoodsItems.FirstOrDefault().ConsigneeTIN ?? "");
                }
            }
            else
            {
                consignee = declaration.ConsigneeName + "," + (declaration.ConsigneeTIN ?? "");
            }

            // Consignor uses the same fallback and format as the consignee above.
            if (declaration.ConsignorName == null)
            {
                if (declaration.DeclGoodsItems.FirstOrDefault().ConsignorName != null)
                {
                    consignor = declaration.DeclGoodsItems.FirstOrDefault().ConsignorName + "," + (declaration.DeclGoodsItems.FirstOrDefault().ConsignorTIN ?? "");
                }
            }
            else
            {
                consignor = declaration.ConsignorName + "," + (declaration.ConsignorTIN ?? "");
            }



            cdHeader.Add(new XElement("DocDate", declaration.DeclDate));
            cdHeader.Add(new XElement("CustDocType", "5"));
            cdHeader.Add(new XElement("CustProc", GetCustomsProcedure(declaration.DeclType)));
            // Keeps the last five characters of the office code, for example "AB123456" gives
            // "23456"; shorter codes pass through whole.
            cdHeader.Add(new XElement("CODecl", declaration.CODept.Length >= 5 ? declaration.CODept.Substring(declaration.CODept.Length - 5, 5) : declaration.CODept));
            cdHeader.Add(new XElement("COFor", declaration.CODest.Length >= 5 ? declaration.CODest.Substring(declaration.CODest.Length - 5, 5) : declaration.CODest));

            cdHeader.Add(new XElement("Partner", new XElement("PartnerID", impexTin), new XElement("Name", impexName), new XElement("Address", impexAddress)));

            // Value and net mass are summed over the goods items, while gross mass, package count
            // and item count come from the declaration totals.
            cdHeader.Add(new XElement("GoodsValue", declaration.DeclGoodsItems.Sum(i => i.ItemPrice)));
            cdHeader.Add(new XElement("GoodsDescr", CreateGoodsDescr(declaration)));
            cdHeader.Add(new XElement("Bruto", declaration.TotalGrossMass));
            cdHeader.Add(new XElement("Neto", declaration.DeclGoodsItems.Sum(i => i.NetMass)));
            cdHeader.Add(new XElement("PackageNo", declaration.TotalPack));
            cdHeader.Add(new XElement("GoodsItemsNo", declaration.TotalItems));
            cdHeader.Add(new XElement("EmpID", declaration.EmpID));
            cdHeader.Add(new XElement("PosNo", declaration.PositionMark));
            // These elements are always written with fixed empty or zero content.
            cdHeader.Add(new XElement("ValueCurrency", ""));
            cdHeader.Add(new XElement("ExcRate", 0));
            cdHeader.Add(new XElement("CustomsNo", declaration.MRN));
            cdHeader.Add(new XElement("ImpEx", impex));
            cdHeader.Add(new XElement("Consignor", consignor));
            cdHeader.Add(new XElement("Consegnee", consignee));
            cdHeader.Add(new XElement("TOD", ""));
            cdHeader.Add(new XElement("TODPlace", ""));
            cdHeader.Add(new XElement("MOT", declaration.TranspModeInland));
            cdHeader.Add(new XElement("VehicleNo", declaration.IdentMeanDept));
            cdHeader.Add(new XElement("CountryFrom", declaration.CountryDispatch));
            cdHeader.Add(new XElement("CountryTo", declaration.CountryDest));
            cdHeader.Add(new XElement("RefNo", declaration.ComRefNo));
            cdHeader.Add(new XElement("PackageDescr", ""));
            // Transporter is added only when its name is non-empty, InvoicingParty only when its
            // TIN is non-empty.
            if (declaration.TransporterName != null && !String.IsNullOrEmpty(declaration.TransporterName))
            {
                cdHeader.Add(new XElement("Transporter", new XElement("TransporterID", declaration.TransporterTIN), new XElement("TransporterName", declaration.TransporterName)));
            }
            if (declaration.InvoicingPartyTIN != null && !String.IsNullOrEmpty(declaration.InvoicingPartyTIN))
            {
                cdHeader.Add(new XElement("InvoicingParty", new XElement("InvoicingPartyID", declaration.InvoicingPartyTIN), new XElement("InvoicingPartyName", declaration.InvoicingPartyName)));
            }
            cdHeader.Add(new XElement("DTFee", declaration.EstCustDebt));
            cdHeader.Add(new XElement("DTFeeType", ""));
            // GRN and access code come from the first guarantee, or "" when there is none.
            cdHeader.Add(new XElement("GRN", GetGRN(declaration)));
            cdHeader.Add(new XElement("GAccCode", GetGuaranteeAccessCode(declaration)));
            
            // Parts are attached innermost first: CDHeader into CustomsDocument, that into Body,
            // then Header and Body into the root.
            customDocument.Add(cdHeader);
            body.Add(customDocument);
            lpsCDMessage.Add(header);
            lpsCDMessage.Add(body);

            return lpsCDMessage;
        }

        /// <summary>
        /// Only the first goods item's description is used.
        /// </summary>
        private string CreateGoodsDescr(Declaration declaration)
        {
            var item = declaration.DeclGoodsItems.FirstOrDefault();
            return item.GoodsDesc;
        }

        /// <summary>
        /// Maps the declaration type code to a procedure number; any code not listed gives 300, and
        /// "NTCIM" and "T-" both give 304.
        /// </summary>
        private int GetCustomsProcedure(string declType)
        {
            switch (declType)
            {
                case "NT":
                    return 301;
                case "NTATA":
                    return 303;
                case "NTCIM":
                    return 304;
                case "NTTIR":
                    return 302;
                case "T-":
                    return 304;
                case "T1":
                    return 305;
                case "T2":
                    return 307;
                case "T2F":
                    return 308;
                case "T2SM":
                    return 309;
                case "TIR":
                    return 310;
                default:
                    return 300;
            }
        }

        private string GetGRN(Declaration declaration)
        {
            DeclGuarantee guarantee = declaration.DeclGuarantees.FirstOrDefault();
            return guarantee != null ? guarantee.GRN : "";
        }

        private string GetGuaranteeAccessCode(Declaration declaration)
        {
            DeclGuarantee guarantee = declaration.DeclGuarantees.FirstOrDefault();
            return guarantee != null ? guarantee.AccessCode : "";
        }

        /// <summary>
        /// Reads ResponseMessage/Result/Code; unparseable XML or a missing element (null reference)
        /// yields "", which callers treat as failure.
        /// </summary>
        private string GetResponseCode(string response)
        {
            try
            {
                XDocument res = XDocument.Parse(response);
                return res.Element("ResponseMessage").Element("Result").Element("Code").Value;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Reads ResponseMessage/ErrorMessage/Message, and returns "" on any parse error or missing
        /// element.
        /// </summary>
        private string GetResponseError(string response)
        {
            try
            {
                XDocument res = XDocument.Parse(response);
                return res.Element("ResponseMessage").Element("ErrorMessage").Element("Message").Value;
            }
            catch (Exception)
            {
                return "";
            }
        }


        /// <summary>
        /// Appends a new line with an arrow prefix to the shared log text that ExchangeData
        /// started.
        /// </summary>
        private void WriteDataExchangelog(string message)
        {
            AppContext.Current.LPSLog += "\r\n -> " + message;
        }


        #endregion

        #region IDisposable Members

        /// <summary>
        /// Closes the service channel; the next call opens a new one.
        /// </summary>
        public void Dispose()
        {
            // Close can throw on a faulted channel; Abort then tears it down without the closing
            // exchange, and clearing _ws lets LPSCDWS build a new client.
            if (_ws != null)
            {
                try
                {
                    _ws.Close();
                }
                catch (Exception)
                {
                    _ws.Abort();
                }

                _ws = null;
            }
        }

        #endregion


    }
}
