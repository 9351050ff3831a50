using System.Collections.Generic;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Rows of the constant lumen grid: row 0 holds the percent, row 1 the kHours.
    /// </summary>
    public enum CLMRows { Brightness = 0, Hours = 1 }

    /// <summary>
    /// Fixed columns of the constant lumen grid. Column 0 holds the 0 kHours entry that starts
    /// the table and cannot be removed.
    /// </summary>
    public enum CLMIndx { EOL = 0 }

    /// <summary>
    /// The constant lumen table being edited, kept sorted by kHours.
    /// </summary>
    public class ConstLumenList
    {
        public List<ConstLumen> Items = new List<ConstLumen>();
        /// <summary> Set while FillDataGrid writes the cells, so their validation is skipped.</summary>
        public bool FillingGrid = false;

        public bool kHoursExist(int kHours)
        {
            return Items.Exists(item => item.kHours == kHours);
        }

        /// <summary>
        /// Adds an entry at 100 % and keeps the list sorted by kHours.
        /// </summary>
        public void Add(int kHours)
        {
            Items.Add(new ConstLumen(kHours, 100));
            Items.Sort((a, b) => a.kHours.CompareTo(b.kHours));
        }

        /// <summary>
        /// Shows the entries in the 2 x 8 grid; the column after the last entry stays empty for a
        /// new one.
        /// </summary>
        public void FillDataGrid(DataGridView grid)
        {
            FillingGrid = true;
            for (int col = 0; col < grid.ColumnCount; col++)
            {
                bool used = col < Items.Count;
                grid.Rows[(int)CLMRows.Brightness].Cells[col].Value = used ? (object)Items[col].Percent : null;
                grid.Rows[(int)CLMRows.Hours].Cells[col].Value = used ? (object)Items[col].kHours : null;
                grid.Rows[(int)CLMRows.Brightness].Cells[col].ReadOnly = !used;
                grid.Rows[(int)CLMRows.Hours].Cells[col].ReadOnly = col > Items.Count || col == (int)CLMIndx.EOL;
            }
            FillingGrid = false;
        }

        /// <summary>
        /// Writes the entries into the profile's 8 slots; the slots after them hold the end of
        /// table marker with the last percent.
        /// </summary>
        public void UpdateToProfile(OTConfigProfile profile)
        {
            int lastPercent = Items.Count > 0 ? Items[Items.Count - 1].Percent : 100;
            for (int i = 0; i < OTConfigProfile.ConstLumenTableSize; i++)
            {
                profile.ConstLumenkHours[i] = i < Items.Count ? Items[i].kHours : OTConfigProfile.ConstLumenEndkHours;
                profile.ConstLumenPercent[i] = i < Items.Count ? Items[i].Percent : lastPercent;
            }
        }

        /// <summary>
        /// Takes the profile's entries up to the end of table marker.
        /// </summary>
        public void UpdateFromProfile(OTConfigProfile profile)
        {
            Items.Clear();
            for (int i = 0; i < OTConfigProfile.ConstLumenTableSize; i++)
            {
                if (profile.ConstLumenkHours[i] >= OTConfigProfile.ConstLumenEndkHours)
                    break;
                Items.Add(new ConstLumen(profile.ConstLumenkHours[i], profile.ConstLumenPercent[i]));
            }
        }
    }
}
