// Stand-in for the banking SDK's FinTS bank contact (not served by NuGet): the bank access (bank, user, security
// procedure) with the accounts the bank lists for the user (UPD), kept as XML in the module's settings.
using System;
using System.Linq;
using System.Xml.Linq;

namespace Galvira.FinTS
{
    public class FinContact
    {
        /// <summary>The accounts that the bank lists for the user (its user parameter data), of <see cref="FinAcctInfo"/>.</summary>
        public FinUPD UPD { get; } = new FinUPD();

        public string ContactName { get; set; }

        public string BankCode { get; set; }

        public string CountryCode { get; set; } = "280";

        public string UserID { get; set; }

        public string DefaultCustID { get; set; }

        public string CustSysID { get; set; }

        public bool IsPinTan { get; set; } = true;

        public bool IsRAH { get; set; }

        public bool IsRDH { get; set; }

        public bool IsRSA { get; set; }

        /// <summary>Whether the bank's parameters and the user's accounts have been fetched from the bank.</summary>
        public bool IsSynchronised { get; set; }

        public string TanProcedure { get; set; }

        public string AllowedSecurityFunctions { get; set; }

        public FinSecurityMediaType SecurityMediaType { get; set; } = FinSecurityMediaType.NoKeyFileUsedForPinTan;

        /// <summary>The PIN for this session; never saved.</summary>
        public string PIN { get; set; }

        /// <summary>Gives the key file kept in the program's database back to a file of the user's.</summary>
        public void Release()
        {
            if (SecurityMediaType == FinSecurityMediaType.KeyFileStoredInQuadeDor)
            {
                SecurityMediaType = FinSecurityMediaType.LocalFile;
            }
        }

        /// <summary>Reads the contact as <see cref="SaveXml"/> writes it: its access data and an Account element for each listed account.</summary>
        public void LoadXml(string xml)
        {
            var root = XElement.Parse(xml);
            ContactName = (string)root.Attribute("ContactName");
            BankCode = (string)root.Attribute("BankCode");
            UserID = (string)root.Attribute("UserID");
            DefaultCustID = (string)root.Attribute("DefaultCustID");
            CustSysID = (string)root.Attribute("CustSysID");
            TanProcedure = (string)root.Attribute("TanProcedure");
            IsPinTan = (bool?)root.Attribute("IsPinTan") ?? true;
            IsSynchronised = (bool?)root.Attribute("IsSynchronised") ?? root.Elements("Account").Any();
            SecurityMediaType = (FinSecurityMediaType)Enum.Parse(typeof(FinSecurityMediaType), (string)root.Attribute("SecurityMediaType") ?? nameof(FinSecurityMediaType.NoKeyFileUsedForPinTan));
            UPD.Clear();
            foreach (var account in root.Elements("Account"))
            {
                UPD.Add(new FinAcctInfo
                {
                    IBAN = (string)account.Attribute("IBAN"),
                    BIC = (string)account.Attribute("BIC"),
                    AcctNo = (string)account.Attribute("AcctNo"),
                    BankCode = (string)account.Attribute("BankCode"),
                    AcctHolderName = (string)account.Attribute("AcctHolderName"),
                    AcctName = (string)account.Attribute("AcctName"),
                    AcctTypeClass = (FinAcctTypeClass)Enum.Parse(typeof(FinAcctTypeClass), (string)account.Attribute("AcctTypeClass") ?? nameof(FinAcctTypeClass.DDACCOUNT)),
                    AcctCcy = (string)account.Attribute("AcctCcy"),
                    CustID = (string)account.Attribute("CustID")
                });
            }
        }

        public string SaveXml()
        {
            return new XElement("FinContact",
                new XAttribute("ContactName", ContactName ?? ""), new XAttribute("BankCode", BankCode ?? ""), new XAttribute("UserID", UserID ?? ""),
                new XAttribute("DefaultCustID", DefaultCustID ?? ""), new XAttribute("CustSysID", CustSysID ?? ""), new XAttribute("TanProcedure", TanProcedure ?? ""),
                new XAttribute("IsPinTan", IsPinTan), new XAttribute("IsSynchronised", IsSynchronised), new XAttribute("SecurityMediaType", SecurityMediaType),
                UPD.Cast<FinAcctInfo>().Select(account => new XElement("Account",
                new XAttribute("IBAN", account.IBAN ?? ""), new XAttribute("BIC", account.BIC ?? ""), new XAttribute("AcctNo", account.AcctNo ?? ""),
                new XAttribute("BankCode", account.BankCode ?? ""), new XAttribute("AcctHolderName", account.AcctHolderName ?? ""),
                new XAttribute("AcctName", account.AcctName ?? ""), new XAttribute("AcctTypeClass", account.AcctTypeClass),
                new XAttribute("AcctCcy", account.AcctCcy ?? ""), new XAttribute("CustID", account.CustID ?? "")))).ToString(SaveOptions.DisableFormatting);
        }
    }
}
