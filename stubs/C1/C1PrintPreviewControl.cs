// Plain stand-in for ComponentOne's preview control (C1.Win.C1Preview), not served by any registry: its tool
// bars and panes as the program reaches them, and a pane that shows the document's texts.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.C1Preview;

namespace C1.Win.C1Preview
{
    public enum ZoomModeEnum { Default, ActualSizeOrPageWidth }

    public class ThumbnailView : Control { public bool UseImageAsThumbnail { get; set; } }

    /// <summary>Shows the texts of its document, one to a line.</summary>
    public class C1PreviewPane : TextBox
    {
        private object m_document;

        /// <summary>
        /// The pane is a read-only multiline text box filled with the document's texts, one per
        /// line, not the rendered pages that ComponentOne's pane shows.
        /// </summary>
        public C1PreviewPane()
        {
            Multiline = true;
            MaxLength = int.MaxValue;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
            Dock = DockStyle.Fill;
        }

        public object Document
        {
            get { return m_document; }
            set
            {
                if (m_document is C1PrintDocument) ((C1PrintDocument)m_document).DocumentChanged -= Document_Changed;
                m_document = value;
                if (m_document is C1PrintDocument) ((C1PrintDocument)m_document).DocumentChanged += Document_Changed;
                Document_Changed(this, EventArgs.Empty);
            }
        }

        public bool IntegrateExternalTools { get; set; }
        /// <summary>
        /// ZoomFactor and ZoomMode are only stored here and change nothing shown, whereas in
        /// ComponentOne's pane they set the magnification.
        /// </summary>
        public double ZoomFactor { get; set; } = 1;
        public ZoomModeEnum ZoomMode { get; set; }

        private void Document_Changed(object sender, EventArgs e)
        {
            C1PrintDocument doc = m_document as C1PrintDocument;
            Text = doc == null ? "" : string.Join(Environment.NewLine, doc.Texts());
        }
    }

    public class C1PrintPreviewControl : UserControl, ISupportInitialize
    {
        public class PreviewToolBar
        {
            public ToolStrip ToolStrip { get; } = new ToolStrip();
        }

        public class FileToolBar : PreviewToolBar
        {
            internal FileToolBar()
            {
                ToolStrip.Items.AddRange(new ToolStripItem[] { Open, Save, PageSetup, Reflow });
            }
            public ToolStripItem Open { get; } = new ToolStripButton("Open");
            public ToolStripItem Save { get; } = new ToolStripButton("Save");
            public ToolStripItem PageSetup { get; } = new ToolStripButton("Page setup");
            public ToolStripItem Reflow { get; } = new ToolStripButton("Reflow");
        }

        public class TextToolBar : PreviewToolBar
        {
            public ToolStripButton Find { get; } = new ToolStripButton();
            public ToolStripButton SelectText { get; } = new ToolStripButton();
        }

        public class ToolBarsCollection
        {
            public FileToolBar File { get; } = new FileToolBar();
            public TextToolBar Text { get; } = new TextToolBar();
        }

        public C1PrintPreviewControl()
        {
            Controls.Add(PreviewPane);
            Controls.Add(ToolBars.File.ToolStrip);
            Controls.Add(PreviewNavigationPanel);
            PreviewNavigationPanel.Dock = DockStyle.Left;
        }

        public ToolBarsCollection ToolBars { get; } = new ToolBarsCollection();
        public C1PreviewPane PreviewPane { get; } = new C1PreviewPane();
        public Control PreviewNavigationPanel { get; } = new Panel();
        public Control PreviewOutlineView { get; } = new Control();
        public Control PreviewTextSearchPanel { get; } = new Control();
        public ThumbnailView PreviewThumbnailView { get; } = new ThumbnailView();

        public object Document
        {
            get { return PreviewPane.Document; }
            set { PreviewPane.Document = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
