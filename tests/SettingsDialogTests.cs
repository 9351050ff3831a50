/*
 * Tests the settings, part list and About dialogs by driving them as a user would and then
 * checking the stored settings and what reads them. Tests that use a dialog call Accept or the
 * fixture's ShowModal; these set controls only after the dialog is on screen, because ShowDialog
 * blocks the test thread. The cloud test runs a local HttpListener as the server and checks the
 * posted token and the company ID taken from its reply. The printing tests check the ZPL that
 * Print_Label_Layout builds from the saved values. Every test changes Settings.Default, and
 * Dispose puts back the keys snapshotted when the instance was created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using OTProgramTool.Properties;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// The Tools and Help dialogs: what is accepted there is what the settings hold and what the
    /// label layout and the cloud call use. Needs an X display (Xvfb, DISPLAY=:99).
    /// </summary>
    public class SettingsDialogTests : IClassFixture<MainWindowFixture>, IDisposable
    {
        readonly MainWindowFixture fixture;

        public SettingsDialogTests(MainWindowFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Every setting that some test here can change; Dispose restores only these keys.
        /// </summary>
        static readonly string[] Keys = { "enableCloud", "cloudAuthToken", "cloudCompanyID", "load_profile_order",
            "webApi", "cloudUrl", "enablePrint", "defaultPrinter", "label_width", "printer_left_offset", "print_copies",
            "print_fail_label", "print_profile", "print_output", "print_date", "print_min_dim_level", "print_hex_codes",
            "print_cct_minmax", "print_custom_text_enabled", "print_custom_label_text", "print_var1", "print_var2",
            "print_use_custom_zpl", "print_custom_zpl" };

        /// <summary>
        /// Runs in the constructor, and xUnit creates a new instance for each test, so this
        /// snapshot is taken before every test runs.
        /// </summary>
        readonly Dictionary<string, object> saved = Keys.ToDictionary(k => k, k => Settings.Default[k]);

        /// <summary>
        /// Writes each snapshotted value back and saves it, so one test's dialog input does not
        /// reach later tests or the user's stored settings.
        /// </summary>
        public void Dispose()
        {
            foreach (KeyValuePair<string, object> kv in saved)
                Settings.Default[kv.Key] = kv.Value;
            Settings.Default.Save();
        }

        /// <summary>
        /// Shows the form modally, sets its controls once it is up and clicks OK.
        /// </summary>
        static DialogResult Accept(Form form, Action<Func<string, Control>> edit)
        {
            // Single throws when no control or more than one control has the name, so a renamed or
            // duplicated control fails the test.
            Func<string, Control> find = name => form.Controls.Find(name, true).Single();
            Timer timer = new Timer { Interval = 100 };
            // The timer fires on the UI thread once ShowDialog's message loop is running. It stops
            // on the first tick so the edits and the OK click happen only once.
            timer.Tick += (s, e) => { timer.Stop(); edit(find); ((Button)find("btnOK")).PerformClick(); };
            timer.Start();
            DialogResult result = form.ShowDialog();
            timer.Dispose();
            return result;
        }

        [Theory]
        [InlineData("good-token", 42)]
        [InlineData("wrong-token", 0)]
        public async Task CloudSettings_AcceptedTokenIsCheckedAndSetsTheCompanyId(string token, int companyId)
        {
            // Binding to port 0 makes the OS pick a free port. The listener is stopped right away
            // so HttpListener can use that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (HttpListener cloud = new HttpListener())
            {
                cloud.Prefixes.Add("http://localhost:" + port + "/api/");
                cloud.Start();
                string posted = null;
                // Answers exactly one request. Only the body "auth_token=good-token" gets a 200
                // with company_id 42; any other body gets a 403 with plain text.
                Task serve = Task.Run(() =>
                {
                    HttpListenerContext c = cloud.GetContext();
                    posted = new StreamReader(c.Request.InputStream).ReadToEnd();
                    bool known = posted == "auth_token=good-token";
                    byte[] body = Encoding.UTF8.GetBytes(known ? "{\"company_id\":42}" : "unknown token");
                    c.Response.StatusCode = known ? 200 : 403;
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                });
                // The base URL has no "/api/", but the listener answers only paths under /api/.
                // The request therefore reaches it only if the dialog adds a path under /api/.
                Settings.Default.cloudUrl = "http://localhost:" + port;
                // Starting from 7 shows that the stored ID is replaced. With "wrong-token" it must
                // end up 0, not stay at 7.
                Settings.Default.cloudCompanyID = 7;

                using (FormDashboardSettings form = new FormDashboardSettings())
                {
                    Assert.Equal(DialogResult.OK, Accept(form, find =>
                    {
                        ((CheckBox)find("checkBoxEnableCloud")).Checked = true;
                        find("textBoxAuthToken").Text = token;
                        ((ComboBox)find("comboBoxLoadOrder")).SelectedIndex = 1;
                    }));
                    // get_cloud_status must be true only when a nonzero company ID came back, so
                    // true for 42 and false for 0.
                    Assert.Equal(companyId != 0, form.get_cloud_status());
                }
                // Waiting here ensures the one request has been served and posted is set before it
                // is checked.
                await serve;
                Assert.Equal("auth_token=" + token, posted);
            }
            // These asserts run after the dialog has closed, so they read what OK committed to
            // Settings.Default.
            Assert.True(Settings.Default.enableCloud);
            Assert.Equal(token, Settings.Default.cloudAuthToken);
            Assert.Equal(companyId, Settings.Default.cloudCompanyID);
            Assert.Equal(1, Settings.Default.load_profile_order);
        }

        [Fact]
        public void PrintSettings_AcceptedValuesShapeTheLabel()
        {
            using (Form_Printing form = new Form_Printing())
            {
                Assert.Equal(DialogResult.OK, Accept(form, find =>
                {
                    ((ComboBox)find("comboBoxLabelWidth")).SelectedItem = "600";
                    ((NumericUpDown)find("numericLeftOffset")).Value = 25;
                    ((CheckBox)find("checkBoxProfile")).Checked = true;
                    ((CheckBox)find("checkBoxUseCustomZpl")).Checked = false;
                    find("textBoxVar1").Text = "Batch A";
                    ((NumericUpDown)find("numericVar2")).Value = 3;
                }));
            }
            // The dialog stores the combo box's text "600" as the integer 600.
            Assert.Equal(600, Settings.Default.label_width);
            // The layout is built with no dialog open, so it can only read the saved settings. ^PW
            // sets the print width and ^LH sets the label home, so 600 and 25 come from the width
            // and the left offset chosen above.
            string label = new Print_Label_Layout().get_layout("Profile1", "700", "10");
            Assert.Contains("^PW600", label);
            Assert.Contains("^LH25,0", label);
            Assert.Contains("^FDProfile1^FS", label);
            Assert.Contains("^FDBatch A^FS", label);
            // numericVar2 = 3 is expected to show up as " of 3" in a field.
            Assert.Contains(" of 3^FS", label);
        }

        [Fact]
        public void PrintSettings_CustomZplFillsItsPlaceholders()
        {
            using (Form_Printing form = new Form_Printing())
            {
                // The result is not checked here. The test relies on the ZPL template being saved,
                // which the assert further down shows.
                Accept(form, find =>
                {
                    ((CheckBox)find("checkBoxUseCustomZpl")).Checked = true;
                    find("textBoxCustomZpl").Text = "^XA^FD{10} {11}mA {1} {4}^FS^XZ";
                });
            }
            Dictionary<string, string> options = new Dictionary<string, string>
            {
                { "Item No.", "I-1" }, { "Serial Number", "16262001230102" }, { "Device Name", "Dev" }
            };
            // Traced from the expected string: {10} becomes the profile name, {11} followed by
            // "mA" becomes the current "700", {1} becomes the "Item No." option "I-1", and {4}
            // becomes "00123", which is produced from the serial number.
            Assert.Equal("^XA^FDProfile1 700mA I-1 00123^FS^XZ",
                new Print_Label_Layout().get_layout("Profile1", "700", "10", "", "", options));
        }

        [Fact]
        public void PartList_TypedCurrentIsSavedAndListedAgain()
        {
            MainForm main = fixture.Form;
            OTCustomPartList parts = main.OTPartList;
            string partFile = main.OTCustomPartFileName;
            // Points the main form at an empty list and a unique temp file, so the user's part
            // list is neither read nor overwritten. The finally block restores both.
            main.OTPartList = new OTCustomPartList();
            main.OTCustomPartFileName = Path.Combine(Path.GetTempPath(), "otpt-parts-" + Guid.NewGuid().ToString("N") + ".otconfig");
            // FindIndex returns -1 if no model has this IDValue.
            int model = main.OTList.Items.FindIndex(m => m.IDValue == 4099);
            try
            {
                using (PartListEditorForm editor = new PartListEditorForm(main))
                {
                    Assert.True(MainWindowFixture.ShowModal(editor, () =>
                    {
                        ((ComboBox)editor.Controls.Find("cbboxOTModels", true).Single()).SelectedIndex = model;
                        // Under Mono an edited Current cell still holds the typed text when Save runs.
                        ((DataGridView)editor.Controls.Find("dataGridViewPartList", true).Single()).Rows.Add("PN-700A", "700");
                        // Set by hand because adding rows from code is not a user edit.
                        editor.PartListModified = true;
                        ((Button)editor.Controls.Find("btnSave", true).Single()).PerformClick();
                        editor.Close();
                    }));
                }
                OTCustomPartList saved = new OTCustomPartList();
                Assert.True(saved.LoadFromXMLFile(main.OTCustomPartFileName));
                // Reloads the file with a fresh list, so the check covers what was written to disk
                // and not the in-memory list.
                Assert.Equal(new List<int> { 700 }, saved.Items.Single(p => p.ID == 4099).Currents);
                using (PartListEditorForm editor = new PartListEditorForm(main))
                {
                    ((ComboBox)editor.Controls.Find("cbboxOTModels", true).Single()).SelectedIndex = model;
                    // This editor is never shown. Choosing the model alone is expected to fill the
                    // grid from the saved list.
                    DataGridViewRow row = ((DataGridView)editor.Controls.Find("dataGridViewPartList", true).Single()).Rows[0];
                    Assert.Equal("PN-700A", row.Cells[0].Value);
                    Assert.Equal(700, row.Cells[1].Value);
                }
            }
            finally
            {
                // Runs even when an assert fails, so the temp file is removed and the form gets
                // back its own list and file name.
                File.Delete(main.OTCustomPartFileName);
                main.OTCustomPartFileName = partFile;
                main.OTPartList = parts;
            }
        }

        [Fact]
        public void PartList_DeletingWholeRowsAsksFirst()
        {
            List<string> boxes = new List<string>();
            using (PartListEditorForm editor = new PartListEditorForm(fixture.Form))
            {
                DataGridView grid = (DataGridView)editor.Controls.Find("dataGridViewPartList", true).Single();
                Assert.True(MainWindowFixture.ShowModal(editor, () =>
                {
                    ((ComboBox)editor.Controls.Find("cbboxOTModels", true).Single()).SelectedIndex = fixture.Form.OTList.Items.FindIndex(m => m.IDValue == 4099);
                    grid.Rows.Add("PN-700A", "700");
                    grid.Rows.Add("PN-1050A", "1050");
                    grid.ClearSelection();
                    // A click on the row header selects the whole row.
                    grid.Rows[0].Selected = true;
                    // CloseBoxes records every message box it closes. Disposing it right after the
                    // click limits the count to the delete action.
                    Timer closer = MainWindowFixture.CloseBoxes(boxes);
                    ((ToolStripMenuItem)typeof(PartListEditorForm).GetField("deleteRowsToolStripMenuItem", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(editor)).PerformClick();
                    closer.Dispose();
                    editor.PartListModified = false;
                    editor.Close();
                }));
            }
            // Exactly one box means the delete asked once for the whole selected row.
            Assert.Single(boxes);
        }

        [Fact]
        public void About_ShowsTheProgramVersion()
        {
            // The label must contain the main assembly's version as Version.ToString() prints it.
            using (FormAbout form = new FormAbout(fixture.Form, null))
                Assert.Contains(typeof(MainForm).Assembly.GetName().Version.ToString(),
                    form.Controls.Find("labelVersion", true).Single().Text);
        }
    }
}
