/*
 * A read-only grid column whose cells are DataGridViewIndoorCell and which fetches an image from
 * another column of its own grid. The caller sets imgColumnName and _rowIdx and then calls
 * getImage. Afterwards _btmap holds that row's bitmap, or null when the cell is DBNull.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TalnoNex
{
    class DataGridViewIndoorColumn : DataGridViewColumn
    {
        public Bitmap _btmap;
        public int _rowIdx;
        private String ColumnName="";

        public DataGridViewIndoorColumn() 
        {
            this.CellTemplate = new DataGridViewIndoorCell();
            this.ReadOnly = true;
        }

        public void getImage()
        {
            // With no column name set, _btmap is left as it was.
            if (ColumnName != "")
            {
                DataGridViewRow row = this.DataGridView.Rows[_rowIdx];
                // A row without an image shows none, not the previous row's.
                _btmap = null;
                if (!Convert.IsDBNull(row.Cells[ColumnName].Value))
                {                
                    _btmap = (Bitmap)row.Cells[ColumnName].Value;
                }
            }
        }

        public String imgColumnName
        {
            get { return ColumnName; }
            set { ColumnName = value; }
        }
    }
}
