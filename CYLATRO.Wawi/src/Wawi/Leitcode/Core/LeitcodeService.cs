/*
 * Checks a German address against the DAT street directory. The file is read once, with postcode
 * and street records grouped by numeric postcode. Then the place is matched exactly or after
 * normalising, and the street by its normalised name. The result type tells how far the match got.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;

using CYLATRO.Wawi.Leitcode.Core.Common;
using CYLATRO.Wawi.Leitcode.Core.Contracts;
using CYLATRO.Wawi.Leitcode.Core.Data.Settings;
using CYLATRO.Wawi.Leitcode.Core.Import;

using prireTec.Templates.Filter;

namespace CYLATRO.Wawi.Leitcode.Core
{
    /// <summary>
    /// Checks addresses against the street directory: the postcodes (PL) and streets (SB) of its DAT file, read once
    /// with the column layout of the import settings.
    /// </summary>
    public class LeitcodeService
    {
        private readonly string _datFile;
        private readonly ImportSettings _settings;
        private readonly StringNormalizer _normalizer = new StringNormalizer(new StreetStringSeparator());
        private readonly object _lock = new object();
        /// <summary>
        /// Set last in Load, after _streets, so a non-null value means both lookups are ready.
        /// </summary>
        private ILookup<int, Zipcode> _zipcodes;
        private ILookup<int, Street> _streets;

        public LeitcodeService(string datFile, ImportSettings settings)
        {
            _datFile = datFile;
            _settings = settings;
        }

        public ILeitcodeResult CheckAddress(LeitcodeRequest request)
        {
            // Only a missing Iso or "DE" in any casing goes on, and any other country returns
            // before the file is read.
            if (!string.IsNullOrEmpty(request.Iso) && !string.Equals(request.Iso, "DE", StringComparison.OrdinalIgnoreCase))
            {
                return new LeitcodeResult(LeitcodeResultType.None, null, null);
            }

            Load();
            // The TryParse result is ignored: a missing or non-digit postcode leaves plz at 0.
            // That finds no group unless the file holds postcode 0, so ZipcodeNotFound follows.
            int.TryParse(request.Plz?.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out var plz);
            var orte = _zipcodes[plz].ToList();
            if (orte.Count == 0)
            {
                return new LeitcodeResult(LeitcodeResultType.ZipcodeNotFound, null, null);
            }

            var ortWieGeschrieben = request.Ort?.Trim();
            var normalizedOrt = StringNormalizer.Normalize(ortWieGeschrieben);
            // An exact spelling wins over a normalised match; with neither, the first place of the
            // postcode is still reported, with match type None.
            var ort = orte.FirstOrDefault(zipcode => zipcode.Name == ortWieGeschrieben)
                      ?? orte.FirstOrDefault(zipcode => StringNormalizer.Normalize(zipcode.Name) == normalizedOrt);
            var ortResult = new LeitcodeOrtResult(normalizedOrt, (ort ?? orte[0]).Name,
                ort == null ? StringMatchType.None : ort.Name == ortWieGeschrieben ? StringMatchType.Exact : StringMatchType.Normalized);

            var street = _normalizer.NormalizeStreet(request.Strasse);
            // Searches only the streets of the same postcode, comparing the normalised name with
            // NameSort.
            var found = _streets[plz].FirstOrDefault(candidate => candidate.NameSort == street.Name);
            var strasseResult = new LeitcodeStrasseResult(street, found?.Name46,
                found == null ? StringMatchType.None : found.Name46 + street.Postfix == request.Strasse.Trim() ? StringMatchType.Exact : StringMatchType.Normalized);

            var resultType = found == null ? LeitcodeResultType.StreetNotFound
                : street.NumberMatchType == HouseNumberMatchType.None ? LeitcodeResultType.HouseNumberNotFound
                : LeitcodeResultType.Possible;
            return new LeitcodeResult(resultType, ortResult, strasseResult);
        }

        /// <summary>
        /// Called on every check. The lock lets only one first call read the file. An exception
        /// leaves _zipcodes null, so the next call tries again.
        /// </summary>
        private void Load()
        {
            lock (_lock)
            {
                if (_zipcodes != null)
                {
                    return;
                }

                if (string.IsNullOrEmpty(_datFile))
                {
                    throw new InvalidOperationException("Es ist kein Straßenverzeichnis (DAT-Datei) eingerichtet.");
                }

                var parser = new DatFileParser(_settings);
                var lines = File.ReadAllLines(_datFile, _settings.DatEncoding);
                _streets = lines.Where(line => line.StartsWith(_settings.Street.Prefix, StringComparison.Ordinal))
                                .Select(parser.ParseStreet).ToLookup(street => street.Plz);
                _zipcodes = lines.Where(line => line.StartsWith(_settings.Zipcode.Prefix, StringComparison.Ordinal))
                                 .Select(parser.ParseZipcode).ToLookup(zipcode => zipcode.Plz);
            }
        }
    }
}
