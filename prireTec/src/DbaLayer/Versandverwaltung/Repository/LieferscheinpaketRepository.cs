/*
 * Reads the packages of one delivery note in ascending kVersand order and maps each row to a
 * LieferscheinpaketBase. A non-positive LieferscheinId returns the empty list before any query
 * runs. Otherwise one query with the @kLieferschein parameter runs, and the token is checked
 * before each row is converted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;

namespace prireTec.DbaLayer.Versandverwaltung.Repository
{
    /// <summary>
    /// Liest die Pakete eines Lieferscheins aus dbo.tVersand, in der Reihenfolge ihres Anlegens.
    /// </summary>
    public class LieferscheinpaketRepository
    {
        /// <summary>Die Pakete des Lieferscheins, den der Filter nennt; ohne Lieferschein keine.</summary>
        public IEnumerable<LieferscheinpaketBase> FindAll(LieferscheinpaketFilter filter, CancellationToken cancellationToken)
        {
            var pakete = new List<LieferscheinpaketBase>();
            if (filter.LieferscheinId <= 0)
                return pakete;

            // The LEFT JOIN keeps packages whose shipping method is not found, and their
            // cVersandartName stays empty.
            DataTable tabelle = DB.getDataRows(@"SELECT tVersand.kVersand, tVersand.kLieferschein, tVersandArt.cName AS cVersandartName, tVersand.fGewicht,
                                                       tVersand.cIdentCode, tVersand.dErstellt, tVersand.dVersendet
                                                FROM dbo.tVersand
                                                LEFT JOIN dbo.tVersandArt ON tVersandArt.kVersandArt = tVersand.kVersandArt
                                                WHERE tVersand.kLieferschein = @kLieferschein
                                                ORDER BY tVersand.kVersand",
                new pelriTix("@kLieferschein", filter.LieferscheinId));
            foreach (DataRow row in tabelle.Rows)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // kVersand and kLieferschein are read without a null check. kLieferschein cannot
                // be NULL here, because the WHERE compares it with the parameter. A NULL weight
                // becomes 0m.
                pakete.Add(new LieferscheinpaketBase
                {
                    kVersand = Convert.ToInt32(row["kVersand"]),
                    kLieferschein = Convert.ToInt32(row["kLieferschein"]),
                    cVersandartName = row.IsNull("cVersandartName") ? string.Empty : Convert.ToString(row["cVersandartName"]),
                    fGewicht = row.IsNull("fGewicht") ? 0m : Convert.ToDecimal(row["fGewicht"]),
                    cIdentCode = row.IsNull("cIdentCode") ? string.Empty : Convert.ToString(row["cIdentCode"]),
                    dErstellt = Datum(row, "dErstellt"),
                    dVersendet = Datum(row, "dVersendet")
                });
            }
            return pakete;
        }

        /// <summary>
        /// Returns null for a NULL value. Unlike the helper in the tracking package repository, it
        /// does not check that the column exists, so it only suits columns named in the SELECT.
        /// </summary>
        private static DateTime? Datum(DataRow row, string spalte) => row.IsNull(spalte) ? (DateTime?)null : Convert.ToDateTime(row[spalte]);
    }
}
