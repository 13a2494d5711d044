// Stand-in for Telerik UI for WinForms (namespace Telerik.WinControls.Export): export of a RadGridView
// to an Excel .xlsx file, written through the NPOI package. The sheet holds the visible columns'
// headers and, below, the bound value of each row's cells: numbers, dates and booleans as such, the
// rest as text.
using System;
using System.IO;
using System.Linq;
using NPOI.XSSF.UserModel;
using Telerik.WinControls.UI;

namespace Telerik.WinControls.Export
{
    public interface ISpreadExportRenderer
    {
    }

    /// <summary>
    /// Writes the spreadsheet as Office Open XML (.xlsx).
    /// </summary>
    public class SpreadExportRenderer : ISpreadExportRenderer
    {
    }

    public class GridViewSpreadExport
    {
        private readonly RadGridView _griglia;

        public GridViewSpreadExport(RadGridView radGridView)
        {
            _griglia = radGridView;
        }

        public string SheetName { get; set; } = "Foglio1";

        public void RunExport(string fileName, ISpreadExportRenderer renderer)
        {
            var colonne = _griglia.Columns.Where(c => c.IsVisible).ToList();
            var cartella = new XSSFWorkbook();
            var foglio = cartella.CreateSheet(SheetName);
            var stileData = cartella.CreateCellStyle();
            stileData.DataFormat = cartella.CreateDataFormat().GetFormat("dd/mm/yyyy hh:mm");
            var intestazione = foglio.CreateRow(0);
            for (int j = 0; j < colonne.Count; j++) intestazione.CreateCell(j).SetCellValue(colonne[j].HeaderText);
            int r = 1;
            foreach (var riga in _griglia.Rows)
            {
                var rigaExcel = foglio.CreateRow(r++);
                for (int j = 0; j < colonne.Count; j++)
                {
                    object valore = riga.Riga.Cells[colonne[j].Colonna.Index].Value;
                    var cella = rigaExcel.CreateCell(j);
                    if (valore == null || valore is System.Drawing.Image) continue;
                    if (valore is DateTime data && data.Year >= 1900)
                    {
                        cella.SetCellValue(data);
                        cella.CellStyle = stileData;
                    }
                    else if (valore is bool vero) cella.SetCellValue(vero);
                    else if (!(valore is Enum) && Type.GetTypeCode(valore.GetType()) >= TypeCode.SByte && Type.GetTypeCode(valore.GetType()) <= TypeCode.Decimal) cella.SetCellValue(Convert.ToDouble(valore));
                    else cella.SetCellValue(Convert.ToString(valore));
                }
            }
            for (int j = 0; j < colonne.Count; j++) foglio.AutoSizeColumn(j);
            using (var file = File.Create(fileName)) cartella.Write(file);
        }
    }
}
