// Stand-in for the banking SDK's bank directory file (not served by NuGet): the banks' FinTS addresses by bank code, read
// from a text file of lines "bank code;BIC;name;FinTS address".
using System.Collections.Generic;
using System.IO;

namespace Galvira.FinTS.Banks
{
    public sealed class FinBanksFile
    {
        private readonly Dictionary<string, string[]> _banks = new Dictionary<string, string[]>();

        public void Load(string fileName)
        {
            _banks.Clear();
            foreach (var line in File.ReadAllLines(fileName))
            {
                var fields = line.Split(';');
                if (fields.Length >= 4 && fields[0].Length > 0)
                {
                    _banks[fields[0].Trim()] = fields;
                }
            }
        }

        /// <summary>The bank's name for a bank code, or null when the file does not list it.</summary>
        public string GetBankName(string bankCode)
        {
            return bankCode != null && _banks.TryGetValue(bankCode.Trim(), out var fields) ? fields[2] : null;
        }
    }
}
