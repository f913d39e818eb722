/*
 * Draws a grid cell as a square image at its left edge followed by its text. Each paint first
 * stores the row index on the owning column and asks it to load that row's image, so the column's
 * image field is per-row state that every call overwrites.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

// Customized Indoor WSP Grid Cell

namespace TalnoNex
{
    internal class DataGridViewIndoorCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // An empty formatted value lets the base draw the background and borders without text,
            // which is drawn later beside the image.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, "", errorText, cellStyle, advancedBorderStyle, paintParts);

            DataGridViewIndoorColumn _column = (DataGridViewIndoorColumn)this.OwningColumn;
            Font _font = _column.InheritedStyle.Font;
            _column._rowIdx = rowIndex;
            _column.getImage();
            // The image is scaled to a square of the cell height, e.g. 22x22 for a 22-pixel row.
            int _imgHeight = cellBounds.Height;

            if (_column._btmap != null)
            {
                using (Bitmap bm2 = new Bitmap((Image)_column._btmap, _imgHeight, _imgHeight))
                {
                    Point imgLocation = new Point(cellBounds.X, cellBounds.Y);
                    graphics.DrawImage(bm2, imgLocation);
                }
            }

            string _text = formattedValue.ToString();
            SizeF textSize = graphics.MeasureString(_text, _font);
            // With a cell height of 22 and a text height of 14, the text starts at (27, 4) from
            // the cell's corner.
            PointF textLocation = new PointF(Convert.ToSingle(1 + _imgHeight + 4), (cellBounds.Height - textSize.Height) / 2);
            Color textColor = _column.InheritedStyle.ForeColor;

            if ((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                textColor = _column.InheritedStyle.SelectionForeColor;
            }

            using (SolidBrush cellForeBrush = new SolidBrush(textColor))
            {
                graphics.DrawString(_text, _font, cellForeBrush, cellBounds.X + textLocation.X, cellBounds.Y + textLocation.Y);
            }
        }
    }
}
