using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using melveFen.Classes.ListView;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload;
using prireTec.DbaLayer.Marktplatzverwaltung.Repository;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBelegupload.Models;

/// <summary>
/// The IDU upload list's data: the queue's documents, narrowed by the filter the VCS Lite upload list has, each with
/// the Amazon accounts it may be assigned to while it has none. The controller's print and upload actions run on
/// <see cref="Connection"/>.
/// </summary>
[HasSettings("IduBeleguploadDatasource")]
public class IduBeleguploadDatasource : ListViewDataSourceBase<IduBeleguploadViewModel, VcsLiteBeleguploadFilter>
{
    private readonly IduBeleguploadRepository _repository;

    public IDatabaseConnection Connection { get; }

    public IduBeleguploadDatasource(IDatabaseConnection connection) : base(new VcsLiteBeleguploadFilter(connection))
    {
        Connection = connection;
        _repository = new IduBeleguploadRepository(connection);
    }

    protected override IEnumerable<IduBeleguploadViewModel> GetDataInternal()
    {
        List<AmazonKonto> konten = _repository.FindKonten();
        return _repository.FindAll(Filter).Select(item => new IduBeleguploadViewModel(item, konten)).ToList();
    }

    protected override string GetPropertyName(IListViewColumn column)
    {
        return IduBeleguploadViewModel.GetPropertyName(column);
    }
}
