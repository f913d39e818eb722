// Plain stand-in for ComponentOne's print document model (C1.C1Preview) and its exporters
// (C1.C1Preview.Export), a renderer not served by any registry. The document keeps the tree of render
// objects as built; the PDF, RTF and XLS exporters write the document's texts and table cells, in document
// order, one to a line, into the named file (no real PDF or RTF rendering); the image exporter writes those
// lines drawn on a PNG image.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace C1.C1Preview
{
    public enum AlignHorzEnum { Left, Center, Right }
    public enum AlignVertEnum { Top, Center, Bottom }
    public enum BreakEnum { None, Page }
    public enum UnitTypeEnum { Cm, Mm, Inch, Point }

    /// <summary>A length, kept as given ("12mm", "40%", "prev.right + 1.5cm" or a number and unit).</summary>
    public struct Unit
    {
        private readonly string m_text;
        public Unit(double value, UnitTypeEnum unit) { m_text = value.ToString(CultureInfo.InvariantCulture) + unit.ToString().ToLowerInvariant(); }
        private Unit(string text) { m_text = text; }
        public static implicit operator Unit(string text) { return new Unit(text); }
        public override string ToString() { return m_text ?? ""; }
    }

    public class LineDef
    {
        public LineDef() { }
        public LineDef(Color color) { Color = color; }
        public Color Color { get; private set; }
        public static LineDef Default { get { return new LineDef(Color.Black); } }
    }

    public class Borders { public LineDef Top { get; set; } }
    public class GridLines { public LineDef All { get; set; } public LineDef Bottom { get; set; } public LineDef Horz { get; set; } }
    public class ImageAlign { public bool KeepAspectRatio { get; set; } }
    public class Spacing { public Unit Top { get; set; } }

    public class Style
    {
        public Color BackColor { get; set; }
        public Color TextColor { get; set; }
        public Font Font { get; set; }
        public Borders Borders { get; } = new Borders();
        public GridLines GridLines { get; } = new GridLines();
        public ImageAlign ImageAlign { get; } = new ImageAlign();
        public Spacing Spacing { get; } = new Spacing();
        public AlignHorzEnum TextAlignHorz { get; set; }
        public AlignVertEnum TextAlignVert { get; set; }
    }

    public class RenderObjectCollection : List<RenderObject>
    {
        public new int Add(RenderObject item) { base.Add(item); return Count - 1; }
    }

    public class RenderObject
    {
        public RenderObjectCollection Children { get; } = new RenderObjectCollection();
        public Style Style { get; } = new Style();
        public Unit Width { get; set; }
        public Unit X { get; set; }
        public Unit Y { get; set; }
        public BreakEnum BreakAfter { get; set; }

        /// <summary>The texts of this object and what it holds, in document order.</summary>
        internal virtual void CollectTexts(List<string> lines)
        {
            foreach (RenderObject child in Children) child.CollectTexts(lines);
        }
    }

    public class RenderArea : RenderObject { }
    public class RenderEmpty : RenderObject { }

    public class RenderText : RenderObject
    {
        public RenderText() { }
        public RenderText(C1PrintDocument document) { }
        public RenderText(string text) { Text = text; }
        public RenderText(string text, Font font) { Text = text; Style.Font = font; }
        public RenderText(string text, Font font, AlignHorzEnum align) { Text = text; Style.Font = font; Style.TextAlignHorz = align; }
        public string Text { get; set; } = "";

        internal override void CollectTexts(List<string> lines)
        {
            if (!string.IsNullOrEmpty(Text)) lines.Add(Text);
            base.CollectTexts(lines);
        }
    }

    public class RenderImage : RenderObject
    {
        public RenderImage() { }
        public RenderImage(C1PrintDocument document) { }
        public Image Image { get; set; }
    }

    public class TableCell
    {
        public string Text { get; set; } = "";
        public RenderObject RenderObject { get; set; }
        public Style Style { get; } = new Style();
        public Style CellStyle { get; } = new Style();
    }

    /// <summary>Cells by row and column; reading a cell makes it, so the table grows as it is filled.</summary>
    public class TableCellCollection
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, TableCell>> Cells = new SortedDictionary<int, SortedDictionary<int, TableCell>>();
        public TableCell this[int row, int col]
        {
            get
            {
                if (!Cells.ContainsKey(row)) Cells[row] = new SortedDictionary<int, TableCell>();
                if (!Cells[row].ContainsKey(col)) Cells[row][col] = new TableCell();
                return Cells[row][col];
            }
        }
    }

    public class TableRow { public Unit Height { get; set; } public Style Style { get; } = new Style(); public Style CellStyle { get; } = new Style(); }
    public class TableCol { public Unit Width { get; set; } public Style Style { get; } = new Style(); }

    public class TableRowCollection
    {
        private readonly List<TableRow> m_rows = new List<TableRow>();
        public TableRow this[int index] { get { while (m_rows.Count <= index) m_rows.Add(new TableRow()); return m_rows[index]; } }
        public int Count { get { return m_rows.Count; } set { while (m_rows.Count < value) m_rows.Add(new TableRow()); } }
    }

    public class TableColCollection
    {
        private readonly List<TableCol> m_cols = new List<TableCol>();
        public TableCol this[int index] { get { while (m_cols.Count <= index) m_cols.Add(new TableCol()); return m_cols[index]; } }
        public int Count { get { return m_cols.Count; } set { while (m_cols.Count < value) m_cols.Add(new TableCol()); } }
    }

    public class RenderTable : RenderObject
    {
        public RenderTable() { }
        public RenderTable(C1PrintDocument document) { }
        public TableCellCollection Cells { get; } = new TableCellCollection();
        public TableRowCollection Rows { get; } = new TableRowCollection();
        public TableColCollection Cols { get; } = new TableColCollection();

        /// <summary>Each row's cells, separated by tabs, one line a row.</summary>
        internal override void CollectTexts(List<string> lines)
        {
            foreach (SortedDictionary<int, TableCell> row in Cells.Cells.Values)
            {
                List<string> cells = new List<string>();
                foreach (TableCell cell in row.Values)
                {
                    List<string> inner = new List<string>();
                    if (!string.IsNullOrEmpty(cell.Text)) inner.Add(cell.Text);
                    if (cell.RenderObject != null) cell.RenderObject.CollectTexts(inner);
                    cells.Add(string.Join(" ", inner));
                }
                if (cells.Any(c => c != "")) lines.Add(string.Join("\t", cells));
            }
            base.CollectTexts(lines);
        }
    }

    public class C1PageSettings
    {
        /// <summary>
        /// Only the left and right margins are kept. The landscape flag, paper kind, color, the top
        /// and bottom margins, the paper source, the printer and the resolution are dropped, while
        /// the real page settings keep each of them.
        /// </summary>
        public C1PageSettings(bool landscape, PaperKind paperKind, bool color, string leftMargin, string topMargin, string rightMargin,
            string bottomMargin, PaperSourceKind paperSource, int paperSourceRaw, string printerName, PrinterResolutionKind resolution,
            int x, int y)
        {
            LeftMargin = leftMargin;
            RightMargin = rightMargin;
        }
        public Unit LeftMargin { get; set; }
        public Unit RightMargin { get; set; }
    }

    public class PageLayout
    {
        public RenderObject PageHeader { get; set; }
        public RenderObject PageFooter { get; set; }
        public C1PageSettings PageSettings { get; set; } = new C1PageSettings(false, PaperKind.A4, false, "25.4mm", "25.4mm", "25.4mm", "25.4mm",
            PaperSourceKind.Custom, 0, null, PrinterResolutionKind.Medium, 0, 0);
    }

    public class PageLayouts { public PageLayout Default { get; } = new PageLayout(); }

    public class C1PrintDocument : Component, ISupportInitialize
    {
        public C1PrintDocument() { PageLayout = PageLayouts.Default; }

        public RenderArea Body { get; private set; } = new RenderArea();
        public PageLayouts PageLayouts { get; } = new PageLayouts();
        public PageLayout PageLayout { get; set; }

        /// <summary>Raised when the document was generated, so that a preview shows it again.</summary>
        public event EventHandler DocumentChanged;

        public void BeginInit() { }
        public void EndInit() { }
        public void StartDoc() { }
        public void EndDoc() { Generate(); }
        /// <summary>
        /// Generating only raises DocumentChanged. No pages are laid out, whereas the real document
        /// paginates its render objects at this point.
        /// </summary>
        public void Generate() { if (DocumentChanged != null) DocumentChanged(this, EventArgs.Empty); }

        /// <summary>The document's texts and table rows in order: page header, body, page footer.</summary>
        public List<string> Texts()
        {
            List<string> lines = new List<string>();
            if (PageLayout.PageHeader != null) PageLayout.PageHeader.CollectTexts(lines);
            Body.CollectTexts(lines);
            if (PageLayout.PageFooter != null) PageLayout.PageFooter.CollectTexts(lines);
            return lines;
        }
    }
}

namespace C1.C1Preview.Export
{
    public class Exporter
    {
        public C1PrintDocument Document { get; set; }
        /// <summary>
        /// ShowOptions is never read, so no options dialog ever appears. The real exporters show
        /// their options to the user before exporting when it is true.
        /// </summary>
        public bool ShowOptions { get; set; }

        public virtual void Export(string fileName)
        {
            File.WriteAllLines(fileName, Document.Texts(), Encoding.UTF8);
        }
    }

    public class PdfExporter : Exporter { }
    public class XlsExporter : Exporter { }

    public class RtfExporter : Exporter
    {
        /// <summary>
        /// These RTF options are only stored and have no effect on the plain lines that Export
        /// writes.
        /// </summary>
        public bool FixedPositioning { get; set; }
        public bool Paginated { get; set; }
        public bool ShapesWord2007Compatible { get; set; }
        public bool UseDrawingCanvas { get; set; }
    }

    public class ImageExporter : Exporter
    {
        public override void Export(string fileName)
        {
            List<string> lines = Document.Texts();
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            using (Bitmap bmp = new Bitmap(800, Math.Max(100, 20 + lines.Count * 16)))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                for (int i = 0; i < lines.Count; i++) g.DrawString(lines[i].Replace('\t', ' '), font, Brushes.Black, 10, 10 + i * 16);
                bmp.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
            }
        }
    }
}
