/*
 * Gets the next Retoure number for a company as a scalar result from the spGetNextNummer stored
 * procedure.
 */
using System;
using CYLATRO.Data.Contracts.Keys;
using prireTec;

namespace melveFen.Classes.Retouren.Business;

public class DatabaseRetoureNumberGenerator : IRetoureNumberGenerator
{
    public string GenerateNumber(FirmaKey firma)
    {
        var number = DB.getScalar(
            $"EXEC [spGetNextNummer] @cName = 'Retouren', @kFirma = {firma.kFirma}, @nNoUpdate = 0"
        );

        // An empty or whitespace result counts as failure, so no blank number is ever returned.
        if (string.IsNullOrWhiteSpace(number))
        {
            throw new Exception("error while generating a retourenumber");
        }

        return number;
    }
}
