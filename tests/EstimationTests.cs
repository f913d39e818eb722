/*
 * Runs the program's forms through UiRunner to check the estimation side: unit prices edited and
 * kept, a password-protected price file imported with its locks and discount limit, the limit set
 * in Basic information, and the estimate's totals, tax kinds, rounding and quotation export.
 * RunEstimation opens the menu, starts a new project and walks its buttons. It hands each
 * unit-price visit to the caller with a count from 1, and other forms to a second callback.
 * RunEstimate puts fixed prices on top of it. The callbacks only store values in locals, and each
 * test asserts them once the run has returned.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using TalnoNex;
using Xunit;

/// <summary>
/// 003_TalnoNex estimation side: the unit-price screen (prices, discount limit, price-file import and locks).
/// </summary>
public class EstimationTests
{
    /// <summary>
    /// A new project (the menu's New), Munich, 8 kW, OU-9 chosen; then the estimation side from the menu, each visit of
    /// its unit-price screen handed to onPrices.
    /// </summary>
    public static UiRunner RunEstimation(Action<Form, int> onPrices, Action<Form> onOther = null, Func<string, DialogResult> answer = null)
    {
        // menu and prices count visits of the menu form and of the unit-price form; between them
        // they choose which menu button is clicked.
        int menu = 0, prices = 0;
        UiRunner ui = new UiRunner();
        // A given answer replaces the runner's own Answer; otherwise Answer stays as UiRunner sets
        // it.
        if (answer != null) ui.Answer = answer;
        ui.OnForm = form =>
        {
            if (form is LORVEVEX_Menu_Form)
            {
                // New is pressed only on the first menu visit, before that visit's click below.
                if (menu == 0) UiRunner.Press(UiRunner.Field<Button>(form, "btn_New"));
                menu++;
                // menu is raised before indexing, so the empty first entry is never used: visit 1
                // clicks btn_Screen1 and visit 2 clicks btn_Screen2. From visit 3
                // ElementAtOrDefault gives null, so the menu opens the estimation side while the
                // unit-price form has been seen fewer than two times, and exits after that.
                UiRunner.Click(form, new[] { "", "btn_Screen1", "btn_Screen2" }.ElementAtOrDefault(menu) ?? (prices < 2 ? "btn_Estimate" : "btn_Exit"));
            }
            else if (form is UnitPrice_Form) onPrices(form, ++prices);
            else if (!SolutionTests.DesignMunich(form) && onOther != null) onOther(form);
        };
        // The runner is returned so callers can read what it gathered, such as Messages.
        ui.Run(() => Application.Run(new LORVEVEX_Menu_Form()));
        return ui;
    }

    public static void Edit(DataGridView grid, int row, string column, string text)
    {
        // Types into a cell the way a user does: the cell is made current, the editor is opened,
        // its text is set, and EndEdit commits it, so the grid parses the text into the bound
        // column instead of taking a value set directly. A read-only cell opens no editor, which
        // leaves EditingControl null.
        grid.CurrentCell = grid.Rows[row].Cells[column];
        grid.BeginEdit(false);
        grid.EditingControl.Text = text;
        grid.EndEdit();
    }

    private static DataRow Row(Form form, int index)
    {
        // Reads the bound DataRow behind a grid row, so tests see the data source's values, Price0
        // included, rather than the cells' formatted text.
        return ((DataRowView)UiRunner.Field<DataGridView>(form, "dataGridViewEx1").Rows[index].DataBoundItem).Row;
    }

    private static void Menu(Form form, string item)
    {
        // The click is handed to UiRunner.WhenReady with an always-true condition; callers wait
        // for its effects with their own WhenReady.
        UiRunner.WhenReady(() => true, () => UiRunner.Field<ToolStripMenuItem>(form, item).PerformClick());
    }

    /// <summary>A price file: Ex_Lock.xml and Ex_Price.xml (and any extra entries) in a zip encrypted with password.</summary>
    private static string PriceFile(string folder, string password, double rate, params string[] extra)
    {
        DataTable locks = new DataTable("Ex_Lock");
        locks.Columns.Add("ItemNo", typeof(int));
        locks.Columns.Add("Lock", typeof(int));
        // Item -1 carries the discount limit in hundredths of a percent (2000 is the 20 % the
        // first test expects). Items 1 and 2 carry lock flags 0 and 1, and the first test finds
        // both columns read-only after the import.
        locks.Rows.Add(-1, 2000);
        locks.Rows.Add(1, 0);
        locks.Rows.Add(2, 1);
        DataTable prices = new DataTable("Ex_Price");
        // The columns are added without a type, so they are strings and the XML holds every value
        // as text.
        foreach (string col in new[] { "Material_Kind", "Unit_ID", "ModelCD", "Item", "Custun_Code", "Family_Name", "Remarks", "Unit_Price", "Discount_Rate", "Discount_amount", "Price" })
            prices.Columns.Add(col);
        // One OU-9 row at 2000 with the given rate. Its Price of 1500 is not what the first test
        // reads back: the rate is capped to 20 % and the price becomes 2000 - 400 = 1600.
        prices.Rows.Add(1, "OU-9", "OU-9", "Outdoor unit", "C-9", "Air", "", 2000, rate, 0, 1500);
        string zip = Path.Combine(folder, "prices.zip");
        using (ZipFile file = new ZipFile())
        {
            // Password and Encryption are set before any AddEntry because DotNetZip applies them
            // to entries added afterwards, so every entry, extra ones included, is AES-256
            // encrypted.
            file.Password = password;
            file.Encryption = EncryptionAlgorithm.WinZipAes256;
            using (StringWriter w = new StringWriter()) { locks.WriteXml(w); file.AddEntry("Ex_Lock.xml", w.ToString()); }
            using (StringWriter w = new StringWriter()) { prices.WriteXml(w); file.AddEntry("Ex_Price.xml", w.ToString()); }
            // Extra entries, each holding the text "x", give the archive another shape; the second
            // test expects the import to reject it.
            foreach (string name in extra) file.AddEntry(name, "x");
            file.Save(zip);
        }
        return zip;
    }

    [Fact]
    public void UnitPrices_EditAndKeep_ThenImportAPriceFileWithItsLocks()
    {
        using (ProgramFolder folder = new ProgramFolder())
        {
            string[] units = null;
            double kept = 0, keptPrice = 0, imported = 0, importedRate = 0, importedPrice = 0;
            bool unitLocked = false, rateLocked = false;
            // The file's 35 % is above its 20 % limit, so the import's capping can be seen.
            string zip = PriceFile(folder.Path, "s3cret", 35);
            RunEstimation((form, visit) =>
            {
                DataGridView grid = UiRunner.Field<DataGridView>(form, "dataGridViewEx1");
                if (visit == 1)
                {
                    // Records the model order as listed on the first visit; then OU-9 is priced at
                    // 1000 less 10 % and the menu button goes back.
                    units = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ModelCD"].Value.ToString()).ToArray();
                    Edit(grid, 0, "Unit_Price0", "1000");
                    Edit(grid, 0, "Discount_Rate0", "10");
                    UiRunner.Click(form, "Mnubtn_Mnyu");
                }
                else
                {
                    kept = Convert.ToDouble(Row(form, 0)["Unit_Price0"]);
                    keptPrice = Convert.ToDouble(Row(form, 0)["Price0"]);
                    Menu(form, "fileMenuItem2");
                    // Waits until the import has replaced the kept 1000; the file dialog and the
                    // password form opened meanwhile are answered by the second callback.
                    UiRunner.WhenReady(() => Convert.ToDouble(Row(form, 0)["Unit_Price0"]) != 1000, () =>
                    {
                        imported = Convert.ToDouble(Row(form, 0)["Unit_Price0"]);
                        importedRate = Convert.ToDouble(Row(form, 0)["Discount_Rate0"]);
                        importedPrice = Convert.ToDouble(Row(form, 0)["Price0"]);
                        unitLocked = grid.Columns["Unit_Price0"].ReadOnly;
                        rateLocked = grid.Columns["Discount_Rate0"].ReadOnly;
                        UiRunner.Click(form, "Mnubtn_Mnyu");
                    });
                }
            }, form =>
            {
                // The file dialog is matched by its type's name and given the zip's path; the
                // password form gets the password the zip was made with.
                if (form.GetType().Name == "DialogForm") UiRunner.Choose(form, zip);
                else if (form is InputPWD_Form)
                {
                    UiRunner.Field<TextBox>(form, "textBox1").Text = "s3cret";
                    UiRunner.Press(UiRunner.Field<Button>(form, "button1"));
                }
            });

            Assert.Equal(new[] { "OU-9", "HU-1" }, units);
            Assert.Equal(1000, kept);
            // 1000 less the 10 % discount, kept across the trip back to the menu.
            Assert.Equal(900, keptPrice);
            Assert.Equal(2000, imported);
            // The file's 35 % is above its limit of 2000 / 100 = 20 %: capped, and the price worked out again.
            Assert.Equal(20, importedRate);
            Assert.Equal(1600, importedPrice);
            // Item 1 (the unit price) is always locked after an import; item 2 as the file says.
            Assert.True(unitLocked);
            Assert.True(rateLocked);
        }
    }

    [Fact]
    public void UnitPrices_AWrongPasswordOrAnotherShapeOfFileChangesNothing()
    {
        using (ProgramFolder folder = new ProgramFolder())
        {
            // The first attempt is a well-formed file with the wrong password; the second has the
            // right password but an extra Readme.txt entry. Skip(1) turns the rest of each attempt
            // into extra entries.
            foreach (string[] attempt in new[] { new[] { "wrong" }, new[] { "s3cret", "Readme.txt" } })
            {
                string zip = PriceFile(folder.Path, "s3cret", 10, attempt.Skip(1).ToArray());
                // The -1 makes the assert fail if the reading callback never runs; 0 is the
                // untouched price of a new project.
                double price = -1;
                UiRunner ui = RunEstimation((form, visit) =>
                {
                    // The first visit only goes back, so OU-9 keeps its starting price.
                    if (visit == 1) { UiRunner.Click(form, "Mnubtn_Mnyu"); return; }
                    Menu(form, "fileMenuItem2");
                    // Waits until just one visible form is left before reading the price.
                    UiRunner.WhenReady(() => Application.OpenForms.Cast<Form>().Count(f => f.Visible) == 1, () =>
                    {
                        price = Convert.ToDouble(Row(form, 0)["Unit_Price0"]);
                        UiRunner.Click(form, "Mnubtn_Mnyu");
                    });
                }, form =>
                {
                    if (form.GetType().Name == "DialogForm") UiRunner.Choose(form, zip);
                    else if (form is InputPWD_Form)
                    {
                        UiRunner.Field<TextBox>(form, "textBox1").Text = attempt[0];
                        UiRunner.Press(UiRunner.Field<Button>(form, "button1"));
                    }
                });
                Assert.Equal(0, price);
                Assert.Contains("The price file could not be read.", ui.Messages);
            }
        }
    }

    [Fact]
    public void UnitPrices_TheBasicInformationsDiscountLimitCapsTheRates()
    {
        using (new ProgramFolder())
        {
            // The -1 values make the asserts fail if the wait never ends.
            double rate = -1, price = -1;
            RunEstimation((form, visit) =>
            {
                // Here the first visit does the work, and the second only goes back.
                if (visit == 2) { UiRunner.Click(form, "Mnubtn_Mnyu"); return; }
                DataGridView grid = UiRunner.Field<DataGridView>(form, "dataGridViewEx1");
                Edit(grid, 0, "Unit_Price0", "1000");
                Edit(grid, 0, "Discount_Rate0", "10");
                // Moving to the second row ends the edit of row 0 before Basic information opens.
                grid.CurrentCell = grid.Rows[1].Cells["Unit_Price0"];
                Menu(form, "SettingMenuItem3");
                // Waits for Basic information to close and for the rate to leave 10, which the new
                // 5 % limit brings about.
                UiRunner.WhenReady(() => Application.OpenForms.Cast<Form>().Count(f => f.Visible) == 1 && Convert.ToDouble(Row(form, 0)["Discount_Rate0"]) != 10, () =>
                {
                    rate = Convert.ToDouble(Row(form, 0)["Discount_Rate0"]);
                    price = Convert.ToDouble(Row(form, 0)["Price0"]);
                    UiRunner.Click(form, "Mnubtn_Mnyu");
                });
            }, form =>
            {
                if (!(form is Basic_Information_Form)) return;
                // nmTextBox2 is the discount limit, as the asserts show.
                UiRunner.Field<NmTextBox>(form, "nmTextBox2").Text = "5";
                UiRunner.Press(UiRunner.Field<Button>(form, "button1"));
            });
            // The limit of 5 % caps the 10 % given, and 1000 less 5 % is 950.
            Assert.Equal(5, rate);
            Assert.Equal(950, price);
        }
    }

    private static double[] Totals(Form estimate)
    {
        // Returns the price column of the totals grid's table in row order, which the asserts read
        // as subtotal, discount, net, tax and total; the cast needs the column to hold doubles.
        return ((DataTable)UiRunner.Field<DataGridView>(estimate, "dataGridViewEx2").DataSource).Rows.Cast<DataRow>().Select(r => (double)r["price"]).ToArray();
    }

    /// <summary>Prices OU-9 at 1000 less 10 % and HU-1 at 500, then hands the estimate screen to onEstimate (and a second visit of the unit-price screen to onPrices2).</summary>
    private static UiRunner RunEstimate(Action<Form> onEstimate, Action<Form> onOther, Action<Form> onPrices2 = null)
    {
        return RunEstimation((form, visit) =>
        {
            // On a second visit the unit-price screen goes to onPrices2 when one is given, and
            // otherwise straight back.
            if (visit == 2) { if (onPrices2 != null) onPrices2(form); else UiRunner.Click(form, "Mnubtn_Mnyu"); return; }
            DataGridView grid = UiRunner.Field<DataGridView>(form, "dataGridViewEx1");
            Edit(grid, 0, "Unit_Price0", "1000");
            Edit(grid, 0, "Discount_Rate0", "10");
            Edit(grid, 1, "Unit_Price0", "500");
            // Leaving row 1 for row 0 ends its edit before mnuBtnEx2 moves on to the estimate.
            grid.CurrentCell = grid.Rows[0].Cells["ModelCD"];
            UiRunner.Click(form, "mnuBtnEx2");
        }, form =>
        {
            if (form is Estm_Form) onEstimate(form);
            else onOther(form);
        });
    }

    [Fact]
    public void Estimate_TotalsFollowTheQuantities_AndTheQuotationIsExported()
    {
        using (ProgramFolder folder = new ProgramFolder())
        {
            double[] before = null, after = null;
            string[] shown = null;
            bool termsSet = false;
            string file = folder.File("quote.pdf");
            RunEstimate(estimate =>
            {
                DataGridView grid = UiRunner.Field<DataGridView>(estimate, "dataGridViewEx1");
                // Before any change: one of each.
                before = Totals(estimate);
                Edit(grid, 0, "Quantity", "2");
                // Moving to row 1 commits the quantity of 2 on row 0.
                grid.CurrentCell = grid.Rows[1].Cells["Quantity"];
                UiRunner.Field<NmTextBox>(estimate, "nmTextBox1").Text = "10";
                // Calc_Total is private; it is invoked by reflection so the totals read next
                // include the new quantity and the 10 % discount.
                typeof(Estm_Form).GetMethod("Calc_Total", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(estimate, null);
                after = Totals(estimate);
                shown = UiRunner.Field<DataGridView>(estimate, "dataGridViewEx2").Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["Item"].FormattedValue + " " + r.Cells["price"].FormattedValue).ToArray();
                Menu(estimate, "SettingMenuItem3");
                // Waits for Basic information to be filled and closed before button1 leads on to
                // the quotation preview.
                UiRunner.WhenReady(() => termsSet && Application.OpenForms.Cast<Form>().Count(f => f.Visible) == 1, () => UiRunner.Click(estimate, "button1"));
            }, form =>
            {
                if (form is Basic_Information_Form)
                {
                    UiRunner.Field<TextBox>(form, "textBox2").Text = "Three weeks";
                    UiRunner.Field<TextBox>(form, "textBox3").Text = "60 days net";
                    UiRunner.Field<TextBox>(form, "textBox4").Text = "31 January";
                    UiRunner.Field<RichTextBox>(form, "richTextBox1").Text = "Installed by us.";
                    UiRunner.Press(UiRunner.Field<Button>(form, "button1"));
                    termsSet = true;
                }
                else if (form is Quotation_Peview_Form)
                {
                    C1.Win.C1Preview.C1PrintPreviewControl preview = UiRunner.Field<C1.Win.C1Preview.C1PrintPreviewControl>(form, "c1PrintPreviewControl1");
                    // The PDF item is found by its tooltip; First throws if the file tool strip
                    // has no item with that text.
                    ToolStripItem pdf = preview.ToolBars.File.ToolStrip.Items.Cast<ToolStripItem>().First(i => i.ToolTipText == "PDF output");
                    UiRunner.WhenReady(() => true, () => pdf.PerformClick());
                    // Once the PDF is written, the preview closes, and the estimate form, reached
                    // through Estm_Base_Form._DispForm, goes back to the menu.
                    UiRunner.WhenReady(() => File.Exists(file), () =>
                    {
                        form.Close();
                        UiRunner.Click(Estm_Base_Form._DispForm, "Mnubtn_Mnyu");
                    });
                }
                else if (form.GetType().Name == "DialogForm") UiRunner.Choose(form, file);
            });

            // One of each at 900 and 500, no discount, no tax.
            Assert.Equal(new double[] { 1400, 0, 1400, 0, 1400 }, before);
            // Two at 900 and one at 500 = 2300, less 10 % = 2070.
            Assert.Equal(new double[] { 2300, 230, 2070, 0, 2070 }, after);
            Assert.Equal(new[] { "Subtotal 2300", "Discount 230", "Net 2070", "Tax 0", "Total 2070" }, shown);
            string text = File.ReadAllText(file);
            Assert.Contains("OU-9", text);
            // 1800 is OU-9's line: 2 at 900.
            Assert.Contains("1800", text);
            Assert.Contains("2070", text);
            // The header rows after New: the quotation's number; its terms and remarks as Basic information holds them.
            Assert.Contains("Q-0001", text);
            Assert.Contains("Installed by us.", text);
            // Its title and column headers; each term by its label.
            Assert.Contains("Quotation\n", text.Replace("\r", ""));
            Assert.Contains("Model\tItem\tCustomer code\tRemarks\tQuantity\tPrice", text);
            Assert.Contains("Payment\t60 days net", text);
            Assert.Contains("Delivery date\tThree weeks", text);
            Assert.Contains("Valid until\t31 January", text);
        }
    }

    [Fact]
    public void Estimate_TaxKindsAndRounding()
    {
        using (new ProgramFolder())
        {
            System.Collections.Generic.List<double[]> totals = new System.Collections.Generic.List<double[]>();
            // estimates counts visits of the estimate screen and basics counts visits of Basic
            // information; each count picks the step to take.
            int estimates = 0, basics = 0;
            // The -1 makes the assert fail if the second unit-price visit never comes.
            double cappedRate = -1;
            RunEstimate(estimate =>
            {
                // The second estimate visit comes after the unit-price screen has set tax added at
                // 10 %; it records totals[3] and goes back.
                if (++estimates == 2)
                {
                    totals.Add(Totals(estimate));
                    UiRunner.Click(estimate, "Mnubtn_Mnyu");
                    return;
                }
                Estm_Form form = (Estm_Form)estimate;
                System.Reflection.MethodInfo calc = typeof(Estm_Form).GetMethod("Calc_Total", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                UiRunner.Field<NmTextBox>(estimate, "nmTextBox1").Text = "10.25";
                // The basic settings are written straight into the form's data and worked out with
                // Calc_Total. By the asserts, Tax_Div 1 adds the tax, Rounding 0 rounds to the
                // nearest and Rounding 2 rounds up; 143.5 becomes 144 under both.
                foreach (object[] basic in new[] { new object[] { 1, 20.0, 0 }, new object[] { 0, 0.0, 2 } })
                {
                    form.g_dtRBasic_data["Tax_Div"] = basic[0];
                    form.g_dtRBasic_data["Tax_rate"] = basic[1];
                    form.g_dtRBasic_data["Rounding"] = basic[2];
                    calc.Invoke(form, null);
                    totals.Add(Totals(estimate));
                }
                // Tax included at 20 %, rounding down and a discount limit of 5 %, chosen in Basic information from the estimate screen.
                Menu(estimate, "SettingMenuItem3");
                // Waits for Basic information to close and for the discount to turn 148, which
                // needs both the 5 % limit and rounding down.
                UiRunner.WhenReady(() => Application.OpenForms.Cast<Form>().Count(f => f.Visible) == 1 && Totals(estimate)[1] == 148, () =>
                {
                    totals.Add(Totals(estimate));
                    UiRunner.Click(estimate, "mnuBtnEx1");
                });
            }, form =>
            {
                if (!(form is Basic_Information_Form)) return;
                // basics is raised here. The first visit, from the estimate, picks tax kind 2, 20
                // % and a 5 % limit. The second, from the unit-price screen, picks kind 1 at 10 %
                // and leaves the limit as it is. Both pick rounding 1.
                UiRunner.Field<ComboBox>(form, "combTax").SelectedValue = ++basics == 1 ? 2 : 1;
                UiRunner.Field<NmTextBox>(form, "nmTextBox1").Text = basics == 1 ? "20" : "10";
                UiRunner.Field<ComboBox>(form, "combRound").SelectedValue = 1;
                if (basics == 1) UiRunner.Field<NmTextBox>(form, "nmTextBox2").Text = "5";
                UiRunner.Press(UiRunner.Field<Button>(form, "button1"));
            }, prices =>
            {
                // Back on the unit-price screen: tax added at 10 % from here, then the estimate again.
                cappedRate = Convert.ToDouble(Row(prices, 0)["Discount_Rate0"]);
                Menu(prices, "SettingMenuItem3");
                // Waits for the second Basic information visit to close before mnuBtnEx2 opens the
                // estimate again.
                UiRunner.WhenReady(() => basics == 2 && Application.OpenForms.Cast<Form>().Count(f => f.Visible) == 1, () => UiRunner.Click(prices, "mnuBtnEx2"));
            });

            // 10.25 % of 1400 = 143.5, rounded to 144; tax added: 20 % of 1256 = 251.2 -> 251, total 1507.
            Assert.Equal(new double[] { 1400, 144, 1256, 251, 1507 }, totals[0]);
            // Rounding up of the 143.5 discount.
            Assert.Equal(144, totals[1][1]);
            // Basic information: the limit caps OU-9's 10 % to 5 % (950), in the estimate and on the unit-price screen;
            // 10.25 % of 950 + 500 rounded down is 148; tax contained: 1302 x 20 / 120 = 217, the total stays the net.
            Assert.Equal(new double[] { 1450, 148, 1302, 217, 1302 }, totals[2]);
            Assert.Equal(5, cappedRate);
            // Tax added at 10 % set from the unit-price screen reaches the estimate shown next (no discount): 1450 + 145.
            Assert.Equal(new double[] { 1450, 0, 1450, 145, 1595 }, totals[3]);
        }
    }
}
