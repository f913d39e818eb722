/*
 * Tests the report preview that the Graph screen opens, using GraphTests.RunGraph. The first test
 * names the project, exports a PDF and then a PNG into a folder chosen once, and reads the PDF's
 * text for the project name, the town, the unit names and the yearly load. The second test builds
 * the report directly from Graph_Class tables, once with every item and once without item 40, and
 * compares the texts.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Preview;
using TalnoNex;
using Xunit;

/// <summary>
/// 003_TalnoNex report: previewed from the menu's Report button and exported through the stand-in exporters.
/// </summary>
public class ReportTests
{
    /// <summary>Presses the preview's export button whose tool tip is text (PDF, RTF or PNG).</summary>
    private static void Export(Form report, string text)
    {
        // Looks the preview control up by field name on the report form.
        C1PrintPreviewControl preview = UiRunner.Field<C1PrintPreviewControl>(report, "c1PrintPreviewControl1");
        // First throws when no button on the File tool bar has that tool tip.
        ToolStripItem button = ((C1PrintPreviewControl.PreviewToolBar)preview.ToolBars.File).ToolStrip.Items.Cast<ToolStripItem>().First(i => i.ToolTipText == text);
        // OnClick is protected, so it is invoked through reflection; the condition is already
        // true, so the press is simply handed to UiRunner.WhenReady.
        UiRunner.WhenReady(() => true, () => typeof(ToolStripItem).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(button, new object[] { EventArgs.Empty }));
    }

    [Fact]
    public void Report_PreviewAndExportTheChosenSystem()
    {
        using (ProgramFolder folder = new ProgramFolder())
        {
            // An UPDATE with no WHERE names every project row; the connection is closed and
            // cleared again before the program runs, as ProgramFolder.Dispose also does.
            ClsSTC_GLB.STC_GLB.mgo_Dba = new MDB_Access();
            ClsSTC_GLB.STC_GLB.mgo_Dba.executeQuery("UPDATE D_Project SET PRJ_Name = ?", "Villa Sonnenhang");
            ClsSTC_GLB.STC_GLB.mgo_Dba.Close();
            ClsSTC_GLB.STC_GLB.mgo_Dba = null;
            string output = folder.File("reports");
            Directory.CreateDirectory(output);
            int dialogs = 0;
            // mnuBtnEx6 on the Graph screen opens the report preview handled below.
            GraphTests.RunGraph(graph => UiRunner.Click(graph, "mnuBtnEx6"), form =>
            {
                if (form is Report_Preview_Form)
                {
                    Export(form, "PDF output");
                    // The PNG export waits until the PDF has appeared as the folder's only file,
                    // and leaving waits until there are two files.
                    UiRunner.WhenReady(() => Directory.GetFiles(output).Length == 1, () =>
                    {
                        Export(form, "PNG");
                        UiRunner.WhenReady(() => Directory.GetFiles(output).Length == 2, () =>
                        {
                            form.Close();
                            // Mnubtn_Mnyu on the displayed base form leaves the Graph screen.
                            UiRunner.Click(LORVEVEX_Base_Form._DispForm, "Mnubtn_Mnyu");
                        });
                    });
                }
                else if (form.GetType().Name == "DialogForm")
                {
                    // Each folder dialog is counted and answered with the output folder.
                    dialogs++;
                    UiRunner.Choose(form, output);
                }
            });

            // One folder dialog for both files.
            Assert.Equal(1, dialogs);
            // Single throws unless exactly one PDF named NewReport* exists; its raw text is
            // searched for the report's strings.
            string pdf = Directory.GetFiles(output, "NewReport*.pdf").Single();
            Assert.Single(Directory.GetFiles(output, "NewReport*.png"));
            string text = File.ReadAllText(pdf);
            Assert.Contains("Villa Sonnenhang", text);
            Assert.Contains("Munich", text);
            Assert.Contains("OU-9", text);
            Assert.Contains("HU-1", text);
            // The year's heating load of 8 kW at -10 °C over zone 1's hours.
            Assert.Contains("15615", text.Replace(",", ""));
        }
    }

    [Fact]
    public void Report_AnItemLeftOutIsAbsent()
    {
        using (new ProgramFolder())
        {
            // Both lists are built inside the graph handler, while the program's tables exist,
            // before Mnubtn_Mnyu leaves.
            System.Collections.Generic.List<string> all = null, without = null;
            GraphTests.RunGraph(graph =>
            {
                all = Texts(new[] { 10, 20, 21, 22, 23, 30, 40, 60, 70, 80 });
                // Identical to the full list except that item 40 is missing.
                without = Texts(new[] { 10, 20, 21, 22, 23, 30, 60, 70, 80 });
                UiRunner.Click(graph, "Mnubtn_Mnyu");
            }, form => { });
            // The outdoor unit's data (item 40) is the one place of its refrigerant's name.
            Assert.Contains(all, t => t.Contains("R32"));
            // Leaving item 40 out removes the only R32 text.
            Assert.DoesNotContain(without, t => t.Contains("R32"));
            // Every section has its title and every value its label, and the disclaimer closes the report.
            Assert.DoesNotContain(all, t => System.Text.RegularExpressions.Regex.IsMatch(t, @"^\d+\.( \d+)? *$|^ *: |Text\d"));
            // Some text in the full report begins the disclaimer.
            Assert.Contains(all, t => t.StartsWith("The values in this report"));
        }
    }

    /// <summary>The report's texts with the given items chosen, the Graph screen's tables given as the opener gives them.</summary>
    private static System.Collections.Generic.List<string> Texts(int[] items)
    {
        // The four Make_ calls fill the tables the report reads.
        Graph_Class graph = new Graph_Class();
        graph.Make_Montly_RunningCost();
        graph.Make_Heating_Monthly_RunningCost();
        graph.Make_Heating_CO2Emission();
        graph.Make_Heating_EnrgyCost();
        System.Data.DataTable nodes = new System.Data.DataTable();
        nodes.Columns.Add("ItemNo", typeof(int));
        nodes.Columns.Add("output_chek", typeof(bool));
        // Every one of the ten items gets a row, and output_chek is true only for those passed in.
        foreach (int item in new[] { 10, 20, 21, 22, 23, 30, 40, 60, 70, 80 }) nodes.Rows.Add(item, items.Contains(item));
        using (Report_Preview_Form report = new Report_Preview_Form())
        {
            report.DtbNodes = nodes;
            // Four image slots, all left null.
            report.GraphImages = new System.Drawing.Image[4];
            report.RnngCost_ATM = graph.RnngCost_ATM;
            report.RnngCost_Heting = graph.RnngCost_Heting;
            report.CO2Emission = graph.CO2Emission;
            report.EnergyCost = graph.EnergyCost;
            // The document is built once the form is shown, so its texts are read between Show and
            // Close.
            report.Show();
            System.Collections.Generic.List<string> texts = UiRunner.Field<C1.C1Preview.C1PrintDocument>(report, "c1PrintDocument1").Texts();
            report.Close();
            return texts;
        }
    }
}
