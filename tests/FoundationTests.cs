/*
 * Exercises the classes the main window builds on without opening it. These are profile files and
 * their barcode image, the catalogue and its family filters, the custom part list and the board
 * and location lists. The CLE polynomial fit, number parsing, the constant lumen table and ZPL
 * label layouts are covered too. Each test gets its own temp folder, and Settings.Default is reset
 * both before and after. The assembly attribute turns off parallel test runs across the whole
 * assembly, because these tests and the window tests change process-wide state such as
 * Settings.Default, the current culture and the working directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Threading;
using OTProgramTool;
using OTProgramTool.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OTProgramTool.Tests
{
    /// <summary>
    /// The classes the main window builds on: profile files, the catalogue, the custom part
    /// list, the CLE curve fit, the constant lumen table and the label layout.
    /// </summary>
    public class FoundationTests : IDisposable
    {
        /// <summary>
        /// Build output folder, where the catalogue, board and location files are read from.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        readonly string tmp = Path.Combine(Path.GetTempPath(), "otpt-" + Guid.NewGuid().ToString("N"));

        public FoundationTests()
        {
            Directory.CreateDirectory(tmp);
            Settings.Default.Reset();
        }

        public void Dispose()
        {
            Settings.Default.Reset();
            Directory.Delete(tmp, true);
        }

        internal static OTModelList LoadCatalogue(bool outdoor = true)
        {
            // All four family filters are on, except that the third follows outdoor. The catalogue
            // test shows that turning it off drops the models of an Outdoor family.
            ProgramSettings settings = new ProgramSettings { dr_filter1 = true, dr_filter2 = true, dr_filter3 = outdoor, dr_filter4 = true };
            OTModelList list = new OTModelList(settings);
            Assert.True(list.LoadFromXMLFile(Path.Combine(Bin, MainForm.Str_OTConfigFileName)));
            return list;
        }

        [Fact]
        public void ProfileSavedEncodedAndOpenedAgainWithBarcode()
        {
            OTModel model = LoadCatalogue().Items.First(m => m.IDValue == 4099);
            OTConfigProfile profile = new OTConfigProfile();
            profile.InitProfile(model);
            profile.SetCurrent = 1050;
            profile.DimmingMinLevel = 10.5;
            profile.UseDEXAL = true;
            profile.PrintCustomField = "Line 3";
            // With save_barcode on, SaveToXMLFile also writes a PNG barcode named after the
            // profile file.
            Settings.Default.save_barcode = true;
            string file = Path.Combine(tmp, "Shop A.otprofile");
            // Saved where the decimal separator is a comma.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes 10.5 as "10,5" by default, so this shows whether the saved number
            // depends on the culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try { Assert.True(profile.SaveToXMLFile(file)); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
            // The saved text does not begin with "<", so the profile is not stored as plain XML.
            Assert.False(File.ReadAllText(file).StartsWith("<"));
            // The barcode lands beside the profile, not in the working folder, and holds its name.
            Assert.False(File.Exists(Path.Combine(Environment.CurrentDirectory, "Shop A.png")));
            using (System.Drawing.Bitmap png = new System.Drawing.Bitmap(Path.Combine(tmp, "Shop A.png")))
            {
                // The barcode decodes to the profile's file name without its extension.
                Assert.Equal("Shop A", new ZXing.BarcodeReader().Decode(png).Text);
            }

            OTConfigProfile opened = new OTConfigProfile();
            Assert.True(opened.LoadFromXMLFile(file));
            Assert.Equal(4099, opened.OT_ID);
            Assert.Equal(1050, opened.SetCurrent);
            // 10.5 reads back after a save under a comma-decimal culture.
            Assert.Equal(10.5, opened.DimmingMinLevel);
            // The main window works on a copy of the profile it opened.
            OTConfigProfile copy = new OTConfigProfile();
            // InitProfile from a profile copies it; the copy must keep DEXAL and still validate
            // against the model.
            copy.InitProfile(opened);
            Assert.True(copy.UseDEXAL);
            Assert.True(copy.ValidateProfile(model));
            // The profile's custom print field ends up in the print_custom_label_text setting.
            Assert.Equal("Line 3", Settings.Default.print_custom_label_text);
        }

        [Fact]
        public void CopiedSensorDimProfileKeepsItsSensorSettings()
        {
            // A model with SensorDIM but without 0-10V, AstroDIM or DALI, so sensor dimming is its
            // only dimming input.
            OTModel model = LoadCatalogue().Items.First(m => m.HasSensorDIM && !m.Has0_10VDimming && !m.HasAstroDIM && !m.HasDALI);
            OTConfigProfile profile = new OTConfigProfile();
            profile.InitProfile(model);
            profile.SensorOnDimLevel = 80;
            OTConfigProfile copy = new OTConfigProfile();
            // The copy, not the original, is saved, so the test covers InitProfile keeping the
            // sensor settings and the DimmingEnabled and UseSensorDIM flags.
            copy.InitProfile(profile);
            string file = Path.Combine(tmp, "sensor.otprofile");
            Assert.True(copy.SaveToXMLFile(file));

            OTConfigProfile opened = new OTConfigProfile();
            Assert.True(opened.LoadFromXMLFile(file));
            Assert.True(opened.DimmingEnabled);
            Assert.True(opened.UseSensorDIM);
            Assert.Equal(80, opened.SensorOnDimLevel);
        }

        [Fact]
        public void BoardAndLocationListsReadDotDecimalsUnderCommaLocale()
        {
            string folder = Environment.CurrentDirectory;
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Both lists load without a path, from the working folder, so it is pointed at Bin;
            // culture and folder are restored in finally.
            Environment.CurrentDirectory = Bin;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                LEDboardList boards = new LEDboardList();
                Assert.True(boards.LoadFromXMLFile());
                // Values from the files are read with a dot decimal point even though the culture
                // uses commas.
                Assert.Equal(0.4578, boards.boards_dict["93110"].x_ww);
                Assert.Equal(58.0, boards.boards_dict["93110"].Y_ww);

                LocationList locations = new LocationList();
                Assert.True(locations.LoadFromXMLFile());
                Assert.Equal(0.677, locations.location_details["Boston, MA"].get_power_on_min());
                Assert.Equal(1.299, locations.location_details["Boston, MA"].get_power_off_max());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Environment.CurrentDirectory = folder;
            }
        }

        [Fact]
        public void CatalogueFiltersFamiliesAndMapsHiddenModelToItsReplacement()
        {
            OTModelList all = LoadCatalogue();
            // The last catalogue entry is hidden, and UpgradeDict maps hidden model 4353 to its
            // replacement 4354.
            Assert.False(all.Items.Last().Visible);
            Assert.Equal(4354, all.UpgradeDict[4353]);
            Assert.Contains(all.Items, m => m.Families.Contains("Outdoor"));

            OTModelList filtered = LoadCatalogue(outdoor: false);
            Assert.DoesNotContain(filtered.Items, m => m.Families.Any(f => f.Contains("Outdoor")));
            // Turning the outdoor filter off drops exactly one model.
            Assert.Equal(all.Items.Count - 1, filtered.Items.Count);
        }

        [Fact]
        public void CustomPartListDropsUnknownModelsAndCurrentsOutOfRange()
        {
            string file = Path.Combine(tmp, "parts.otconfig");
            // Model 4099 gets one current in range (700) and one out of it (9000), plus model 77,
            // which the catalogue lacks.
            File.WriteAllText(file, "<OTMODELS><OTMODEL ID=\"4099\"><Part Name=\"P-700\" Current=\"700\" /><Part Name=\"P-9000\" Current=\"9000\" /></OTMODEL>"
                + "<OTMODEL ID=\"77\"><Part Name=\"X\" Current=\"500\" /></OTMODEL></OTMODELS>");
            OTCustomPartList parts = new OTCustomPartList();
            Assert.True(parts.LoadFromXMLFile(file));
            // Loading keeps both models; only ValidatePartList removes the unknown one and the
            // 9000 mA part.
            Assert.Equal(2, parts.Items.Count);

            parts.ValidatePartList(LoadCatalogue());
            OTCustomPart part = Assert.Single(parts.Items);
            Assert.Equal(4099, part.ID);
            Assert.Equal(new List<string> { "P-700" }, part.PartNumbers);
            Assert.Equal(new List<int> { 700 }, part.Currents);
        }

        [Fact]
        public void CleFitFollowsTheCurrentTable()
        {
            int[] cct = { 2700, 3000, 3500, 4000, 5000, 6500 };
            int[] current = { 700, 640, 560, 500, 420, 350 };
            CLE table = new CLE(cct, current, 2);
            // x and y are the table's own transforms of the CCTs and currents, and the fit works
            // on them.
            double[] x = table.scale(CLE.K2M(cct));
            double[] y = table.mil2Amp(current);
            // With degree 2 the fit returns 3 coefficients, lowest order first, as the check p0 +
            // p1·x + p2·x² below shows.
            double[] p = table.poliFit(x, y);
            Assert.Equal(3, p.Length);
            // Each point lies within ±0.02 of the fitted curve.
            for (int i = 0; i < x.Length; i++)
                Assert.InRange(p[0] + p[1] * x[i] + p[2] * x[i] * x[i] - y[i], -0.02, 0.02);
            // sd2q14 on the whole array gives the same values as applying it to each coefficient.
            Assert.Equal(p.Select(CLE.sd2q14), CLE.sd2q14(p));
        }

        [Fact]
        public void NumberTextReadsIntoULongOverTheIntRange()
        {
            ulong number = 0;
            // Hex and decimal text beyond int's range both parse into ulong; a negative number is
            // refused.
            Assert.True(Utility.StringToULong("0xFFFFFFFF", ref number));
            Assert.Equal(4294967295UL, number);
            Assert.True(Utility.StringToULong("5000000000", ref number));
            Assert.Equal(5000000000UL, number);
            Assert.False(Utility.StringToULong("-1", ref number));
        }

        [Fact]
        public void ConstantLumenTableKeepsOrderAndEndMarker()
        {
            OTModel model = LoadCatalogue().Items.First(m => m.HasConstLumen);
            OTConfigProfile profile = new OTConfigProfile();
            profile.InitProfile(model);
            profile.SetCurrent = 700;
            profile.ConstLumenEnabled = true;

            ConstLumenList list = new ConstLumenList();
            // The 0 kHours start entry is added directly. Add(40) then Add(20) still end up in the
            // order 0, 20, 40.
            list.Items.Add(new ConstLumen(0, 100));
            list.Add(40);
            list.Add(20);
            Assert.Equal(new[] { 0, 20, 40 }, list.Items.Select(i => i.kHours));
            Assert.True(list.kHoursExist(20));
            // Raises the percent of the 40 kHours entry to 120.
            list.Items[2].Percent = 120;
            list.UpdateToProfile(profile);
            // The profile's table has 8 slots; those after the three entries hold 255.
            Assert.Equal(new[] { 0, 20, 40, 255, 255, 255, 255, 255 }, profile.ConstLumenkHours);
            Assert.True(profile.ValidateProfile(model));

            ConstLumenList back = new ConstLumenList();
            back.UpdateFromProfile(profile);
            // Entries made with Add read back as 100 %.
            Assert.Equal(new[] { 100, 100, 120 }, back.Items.Select(i => i.Percent));

            // Above CurrentMax at this set current, and a table not starting at 0 kHours.
            profile.ConstLumenPercent[2] = 150;
            // 150 % at 1400 mA fails validation.
            profile.SetCurrent = 1400;
            Assert.False(profile.ValidateProfile(model));
            profile.SetCurrent = 700;
            // A table whose first entry is not 0 kHours also fails validation.
            profile.ConstLumenkHours[0] = 5;
            Assert.False(profile.ValidateProfile(model));
        }

        [Fact]
        public void LabelLayoutFillsCustomTemplateAndEnabledFields()
        {
            Dictionary<string, string> options = new Dictionary<string, string>
            {
                { "Item No.", "93101" }, { "Serial Number", "16262001230102" }, { "Device Name", "LEDset 4000K GROW 100W 0-10V AstroDIM" }
            };
            Settings.Default.print_use_custom_zpl = true;
            // A custom template with numbered slots. The expected result shows how they are
            // filled: {1} is the item number and {2}-{6} the serial split 2-3-5-2-2
            // ("16-262-00123-01-02"). {7} is the device name shortened with "...", {10} the
            // profile name and {11} the current.
            Settings.Default.print_custom_zpl = "^XA{1}|{2}-{3}-{4}-{5}-{6}|{7}|{10}|{11}^XZ";
            string custom = new Print_Label_Layout().get_layout("Shop A", "700", "10", "", "", options);
            Assert.Equal("^XA93101|16-262-00123-01-02|LEDset 4000K GROW 100W 0-10V...|Shop A|700^XZ", custom);

            Settings.Default.print_use_custom_zpl = false;
            Settings.Default.print_date = false;
            Settings.Default.print_min_dim_level = true;
            // The fixed layout, with no current given, i.e. "N/A", and a minimum dim level of 10.
            string fixedLayout = new Print_Label_Layout().get_layout("empty", "N/A", "10");
            Assert.Contains("^FO0,20^FDN/A^FS", fixedLayout);
            Assert.Contains("Output Current: N/A^FS", fixedLayout);
            Assert.Contains("^FO0,60^FDMin Dim Level: 10 %^FS", fixedLayout);
            // ^PW is ZPL's print width, here 300 dots.
            Assert.Contains("^PW300", fixedLayout);
        }
    }
}
