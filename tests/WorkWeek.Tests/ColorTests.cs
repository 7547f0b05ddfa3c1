/*
 * Checks the colour dialog that the options button opens: changing a colour, saving it as a named
 * scheme, switching schemes, and whether OK or Cancel reaches the main window and the next start.
 * ChangeColor selects an entry by name, sets up a handler for the common colour picker, and
 * double-clicks the entry so the picker opens and is answered.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WorkWeek.Tests
{
    public class ColorTests : UiTest
    {
        static ListBox List(Form f) { return (ListBox)f.Controls.Find("lst_colors", true).Single(); }

        static ComboBox Schemes(Form f) { return (ComboBox)f.Controls.Find("cmb_schemes", true).Single(); }

        /// <summary>Double-clicks a colour of the dialog's list and picks the given colour in the colour dialog.</summary>
        static void ChangeColor(Form f, string name, Color to)
        {
            ListBox list = List(f);
            list.SelectedItem = list.Items.Cast<wwcolor>().Single(c => c.name == name);
            // The picker window is matched by a type declared inside CommonDialog; its private
            // owner field gives the ColorDialog, whose Color is set before OK.
            OnForm(x => x.GetType().DeclaringType == typeof(CommonDialog), picker =>
            {
                ColorDialog cd = (ColorDialog)picker.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(picker);
                cd.Color = to;
                picker.DialogResult = DialogResult.OK;
            });
            // OnDoubleClick is protected, so Call invokes it by name.
            Call(list, "OnDoubleClick", EventArgs.Empty);
        }

        [Fact]
        public void ChangedColourIsSavedAsASchemeAndDrawnWithAfterOk()
        {
            Start();
            Answer<frm_colors>(DialogResult.OK, f =>
            {
                ChangeColor(f, "background", Color.Khaki);
                // The answer for the scheme-save dialog is set before the button that opens it is
                // clicked.
                Answer<frm_savesch>(DialogResult.OK, s => s.tb_schname.Text = "Sand");
                ((Button)f.Controls.Find("btn_savesch", true).Single()).PerformClick();
                // The default scheme shows background as white; switching back to Sand leaves
                // Khaki in place for OK.
                Schemes(f).SelectedItem = colors.defscheme;
                Assert.Equal(Color.White.ToArgb(), List(f).Items.Cast<wwcolor>().Single(c => c.name == "background").argb);
                Schemes(f).SelectedItem = "Sand";
            });
            Get<Button>("btn_options").PerformClick();
            Assert.Equal(Color.Khaki.ToArgb(), colors.Instance.GetCol("background").ToArgb());
            Assert.Equal(Color.Khaki.ToArgb(), Get<TODO_LISTBOX>("lst_todo").BackColor.ToArgb());

            // A new start draws with Khaki, so Sand was kept as the current scheme.
            Start();
            Assert.Equal(Color.Khaki.ToArgb(), Get<TODO_LISTBOX>("lst_todo").BackColor.ToArgb());
            Answer<frm_colors>(DialogResult.Cancel, f => Assert.Contains("Sand", Schemes(f).Items.Cast<string>()));
            Get<Button>("btn_options").PerformClick();
        }

        [Fact]
        public void CancelKeepsTheColours()
        {
            Start();
            Answer<frm_colors>(DialogResult.Cancel, f => ChangeColor(f, "text", Color.Green));
            Get<Button>("btn_options").PerformClick();
            // After Cancel, both the text colour and the list's fore colour stay black.
            Assert.Equal(Color.Black.ToArgb(), colors.Instance.GetCol("text").ToArgb());
            Assert.Equal(Color.Black.ToArgb(), main.lst_calcat.ForeColor.ToArgb());
        }
    }
}
