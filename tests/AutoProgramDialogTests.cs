/*
 * Opens the auto-programming, temperature and PO dialogs the way MainForm does, drives their
 * buttons and fields, and checks label texts, dialog results and the values left in
 * Properties.Settings.Default. Every test shares the one MainForm held by MainWindowFixture, and
 * NewMainForm only swaps in a fresh OTModel. Anything else a test changes on that form or in the
 * settings carries into later tests, so each test sets the settings it later checks. ShowModal
 * runs an action while the dialog is up and then reports the dialog's DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// The dialogs MainForm opens for auto programming, each created as MainForm creates it.
    /// Needs an X display (Xvfb, DISPLAY=:99).
    /// </summary>
    public class AutoProgramDialogTests : IClassFixture<MainWindowFixture>
    {
        /// <summary>
        /// xUnit creates this once for the whole class and hands it to every test, so all tests act
        /// on the same MainForm.
        /// </summary>
        readonly MainWindowFixture fixture;

        public AutoProgramDialogTests(MainWindowFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Returns the same fixture form on every call, with only OTSelected reset to a new
        /// OTModel.
        /// </summary>
        MainForm NewMainForm()
        {
            fixture.Form.OTSelected = new OTModel();
            return fixture.Form;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            return MainWindowFixture.Find<T>(form, name);
        }

        /// <summary>
        /// Ignores what the fixture's ShowModal returns and gives back the result the dialog closed
        /// with, which the button tests compare.
        /// </summary>
        static DialogResult ShowModal(Form form, Action whileShown)
        {
            MainWindowFixture.ShowModal(form, whileShown);
            return form.DialogResult;
        }

        [Fact]
        public void AutoProgram_EachDisplayShowsItsOwnMessageAndTheCounters()
        {
            using (FormAutoProgram form = new FormAutoProgram(NewMainForm()))
            {
                Label message = Find<Label>(form, "labelMessage");
                HashSet<string> texts = new HashSet<string>();
                // Walks every AutoProgDisplay value. HashSet.Add returns false for a text already
                // seen, so two displays that share a message fail and name the second one.
                foreach (FormAutoProgram.AutoProgDisplay display in Enum.GetValues(typeof(FormAutoProgram.AutoProgDisplay)))
                {
                    form.UpdateDisplay(display);
                    Assert.True(texts.Add(message.Text), display + " repeats a message");
                }
                // OK and error must differ in the message's back colour, not only in its text.
                form.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramOK);
                var okColor = message.BackColor;
                form.UpdateDisplay(FormAutoProgram.AutoProgDisplay.ProgramError);
                Assert.NotEqual(okColor, message.BackColor);

                form.ShowCounters(true);
                form.SetCounterSuccess(3);
                form.SetCounterFailure(2);
                Assert.Equal("3", Find<Label>(form, "labelSuccessCount").Text);
                Assert.Equal("2", Find<Label>(form, "labelFailureCount").Text);
            }
        }

        [Fact]
        public void AutoProgram_ButtonClosesWithOkAfterErrorAndCancelWhileWaiting()
        {
            using (FormAutoProgram form = new FormAutoProgram(NewMainForm()))
            {
                Button button = Find<Button>(form, "btnCancel");

                // The same button closes with OK while it reads OK and with Cancel while it reads
                // Cancel, so its result follows ButtonText.
                form.ButtonText = StringRes.OK;
                Assert.Equal(DialogResult.OK, ShowModal(form, () => button.PerformClick()));

                form.ButtonText = StringRes.Cancel;
                Assert.Equal(DialogResult.Cancel, ShowModal(form, () => button.PerformClick()));

                // The web API's close_programming ends the run even after an error.
                form.ButtonText = StringRes.OK;
                Assert.Equal(DialogResult.Cancel, ShowModal(form, () => form.ClickCancel()));
            }
        }

        [Fact]
        public void AutoProgram_StartBarcodeBootOpensTheBarcodeWindowOnce()
        {
            MainForm main = NewMainForm();
            // Set before the form is built, and the final assertion expects it to be switched back
            // off after the run.
            Properties.Settings.Default.startBarcodeBoot = true;
            using (FormAutoProgram form = new FormAutoProgram(main))
            {
                bool barcodeOpened = false;
                // The barcode window is modal on top of the auto-programming window.
                Timer closer = new Timer { Interval = 100 };
                // On every 100 ms tick, an open barcode window is closed. On the first tick that
                // finds none, the timer stops and the auto-programming window is cancelled so
                // ShowDialog returns. If the barcode window never appears, the first tick cancels
                // at once and barcodeOpened stays false.
                closer.Tick += (s, e) =>
                {
                    Form barcode = Application.OpenForms.OfType<FormScanBarcode>().FirstOrDefault();
                    if (barcode != null)
                    {
                        barcodeOpened = true;
                        barcode.Close();
                    }
                    else
                    {
                        closer.Stop();
                        form.ClickCancel();
                    }
                };
                closer.Start();
                form.ShowDialog();
                closer.Dispose();

                Assert.True(barcodeOpened);
                // Expects MainForm's formScanBarcode field to be the window closed above and to be
                // disposed afterwards.
                Assert.True(main.formScanBarcode.IsDisposed);
                Assert.False(Properties.Settings.Default.startBarcodeBoot);
            }
        }

        [Fact]
        public void Temperature_ReopensAfterClosingAndShowsNoLogsWithoutDriver()
        {
            MainForm main = NewMainForm();
            main.OTSelected.TempAddressLog1 = 100;
            main.OTSelected.TempAddressLog2 = 101;
            main.OTSelected.TempAddressLog3 = 102;
            // Not wrapped in using, because the test must find it undisposed after two closes. It
            // is disposed by hand at the end.
            Form_Temperature form = new Form_Temperature(main);
            form.setConnected(false);
            Button close = Find<Button>(form, "btnClose");

            // Shown and closed twice, so the second ShowModal needs the form to survive the first
            // close.
            ShowModal(form, () => close.PerformClick());
            ShowModal(form, () => close.PerformClick());

            Assert.False(form.IsDisposed);
            // With setConnected(false), the status names a missing driver and the log value shows
            // a dash instead of a reading.
            Assert.Equal(StringRes.Status_DriverNotDetected, Find<Label>(form, "labelStatus").Text);
            Assert.Equal("-", Find<Label>(form, "labelLog1Value").Text);
            form.Dispose();
        }

        [Fact]
        public void PO_CancelClearsPOInfoSoTheRunIsCancelled()
        {
            // Preset so that the empty string afterwards proves Cancel cleared it.
            Properties.Settings.Default.POInfo = "PO-1";
            using (Form_PO form = new Form_PO())
            {
                ShowModal(form, () => Find<Button>(form, "btnCancel").PerformClick());
            }
            Assert.Equal("", Properties.Settings.Default.POInfo);
        }

        [Fact]
        public void PO_OkSavesPOAndFixture()
        {
            // Cleared first so the asserted values can only come from the dialog's OK.
            Properties.Settings.Default.POInfo = "";
            Properties.Settings.Default.FixtureInfo = "";
            using (Form_PO form = new Form_PO())
            {
                ShowModal(form, () =>
                {
                    Find<TextBox>(form, "tboxPO").Text = "PO-4711";
                    Find<TextBox>(form, "tboxFixture").Text = "Fixture 7";
                    Find<Button>(form, "btnOK").PerformClick();
                });
            }
            Assert.Equal("PO-4711", Properties.Settings.Default.POInfo);
            Assert.Equal("Fixture 7", Properties.Settings.Default.FixtureInfo);
        }
    }
}
