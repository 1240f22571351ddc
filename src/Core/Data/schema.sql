-- Schema of the application database (PostgreSQL); apply with psql.
CREATE TABLE "Roles" ("RoleID" text PRIMARY KEY);

CREATE TABLE "Employees" (
    "EmpID" text PRIMARY KEY,
    "FirstName" text,
    "LastName" text,
    "CRNo" text
);

CREATE TABLE "UserAccounts" (
    "EmpID" text PRIMARY KEY REFERENCES "Employees",
    "Usrn" text,
    "Pwd" text
);

CREATE TABLE "UserRoles" (
    "EmpID" text REFERENCES "Employees",
    "RoleID" text REFERENCES "Roles",
    "EnableDate" timestamp NOT NULL,
    "RoleStatus" integer NOT NULL,
    PRIMARY KEY ("EmpID", "RoleID")
);

CREATE TABLE "BlackLists" (
    "PartnerTIN" text PRIMARY KEY,
    "PartnerName" text,
    "StatusID" integer NOT NULL,
    "Remark" text,
    "Version" integer NOT NULL
);

CREATE TABLE "Declarations" (
    "DID" serial PRIMARY KEY,
    "Status" text,
    "LRNNo" text,
    "MRN" text,
    "DeclDate" timestamp NOT NULL,
    "DeclType" text,
    "CODept" text,
    "CODest" text,
    "PrincipalTIN" text,
    "PrincipalName" text,
    "PrincipalCity" text,
    "PrincipalStreet" text,
    "ConsigneeName" text,
    "ConsigneeTIN" text,
    "ConsignorName" text,
    "ConsignorTIN" text,
    "TotalGrossMass" numeric NOT NULL,
    "TotalPack" integer NOT NULL,
    "TotalItems" integer NOT NULL,
    "EmpID" text,
    "PositionMark" text,
    "TranspModeInland" text,
    "IdentMeanDept" text,
    "CountryDispatch" text,
    "CountryDest" text,
    "ComRefNo" text,
    "TransporterTIN" text,
    "TransporterName" text,
    "InvoicingPartyTIN" text,
    "InvoicingPartyName" text,
    "EstCustDebt" numeric NOT NULL
);

CREATE TABLE "DeclGoodsItems" (
    "DeclGoodsItemID" serial PRIMARY KEY,
    "DID" integer NOT NULL REFERENCES "Declarations",
    "ConsigneeName" text,
    "ConsigneeTIN" text,
    "ConsignorName" text,
    "ConsignorTIN" text,
    "ItemPrice" numeric NOT NULL,
    "NetMass" numeric NOT NULL,
    "GoodsDesc" text
);

CREATE TABLE "DeclGuarantees" (
    "DeclGuaranteeID" serial PRIMARY KEY,
    "DID" integer NOT NULL REFERENCES "Declarations",
    "GRN" text,
    "AccessCode" text
);

CREATE TABLE "LPSLogs" (
    "LPSLogID" serial PRIMARY KEY,
    "DID" integer REFERENCES "Declarations",
    "LPSStatus" integer NOT NULL,
    "ErrorMessage" text
);

CREATE VIEW "vDeclarations" AS
    SELECT "DID", "Status", "LRNNo", "MRN", "DeclDate", "DeclType", "PrincipalName" FROM "Declarations";
