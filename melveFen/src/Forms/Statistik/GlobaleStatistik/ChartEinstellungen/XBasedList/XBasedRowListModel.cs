/*
 * Wraps a statistics matrix as a bindable list of rows for a list view, and builds that view's
 * columns on demand. The constructor adds one row per matrix row in SortierungsId order, then
 * appends a summary row labelled "Durchschnitt". When the list view raises its columns-generated
 * event, ColumnsGenerated adds one virtual column per matrix column, followed by an average column
 * and a total column. Each column's value getter checks whether the row is the summary row and, if
 * so, returns an aggregate instead of a cell value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Common.Forms.ListView.Events;
using CYLATRO.Domain.Base;
using CYLATRO.Statistik;
using CYLATRO.Statistik.Datenzugriffsschicht.Datentypen;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Columns;
using CYLATRO.Statistik.Oeffentlich.Auswertungsergebnis.Zellen;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList.Columns;
using HorizontalAlignment = CYLATRO.Framework.Core.Attributes.Helper.Forms.HorizontalAlignment;

namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList
{
    public class XBasedMatrixList : BindingList<XBasedRow>, IListViewCollection
    {
        /// <summary>
        /// Stays null when the constructor receives no matrix; the list is then empty and
        /// ColumnsGenerated returns before reading it.
        /// </summary>
        private readonly MatrixList             _matrix;
        private readonly List<XBasedColumn> _columns;
        private          XBasedDurchschnittsSpalte _durchschnittsSpalte;
        private          XBasedGesamtSpalte _gesamtSpalte;
        private          XBasedRow      _gesamtSummenzeile;  
        
        public XBasedMatrixList(MatrixList matrix)
        {
            _columns = new();

            if(matrix == null)
                return;
            
            _matrix = matrix;

            // Fülle Ausgabetabelle
            foreach (MatrixRow row in _matrix.Rows.OrderBy(x=> x.SortierungsId))
            {
                // Every row gets the same _columns instance, which is still empty here and only
                // filled by the loop below.
                XBasedRow newRow = new(row.EindeutigeId,row.SortierungsId,matrix.Gruppierungscolumn.AnzeigewertByRow(row.EindeutigeId), _columns);
                this.Add(newRow);
            }

            // Only floating-point matrix columns become series; currency and boolean columns are
            // left out.
            foreach (var column in _matrix.Columns.Where(x => x.Datentyp == SpaltenDatenTyp.Fließkommanzahl))
            {
                XBasedColumn col = new(column, _matrix.Gruppierungsspalte.IdSpalteninfo.Datentyp);
                _columns.Add(col);
            }
            
            ErzeugeGesamtSummenzeile();
        }

        private void ErzeugeGesamtSummenzeile()
        {
            // The sort id double.MaxValue places this row after every real row when sorted
            // ascending by SortierungsId.
            _gesamtSummenzeile = new XBasedRow("Durchschnitt", double.MaxValue, "Durchschnitt",_columns);
            this.Add(_gesamtSummenzeile);
        }

        public IMatrixColumn Gruppierungscolumn => _matrix.Gruppierungscolumn;

        public bool ZeigeHintergrundfarbe
        {
            // Only the first row is read, so the getter assumes that all rows were set together by
            // the setter.
            get => this.Any() && this.First().ShowColors;
            set
            {
                foreach (XBasedRow row in this)
                {
                    row.ShowColors = value;
                }
            }
        }

        public IReadOnlyList<XBasedColumn> Serien => _columns;

        public MatrixList Matrix => _matrix;

        public void ColumnsGenerated(object sender, ColumnsGeneratedEventArgs args)
        {
            // Also covers a null matrix: an empty list returns here before _matrix is
            // dereferenced.
            if(!this.Any() || !_matrix.Columns.Any())
                return;

            // Both helpers are rebuilt on every call, so they always read the current _matrix.
            _durchschnittsSpalte = new(_matrix);
            _gesamtSpalte = new(_matrix);
            
            // Ends up holding the value type of the last generated column, which is then reused
            // for the average and total columns.
            var labelDataType = default(ListViewValueType);
            // Formats with "N" in the current culture, e.g. 1234.5 becomes "1,234.50" under en-US.
            Func<object, string> funcDecimalToString = value
                => Convert.ToDouble(value).ToString("N");
            
            foreach (IMatrixColumn column in _matrix.Columns.OrderBy(x => x.SortierungsId))
            {
                ListViewColumn newColumn;
                if (column.Datentyp == SpaltenDatenTyp.Boolean)
                {
                    newColumn = ListViewColumn.CreateVirtual<object>(column.Name, o =>
                        o.Equals(this._gesamtSummenzeile) ? (object)BerechneSpaltenSumme(column) : column.GetZelleninhaltOrDefault(((XBasedRow)o).EindeutigeId));
                    newColumn.ValueType = ListViewValueType.BooleanType;
                }

                else if (column.Datentyp == SpaltenDatenTyp.Fließkommanzahl || column.Datentyp == SpaltenDatenTyp.Währung)
                {
                    newColumn = ListViewColumn.CreateVirtual<object>(column.Name, o =>
                        o.Equals(this._gesamtSummenzeile) ? (object)BerechneSpaltenSumme(column) : column.GetZelleninhaltOrDefault(((XBasedRow)o).EindeutigeId));
                    newColumn.ValueToStringConverter = funcDecimalToString;
                    newColumn.TextAlign = HorizontalAlignment.Right;
                }
                else
                {
                    // For other data types the cell value is the row's sort id, so sorting follows
                    // the row order and the summary row's double.MaxValue sorts last.
                    newColumn = ListViewColumn.CreateVirtual<double>(column.Name, o =>
                        o.Equals(_gesamtSummenzeile) ? _gesamtSummenzeile.SortierungsId : ((XBasedRow)o).SortierungsId);
                    // Turns the sort id back into display text, with the summary row's sort id
                    // shown as its own Anzeigename.
                    newColumn.ValueToStringConverter =
                        value => value.Equals(_gesamtSummenzeile.SortierungsId)
                            ? _gesamtSummenzeile.Anzeigename
                            : column.AnzeigewertByRowSortierungsId((double)value);
                }

                // A width of -1 is passed for this column, as for the average and total columns
                // below.
                newColumn.Width = -1;
                labelDataType = newColumn.ValueType;
                
                // Check If Column should be the Grouping Column
                if (ReferenceEquals(_matrix.Gruppierungscolumn, column))
                {
                    newColumn.TextAlign = HorizontalAlignment.Left;
                    newColumn.Sortable = true;
                    newColumn.SortOrder = SortOrder.Ascending;
                }

                args.Columns.Add(newColumn);
            }

            // Ordinary rows get their average from _durchschnittsSpalte by row id; the summary row
            // gets the overall average.
            var durchschnittsColumn = ListViewColumn.CreateVirtual<decimal>(_durchschnittsSpalte.Anzeigename, o => 
                o.Equals(_gesamtSummenzeile) 
                    ? _durchschnittsSpalte.BerechneGesamtDurchschnitt()
                    : _durchschnittsSpalte.BerechneWert(((XBasedRow)o).EindeutigeId));

            durchschnittsColumn.ValueType = labelDataType;
            durchschnittsColumn.ValueToStringConverter = funcDecimalToString;
            durchschnittsColumn.Width = -1;
            args.Columns.Add(durchschnittsColumn);
            
            // Works like the average column but uses the row total and, for the summary row, the
            // grand total.
            var gesamtsummenspalte = ListViewColumn.CreateVirtual<decimal>(_gesamtSpalte.Anzeigename,
                o => o.Equals(_gesamtSummenzeile) 
                    ? _gesamtSpalte.BerechneGesamtSumme() 
                    : _gesamtSpalte.BerechneWert(((XBasedRow)o).EindeutigeId));
                   
            gesamtsummenspalte.ValueType = labelDataType;
            gesamtsummenspalte.ValueToStringConverter = funcDecimalToString;
            gesamtsummenspalte.Width = -1;
            args.Columns.Add(gesamtsummenspalte);
        }

        /// <summary>
        /// Adds up each cell's Inhalt, unboxed as decimal; a column with no cells gives 0.
        /// </summary>
        private static decimal BerechneSpaltenSumme(IMatrixColumn column)
        {
            decimal ret = 0;
                
            foreach(IMatrixZelle zelle in column.Zellen)
                ret += (decimal)(object)zelle.Inhalt;

            return ret;
        }
    }
}
