/*
 * Supplies VcsLite receipt-upload rows to a list view. The constructor builds a filter and a
 * repository on the same connection. GetDataInternal queries the repository with the current
 * Filter and wraps each result in a VcsLiteBeleguploadViewModel, and column names resolve through
 * that view model's static GetPropertyName.
 */
using melveFen.Classes.ListView;
using prireTec;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using CYLATRO.Database;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;

[HasSettings("VcsLiteBeleguploadDatasource")]
public class VcsLiteBeleguploadDatasource : ListViewDataSourceBase<VcsLiteBeleguploadViewModel, VcsLiteBeleguploadFilter> 
{
    private readonly VcsLiteBeleguploadRepository _repository;
    public IDatabaseConnection Connection { get; }

    public VcsLiteBeleguploadDatasource(IDatabaseConnection connection) : base(new VcsLiteBeleguploadFilter(connection))
    {
        Connection = connection;
        _repository = new VcsLiteBeleguploadRepository(connection);
    }

    protected override IEnumerable<VcsLiteBeleguploadViewModel> GetDataInternal()
    {
        // Select is deferred, so each view model is created only as the list view enumerates the
        // result.
        return _repository.FindAll(Filter).Select(item => new VcsLiteBeleguploadViewModel(item));
    }

    protected override string? GetPropertyName(CYLATRO.Framework.Core.Attributes.Helper.Forms.IListViewColumn column)
    {
        return VcsLiteBeleguploadViewModel.GetPropertyName(column);
    }
}
