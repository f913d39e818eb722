/*
 * Drives the language editor that the main menu opens. Four edits are typed into its grid; each is
 * committed by moving to another row and judged by the text in the status strip. The editor is
 * then closed with its save button, and the test reads back the English language file and the
 * caption of the menu's exit button.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClsSTC_GLB;
using TalnoNex;
using Xunit;

/// <summary>
/// 003_TalnoNex language editing (Modify_Language_Form) as the main menu opens it.
/// </summary>
public class LanguageEditTests
{
    /// <summary>Types a text into the grid's row of a message and leaves the cell; returns the status strip's text.</summary>
    private static string Edit(Form form, int msgNo, string text)
    {
        DataGridView grid = UiRunner.Field<DataGridView>(form, "dGViewEx");
        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Msg_No"].Value.ToString() == msgNo.ToString());
        grid.CurrentCell = row.Cells["Lng_Message"];
        grid.BeginEdit(true);
        grid.EditingControl.Text = text;
        // The edit is left by moving to row 0, or to row 1 when the edited row is itself row 0.
        int other = row.Index == 0 ? 1 : 0;
        grid.CurrentCell = grid.Rows[other].Cells["Lng_Message"];
        // The status is read straight after the move that validates this edit.
        string status = UiRunner.Field<StatusStrip>(form, "stsStrip").Items[0].Text;
        // An edit the grid refused can leave the cell in edit mode; cancelling it makes the next
        // call start from the stored text.
        if (grid.IsCurrentCellInEditMode) grid.CancelEdit();
        grid.CurrentCell = grid.Rows[other].Cells["Lng_Message"];
        return status;
    }

    [Fact]
    public void LanguageEdit_RewritesTheLanguageFileAndTheMenuShowsTheNewText()
    {
        using (ProgramFolder folder = new ProgramFolder())
        {
            string empty = null, placeholder = null, tooLong = null, accepted = null, exitCaption = null;
            int menuShown = 0;
            LocationTests.RunMenu(form =>
            {
                if (form is LORVEVEX_Menu_Form && menuShown++ == 0)
                {
                    UiRunner.Click(form, "btn_Language");
                    // Exit is pressed only after the editor has closed and the last edit has been
                    // made, so the caption is read from the menu as it returns.
                    UiRunner.WhenReady(() => !Application.OpenForms.OfType<Modify_Language_Form>().Any() && menuShown > 0 && accepted != null, () =>
                    {
                        exitCaption = UiRunner.Field<Button>(form, "btn_Exit").Text;
                        UiRunner.Press(UiRunner.Field<Button>(form, "btn_Exit"));
                    });
                }
                else if (form is Modify_Language_Form)
                {
                    empty = Edit(form, 1308, "");
                    placeholder = Edit(form, 1205, "Enter a value from {0}.");
                    // 126 characters are fewer than 250, yet they are expected to break the
                    // 250-byte limit, so the limit counts encoded bytes rather than characters.
                    tooLong = Edit(form, 1308, new string('é', 126));
                    accepted = Edit(form, 1308, "Quit");
                    UiRunner.Press(UiRunner.Field<Button>(form, "btn_Pref2"));
                }
            });

            Assert.Equal("The text must not be empty.", empty);
            Assert.Equal("The text must keep the {n} places of the standard text.", placeholder);
            Assert.Equal("The text is longer than 250 bytes.", tooLong);
            Assert.Equal("", accepted);
            DataSet file = new DataSet();
            file.ReadXml(folder.File("Language", "English.XML"));
            Func<int, string> message = no => file.Tables[0].Rows.Cast<DataRow>().Single(r => r["Msg_No"].ToString() == no.ToString())["Message"].ToString();
            Assert.Equal("Quit", message(1308));
            Assert.Equal("Enter a value from {0} to {1}.", message(1205));
            Assert.Equal("Quit", exitCaption);
        }
    }
}
