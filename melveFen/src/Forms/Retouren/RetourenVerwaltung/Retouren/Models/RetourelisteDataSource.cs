/*
 * Supplies returns to a list view: rows are read from the repository using the current filter and
 * wrapped as Retoure objects. List column names are converted to SQL column names for the base
 * class.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Retourenverwaltung.Retouren;
using prireTec.DbaLayer.Retouren.Repository;
using prireTec.DbaLayer.Retouren.Repository.Business;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace melveFen.Forms.Retouren.RetourenVerwaltung.Retouren.Models;

public class RetourelisteDataSource : melveFen.Classes.ListView.ListViewDataSourceBase<Retoure, RetoureFilter> 
{
    /// <summary>
    /// Field initializers run before the base constructor, so both helpers already exist when
    /// base(...) and Resume execute.
    /// </summary>
    private readonly RetoureRepository _repository = new RetoureRepository();
    private readonly RetoureSqlColumnNameMapper _columnMapper = new RetoureSqlColumnNameMapper();

    public RetourelisteDataSource() : base(new RetoureFilter())
    {
        Resume(true);
    }

    protected override IEnumerable<Retoure> GetDataInternal()
    {
        // Select is deferred, so each entity is wrapped only when the result is enumerated.
        return _repository.FindAll(Filter).Select(retoure => new Retoure(retoure));
    }

    protected override string GetPropertyName(IListViewColumn column)
    {
        // A column with no entry in the mapper throws KeyNotFoundException here.
        return _columnMapper.FromPropertyName(column.PropertyName);
    }
}
