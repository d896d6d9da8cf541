/*
 * Tests the main window end to end: each test opens a Form1, finds controls by name, sets grid
 * cells or clicks buttons, then checks both the cells and the form's set_data fields. Mode index m
 * of the combo box shows slots 8m to 8m+7, so grid row r addresses slot 8m+r. Grid columns follow
 * the designer order: INDEX, SET_TYPE, MOUSE, KEYBOARD, JOYPAD, MULTIMEDIA, SENSITIVITY, SETTING.
 * Each test builds its own form inside a using block, and the assembly attribute below makes xUnit
 * run the tests one at a time.
 */
using System.Windows.Forms;
using PowerMate;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PowerMate.Tests
{
    /// <summary>
    /// Drives the main window as a user does: through its mode selector, table cells and buttons.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Searches the whole control tree, nested containers included, and takes the first control
        /// with that name; an unknown name throws, because the result array is then empty.
        /// </summary>
        private static T find<T>(Form1 p_form, string p_name) where T : Control
        {
            return (T)p_form.Controls.Find(p_name, true)[0];
        }

        /// <summary>
        /// Column numbers follow the designer's column order, so 1 is SET_TYPE, 6 is SENSITIVITY
        /// and 7 is SETTING_DATA; row numbers count within the eight slots of the mode now shown.
        /// </summary>
        private static DataGridViewCell cell(Form1 p_form, int p_row, int p_col)
        {
            return find<DataGridView>(p_form, "slot_grid_view").Rows[p_row].Cells[p_col];
        }

        /// <summary>
        /// Gives every field of slot p_idx a value other than its default.
        /// </summary>
        private static void fill(SetData p_data, int p_idx)
        {
            // All eight setting bytes become 0x11, shown in the grid as "11 11 11 11 11 11 11 11",
            // and each other field gets its own distinct value, so a test can tell which clear
            // reset which field.
            for (int data_num = 0; data_num < 8; data_num++)
            {
                p_data.setting_data[p_idx, data_num] = 0x11;
            }
            p_data.set_type[p_idx] = 2;
            p_data.mouse_data[p_idx, 0] = 3;
            p_data.keyboard_data[p_idx, 1] = 4;
            p_data.joypad_data[p_idx, 4] = 5;
            p_data.multimedia_data[p_idx, 1] = 6;
            p_data.sensitivity[p_idx] = 7;
        }

        [Fact]
        public void start_shows_mode_1_slots_0_to_7_with_defaults()
        {
            using (Form1 form = new Form1())
            {
                // Show raises the form's Load event before any control is read.
                form.Show();
                Assert.Equal("Mode 1", find<ComboBox>(form, "mode_combo_box").Text);
                Assert.Equal(8, find<DataGridView>(form, "slot_grid_view").Rows.Count);
                for (int row_num = 0; row_num < 8; row_num++)
                {
                    Assert.Equal(row_num.ToString(), cell(form, row_num, 0).Value);
                    // A fresh slot is expected to hold sensitivity 100 and eight zero setting
                    // bytes, written as spaced two-digit hex.
                    Assert.Equal("100", cell(form, row_num, 6).Value);
                    Assert.Equal("00 00 00 00 00 00 00 00", cell(form, row_num, 7).Value);
                }
                Assert.Equal("Same as the device", find<Label>(form, "change_label").Text);
            }
        }

        [Fact]
        public void edit_lands_in_its_slot_and_marks_only_its_mode_changed()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                // Mode index 1 shows slots 8 to 15, so row 0 carries INDEX 8 and row 2, edited
                // below, is slot 10.
                find<ComboBox>(form, "mode_combo_box").SelectedIndex = 1;
                Assert.Equal("8", cell(form, 0, 0).Value);

                // Lower-case hex is accepted and stored as bytes 1, 10, 255, 0; the cell is then
                // rewritten in upper case.
                cell(form, 2, 3).Value = "01 0a ff 00";
                cell(form, 2, 6).Value = "42";

                Assert.Equal(new byte[] { 1, 10, 255, 0 }, new byte[] { form.set_data.keyboard_data[10, 0],
                    form.set_data.keyboard_data[10, 1], form.set_data.keyboard_data[10, 2], form.set_data.keyboard_data[10, 3] });
                Assert.Equal(42, form.set_data.sensitivity[10]);
                Assert.Equal("01 0A FF 00", cell(form, 2, 3).Value);
                Assert.Equal("Changed from the device", find<Label>(form, "change_label").Text);

                // Only the mode now shown is compared with the device: slot 10 lies in mode index
                // 1, so mode index 0 reads as unchanged.
                find<ComboBox>(form, "mode_combo_box").SelectedIndex = 0;
                Assert.Equal("Same as the device", find<Label>(form, "change_label").Text);
            }
        }

        [Fact]
        public void bad_entry_changes_nothing_and_shows_the_stored_value()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                // Each entry is wrong in its own way: a type that is not a number, a sensitivity
                // of 300, three bytes where MOUSE_DATA holds four, and a non-hex digit in the
                // two-byte MULTIMEDIA_DATA.
                cell(form, 3, 1).Value = "zz";
                cell(form, 3, 6).Value = "300";
                cell(form, 3, 2).Value = "01 02 03";
                cell(form, 3, 5).Value = "01 0g";

                for (byte mode_no = 0; mode_no < 3; mode_no++)
                {
                    // Comparing with a fresh SetData in every mode shows that no refused entry
                    // reached the data.
                    Assert.False(form.set_data.DataChangeCheck(new SetData(), mode_no));
                }
                Assert.Equal("0", cell(form, 3, 1).Value);
                Assert.Equal("100", cell(form, 3, 6).Value);
                Assert.Equal("00 00 00 00", cell(form, 3, 2).Value);
                Assert.Equal("00 00", cell(form, 3, 5).Value);
            }
        }

        [Fact]
        public void one_slot_clears_reset_their_own_fields_of_the_current_slot()
        {
            // Each button gets a new form, so the slots filled for it have not already been
            // cleared by an earlier button.
            foreach (string button_name in new string[] { "clear_button", "device_data_clear_button", "disp_data_clear_button" })
            {
                using (Form1 form = new Form1())
                {
                    form.Show();
                    // Slots 10 and 11 are rows 2 and 3 of mode index 1; slot 11 checks that a
                    // clear stays within one slot.
                    fill(form.set_data, 10);
                    fill(form.set_data, 11);
                    find<ComboBox>(form, "mode_combo_box").SelectedIndex = 1;
                    DataGridView grid = find<DataGridView>(form, "slot_grid_view");
                    // With no current cell, the click is expected to change nothing, as the next
                    // two asserts check.
                    grid.CurrentCell = null;
                    find<Button>(form, button_name).PerformClick();
                    Assert.Equal(0x11, form.set_data.setting_data[10, 0]);
                    Assert.Equal(2, form.set_data.set_type[10]);

                    grid.CurrentCell = grid.Rows[2].Cells[1];
                    find<Button>(form, button_name).PerformClick();

                    // clear_button resets both groups; device_data_clear_button resets only the
                    // eight setting bytes; disp_data_clear_button resets only type, input data and
                    // sensitivity, which returns to 100 rather than 0.
                    bool device_cleared = (button_name != "disp_data_clear_button");
                    bool settings_cleared = (button_name != "device_data_clear_button");
                    Assert.Equal(device_cleared ? 0 : 0x11, form.set_data.setting_data[10, 7]);
                    Assert.Equal(settings_cleared ? 0 : 2, form.set_data.set_type[10]);
                    Assert.Equal(settings_cleared ? 0 : 3, form.set_data.mouse_data[10, 0]);
                    Assert.Equal(settings_cleared ? 0 : 4, form.set_data.keyboard_data[10, 1]);
                    Assert.Equal(settings_cleared ? 0 : 5, form.set_data.joypad_data[10, 4]);
                    Assert.Equal(settings_cleared ? 0 : 6, form.set_data.multimedia_data[10, 1]);
                    Assert.Equal(settings_cleared ? 100 : 7, form.set_data.sensitivity[10]);
                    Assert.Equal(form.set_data.set_type[10].ToString(), cell(form, 2, 1).Value);
                    Assert.Equal(device_cleared ? "00 00 00 00 00 00 00 00" : "11 11 11 11 11 11 11 11", cell(form, 2, 7).Value);
                    Assert.Equal(2, form.set_data.set_type[11]);
                    Assert.Equal(0x11, form.set_data.setting_data[11, 0]);
                }
            }
        }

        [Fact]
        public void clear_all_resets_slots_of_every_mode()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                // Slot 3 lies in mode index 0 and slot 20 in mode index 2, so the clear must also
                // reach a mode that is not shown.
                fill(form.set_data, 3);
                fill(form.set_data, 20);
                find<Button>(form, "all_clear_button").PerformClick();

                for (byte mode_no = 0; mode_no < 3; mode_no++)
                {
                    Assert.False(form.set_data.DataChangeCheck(new SetData(), mode_no));
                }
                Assert.Equal("100", cell(form, 3, 6).Value);
            }
        }

        [Fact]
        public void read_brings_back_the_device_bytes_written()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                ComboBox mode_combo_box = find<ComboBox>(form, "mode_combo_box");
                // Row 2 of mode index 0 is slot 2; row 5 of mode index 2, set below, is slot 21 =
                // 16 + 5.
                cell(form, 2, 7).Value = "01 02 03 04 05 06 07 08";
                cell(form, 2, 6).Value = "50";
                mode_combo_box.SelectedIndex = 2;
                cell(form, 5, 7).Value = "A0 A1 A2 A3 A4 A5 A6 A7";
                find<Button>(form, "write_button").PerformClick();
                Assert.Equal("Same as the device", find<Label>(form, "change_label").Text);

                // These edits, made after the write in two modes, make the data differ from what
                // was written.
                cell(form, 5, 7).Value = "FF FF FF FF FF FF FF FF";
                mode_combo_box.SelectedIndex = 0;
                cell(form, 2, 7).Value = "FF FF FF FF FF FF FF FF";
                cell(form, 2, 1).Value = "9";
                Assert.Equal("Changed from the device", find<Label>(form, "change_label").Text);
                // Read is expected to restore only the setting bytes: slots 2 and 21 get back
                // their written values, set type 9 and sensitivity 50 stay as edited, and the
                // label again reports no difference.
                find<Button>(form, "read_button").PerformClick();

                Assert.Equal("01 02 03 04 05 06 07 08", cell(form, 2, 7).Value);
                Assert.Equal(0xA7, form.set_data.setting_data[21, 7]);
                Assert.Equal(9, form.set_data.set_type[2]);
                Assert.Equal(50, form.set_data.sensitivity[2]);
                Assert.Equal("Same as the device", find<Label>(form, "change_label").Text);
            }
        }
    }
}
