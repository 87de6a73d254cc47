/*
 * Makes one compliance contact the only responsible person of an article. It checks the person and
 * the article, then rewrites Artikel.tArtikelComplianceContact, and it reports every outcome as a
 * WorkflowServiceResult rather than throwing.
 */
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices;
using CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices.Artikel;
using prireTec;

namespace melveFen.Workflows.Services;

/// <summary>
/// The changes that workflows make on articles: the article's responsible person (Artikel.tArtikelComplianceContact, the
/// table the responsible person's address list of an article reads).
/// </summary>
public class ArtikelWorkflowsService : IArtikelWorkflowsService
{
    public WorkflowServiceResult UpdateVerantwortlichePerson(int kArtikel, IProductComplianceContactAggregate verantwortlichePerson)
    {
        if (verantwortlichePerson == null)
        {
            return new WorkflowServiceResult(false, "Die verantwortliche Person wurde nicht gefunden.");
        }

        // An article whose key the query doesn't return is reported as not found before anything
        // is written.
        if (string.IsNullOrEmpty(DB.getScalar("SELECT kArtikel FROM dbo.tArtikel WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel))))
        {
            return new WorkflowServiceResult(false, $"Der Artikel {kArtikel} wurde nicht gefunden.");
        }

        int kPerson = verantwortlichePerson.InnerKey.kProductComplianceContact;
        // Rows for other persons are deleted, and a row is inserted only if none remains. With
        // rows for persons 3 and 5 and person 5 given, only 5 stays and nothing is inserted; a
        // second run changes nothing.
        DB.executeNonQuery(@"DELETE FROM Artikel.tArtikelComplianceContact WHERE kArtikel = @kArtikel AND kProductComplianceContact <> @kProductComplianceContact;
IF NOT EXISTS (SELECT 1 FROM Artikel.tArtikelComplianceContact WHERE kArtikel = @kArtikel)
    INSERT INTO Artikel.tArtikelComplianceContact (kArtikel, kProductComplianceContact) VALUES (@kArtikel, @kProductComplianceContact)",
            new pelriTix("@kArtikel", kArtikel), new pelriTix("@kProductComplianceContact", kPerson));
        return new WorkflowServiceResult(true, $"Die verantwortliche Person des Artikels {kArtikel} ist jetzt {verantwortlichePerson.Address?.CompanyName}.");
    }
}
