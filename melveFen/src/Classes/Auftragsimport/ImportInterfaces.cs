/*
 * Declares how an order import treats customers and the contract for XML importers, which expose
 * an XSD and turn a document into customer orders using options and a repository.
 */
namespace melveFen.Classes.Auftragsimport;

using System.Collections.Generic;

public enum CustomerUpdateType
{
    None,

    CreateIfNotExist,

    UpdateOrCreate
}

internal interface IXMLOrderImport : ISaver
{
    string XsdString { get; }

    List<Models.CustomerOrder> Import(System.Xml.Linq.XDocument document, ImportOptions importOptions, AuftragsimportRepository repository);
}
