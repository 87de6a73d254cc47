// Stand-in for the banking SDK's FinTS bank contact (not served by NuGet): the bank access with the accounts the bank
// lists for the user (UPD), kept as XML in the module's settings.
using System;
using System.Collections;
using System.Linq;
using System.Xml.Linq;

namespace Galvira.FinTS
{
    public class FinContact
    {
        /// <summary>The accounts that the bank lists for the user (its user parameter data), of <see cref="FinAcctInfo"/>.</summary>
        public ArrayList UPD { get; } = new ArrayList();

        /// <summary>Reads the contact as <see cref="SaveXml"/> writes it: an Account element for each listed account.</summary>
        public void LoadXml(string xml)
        {
            UPD.Clear();
            foreach (var account in XElement.Parse(xml).Elements("Account"))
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
                    AcctCcy = (string)account.Attribute("AcctCcy")
                });
            }
        }

        public string SaveXml()
        {
            return new XElement("FinContact", UPD.Cast<FinAcctInfo>().Select(account => new XElement("Account",
                new XAttribute("IBAN", account.IBAN ?? ""), new XAttribute("BIC", account.BIC ?? ""), new XAttribute("AcctNo", account.AcctNo ?? ""),
                new XAttribute("BankCode", account.BankCode ?? ""), new XAttribute("AcctHolderName", account.AcctHolderName ?? ""),
                new XAttribute("AcctName", account.AcctName ?? ""), new XAttribute("AcctTypeClass", account.AcctTypeClass),
                new XAttribute("AcctCcy", account.AcctCcy ?? "")))).ToString(SaveOptions.DisableFormatting);
        }
    }
}
