/*
 * Edits a device's settings, held as 24 slots with eight per mode, in a Windows Forms table. Form1
 * keeps two SetData objects: set_data takes every cell edit and clear, and device_copy_data is
 * made to match it after each read or write through Device. DataChangeCheck compares the two to
 * tell whether the shown mode has changed. Every change goes into set_data and then through
 * grid_disp, which redraws the table from it while disp_flag is set so its own cell writes aren't
 * taken as edits. Only the 8-byte setting_data of each slot goes to and from the device, and
 * SetData also flattens its 2D arrays for XmlSerializer.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace PowerMate
{
    /// <summary>
    /// The main window. It shows the 8 slots of the selected mode in a table, stores each edit in
    /// set_data, and tells whether that mode differs from device_copy_data, the settings as last
    /// read from or written to the device.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The working settings: every cell edit and clear button writes here, and writes to the
        /// device are taken from it.
        /// </summary>
        internal SetData set_data = new SetData();
        /// <summary>
        /// Changed only by Copy after a read or write; the table never edits it directly.
        /// </summary>
        internal SetData device_copy_data = new SetData();
        private Device device = new Device();
        /// <summary>
        /// True while grid_disp writes cells, so slot_grid_view_CellValueChanged ignores those
        /// writes instead of parsing them back and calling grid_disp again.
        /// </summary>
        private bool disp_flag = false;

        public Form1()
        {
            InitializeComponent();
            // One row per slot of a mode; row r of mode m shows slot m * 8 + r.
            this.slot_grid_view.Rows.Add(8);
            // Starts on the first mode, so slot numbers computed from SelectedIndex fall in 0 to 7
            // at first.
            this.mode_combo_box.SelectedIndex = 0;
        }


        /// <summary>
        /// The byte arrays of set_data in the order of the table's columns, null where a column
        /// holds a single number.
        /// </summary>
        private byte[][,] column_data()
        {
            // Positions must match the table. Columns 0, 1 and 6 hold index, type and sensitivity
            // and are null here, so grid_disp and the edit handler deal with them by column
            // number. Column 7 holds the 8 device bytes, and columns 2 to 5 are 4, 4, 5 and 2
            // bytes wide.
            return new byte[][,] { null, null, this.set_data.mouse_data, this.set_data.keyboard_data,
                this.set_data.joypad_data, this.set_data.multimedia_data, null, this.set_data.setting_data };
        }


        /// <summary>
        /// The slot of the table's current row in the selected mode, or -1 with no current row.
        /// </summary>
        private int current_idx()
        {
            // Stays -1 when no row is current; the SetData clear methods reject it and return 1,
            // so a clear button then changes nothing.
            int ret = -1;

            if (this.slot_grid_view.CurrentRow != null)
            {
                // Example: mode 1, row 3 gives slot 1 * 8 + 3 = 11.
                ret = this.mode_combo_box.SelectedIndex * 8 + this.slot_grid_view.CurrentRow.Index;
            }
            return ret;
        }


        /// <summary>
        /// Shows the selected mode's 8 slots, byte arrays as two-digit hex bytes, and whether the
        /// mode differs from the device copy. Returns 0.
        /// </summary>
        private int grid_disp()
        {
            int ret = 0;

            try
            {
                // Set before any cell write so the CellValueChanged events raised by this method
                // are ignored.
                this.disp_flag = true;
                byte[][,] data = this.column_data();
                for (int row_num = 0; row_num < 8; row_num++)
                {
                    // Slot shown in this row; for mode 2 the rows show slots 16 to 23.
                    int idx = this.mode_combo_box.SelectedIndex * 8 + row_num;
                    DataGridViewCellCollection cells = this.slot_grid_view.Rows[row_num].Cells;
                    for (int col_num = 0; col_num < data.Length; col_num++)
                    {
                        // Null columns hold a single number and are filled after this loop.
                        if (data[col_num] != null)
                        {
                            string[] texts = new string[data[col_num].GetLength(1)];
                            for (int data_num = 0; data_num < texts.Length; data_num++)
                            {
                                // Each byte becomes two uppercase hex digits, so a mouse slot
                                // holding 1, 42, 0, 0 shows as 01 2A 00 00.
                                texts[data_num] = data[col_num][idx, data_num].ToString("X2");
                            }
                            cells[col_num].Value = string.Join(" ", texts);
                        }
                    }
                    // Index, type and sensitivity are shown in decimal, matching the decimal parse
                    // the edit handler uses for null columns.
                    cells[0].Value = this.set_data.index[idx].ToString();
                    cells[1].Value = this.set_data.set_type[idx].ToString();
                    cells[6].Value = this.set_data.sensitivity[idx].ToString();
                }
                // Compares only the eight slots of the shown mode, so differences in other modes
                // don't show in this label.
                this.change_label.Text = this.set_data.DataChangeCheck(this.device_copy_data, (byte)this.mode_combo_box.SelectedIndex)
                    ? "Changed from the device" : "Same as the device";
            }
            catch
            {
            }
            // Cleared after the catch, so the flag is reset even when an exception cut the redraw
            // short; left true, it would make the edit handler ignore every later user edit.
            this.disp_flag = false;

            return ret;
        }


        private void mode_combo_box_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Redraws the table with the newly selected mode's slots.
            this.grid_disp();
        }


        /// <summary>
        /// Stores an edited cell in its slot of set_data: a decimal byte for the type and the
        /// sensitivity, hex bytes with spaces between for the rest. An entry that isn't a byte,
        /// or a byte list of the wrong length, changes nothing. The table then shows what is stored.
        /// </summary>
        private void slot_grid_view_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips cell writes made by grid_disp and the header row, whose index is -1.
            if ((this.disp_flag == false) && (0 <= e.RowIndex))
            {
                int idx = this.mode_combo_box.SelectedIndex * 8 + e.RowIndex;
                // Null for the index, type and sensitivity columns, which decides both the number
                // style and which branch below may store.
                byte[,] data = this.column_data()[e.ColumnIndex];
                // Convert.ToString turns an empty cell into an empty string, and splitting that
                // without empty entries gives no tokens. That matches no branch below, so an empty
                // cell is refilled from set_data.
                string[] texts = Convert.ToString(this.slot_grid_view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                    .Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                byte[] values = new byte[texts.Length];
                bool parse_ok = true;
                for (int data_num = 0; data_num < texts.Length; data_num++)
                {
                    // Null columns parse as plain decimal digits with no sign; byte columns parse
                    // as hex without a 0x prefix. A token that fails or exceeds 255 clears
                    // parse_ok, so one bad token rejects the whole entry. Example: 1 2a 3 4 in the
                    // keyboard column parses to 1, 42, 3, 4.
                    parse_ok &= byte.TryParse(texts[data_num], (data == null) ? NumberStyles.None : NumberStyles.AllowHexSpecifier,
                        CultureInfo.InvariantCulture, out values[data_num]);
                }
                // Byte columns need exactly their width in tokens; three tokens in the four-byte
                // mouse column store nothing.
                if ((parse_ok == true) && (data != null) && (values.Length == data.GetLength(1)))
                {
                    for (int data_num = 0; data_num < values.Length; data_num++)
                    {
                        // Writes straight into set_data's own array, since column_data returns its
                        // references.
                        data[idx, data_num] = values[data_num];
                    }
                }
                else if ((parse_ok == true) && (values.Length == 1) && (e.ColumnIndex == 1))
                {
                    this.set_data.set_type[idx] = values[0];
                }
                else if ((parse_ok == true) && (values.Length == 1) && (e.ColumnIndex == 6))
                {
                    // Sensitivity likewise takes a single decimal byte from 0 to 255.
                    this.set_data.sensitivity[idx] = values[0];
                }
                // Redraws from set_data, which replaces a rejected entry with the stored value and
                // shows an accepted one in the display form, such as 2a becoming 2A.
                this.grid_disp();
            }
        }


        private void clear_button_Click(object sender, EventArgs e)
        {
            // Clears every field of the current slot except its index, setting sensitivity back to
            // 100.
            this.set_data.data_clear(this.current_idx());
            this.grid_disp();
        }


        private void device_data_clear_button_Click(object sender, EventArgs e)
        {
            // Clears only the 8 device bytes of the current slot.
            this.set_data.device_data_clear(this.current_idx());
            this.grid_disp();
        }


        private void disp_data_clear_button_Click(object sender, EventArgs e)
        {
            // Clears the type, the four byte columns and sensitivity of the current slot, and
            // keeps its device bytes.
            this.set_data.disp_data_clear(this.current_idx());
            this.grid_disp();
        }


        private void all_clear_button_Click(object sender, EventArgs e)
        {
            // Resets all 24 slots, not only the shown mode, through SetData.Init.
            this.set_data.ir_data_all_clear();
            this.grid_disp();
        }


        /// <summary>
        /// Sends the device bytes of all 24 slots to the device, which then holds the settings.
        /// </summary>
        private void write_button_Click(object sender, EventArgs e)
        {
            // Sized 24 by 8 to match setting_data; device_data_get copies nothing when the sizes
            // differ.
            byte[,] device_data = new byte[24, 8];
            this.set_data.device_data_get(0, ref device_data);
            // Only the setting_data bytes are passed; type, the byte columns and sensitivity stay
            // in the program.
            this.device.data_write(device_data);
            // Copy takes every field, not just the bytes sent, so afterwards the shown mode reads
            // as the same as the device.
            this.device_copy_data.Copy(this.set_data);
            this.grid_disp();
        }


        /// <summary>
        /// Takes the device bytes of all 24 slots from the device, which then holds the settings.
        /// </summary>
        private void read_button_Click(object sender, EventArgs e)
        {
            byte[,] device_data = new byte[24, 8];
            this.device.data_read(device_data);
            // Replaces only setting_data; the other fields of set_data are kept as they were.
            this.set_data.device_data_set(0, device_data);
            // The baseline then matches set_data in every field, including those not read.
            this.device_copy_data.Copy(this.set_data);
            this.grid_disp();
        }
    }

    /// <summary>
    /// Holds 24 slots, eight per mode, as parallel arrays indexed by slot: the slot number, 8
    /// device bytes, a type byte, 4 mouse, 4 keyboard, 5 joypad and 2 multimedia bytes, and a
    /// sensitivity that starts at 100. Form1 reads and writes the arrays directly; the methods here
    /// reset, copy and compare them, and the properties at the end flatten the 2D arrays for
    /// XmlSerializer.
    /// </summary>
    [Serializable]
    public class SetData
    {
        /// <summary>
        /// Allocates every array at 24 slots. XmlSerializer calls this constructor to make the
        /// arrays that the _xml setters copy into, so these sizes fix how many bytes a stored file
        /// may load.
        /// </summary>
        public SetData()
        {
            try
            {
                this.index = new int[24];
                this.setting_data = new byte[24, 8];
                this.set_type = new byte[24];
                this.mouse_data = new byte[24, 4];
                this.keyboard_data = new byte[24, 4];
                this.joypad_data = new byte[24, 5];
                this.multimedia_data = new byte[24, 2];
                this.sensitivity = new byte[24];

                for (int index_num = 0; index_num < 24; index_num++)
                {
                    this.index[index_num] = index_num;
                    for (int data_num = 0; data_num < 8; data_num++)
                    {
                        this.setting_data[index_num, data_num] = 0;
                    }
                    this.set_type[index_num] = 0;
                    for (int m_data_num = 0; m_data_num < 4; m_data_num++)
                    {
                        this.mouse_data[index_num, m_data_num] = 0;
                    }
                    for (int k_data_num = 0; k_data_num < 4; k_data_num++)
                    {
                        this.keyboard_data[index_num, k_data_num] = 0;
                    }
                    for (int j_data_num = 0; j_data_num < 5; j_data_num++)
                    {
                        this.joypad_data[index_num, j_data_num] = 0;
                    }
                    for (int mm_data_num = 0; mm_data_num < 2; mm_data_num++)
                    {
                        this.multimedia_data[index_num, mm_data_num] = 0;
                    }
                    this.sensitivity[index_num] = 100;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets all 24 slots in place to the constructor's values without new arrays, so
        /// references to the arrays stay valid. Returns 0 in every case.
        /// </summary>
        public int Init()
        {
            int ret = 0;

            try
            {
                for (int index_num = 0; index_num < 24; index_num++)
                {
                    this.index[index_num] = index_num;
                    for (int data_num = 0; data_num < 8; data_num++)
                    {
                        this.setting_data[index_num, data_num] = 0;
                    }
                    this.set_type[index_num] = 0;
                    for (int m_data_num = 0; m_data_num < 4; m_data_num++)
                    {
                        this.mouse_data[index_num, m_data_num] = 0;
                    }
                    for (int k_data_num = 0; k_data_num < 4; k_data_num++)
                    {
                        this.keyboard_data[index_num, k_data_num] = 0;
                    }
                    for (int j_data_num = 0; j_data_num < 5; j_data_num++)
                    {
                        this.joypad_data[index_num, j_data_num] = 0;
                    }
                    for (int mm_data_num = 0; mm_data_num < 2; mm_data_num++)
                    {
                        this.multimedia_data[index_num, mm_data_num] = 0;
                    }
                    this.sensitivity[index_num] = 100;
                }
            }
            catch
            {
            }

            return ret;
        }


        /// <summary>
        /// Releases nothing and returns 0.
        /// </summary>
        public int Dispose()
        {
            int ret = 0;

            return ret;
        }


        /// <summary>
        /// Copies p_CopyData into this object element by element, keeping this object's own arrays.
        /// A field is copied only when its total element count equals the source's. Otherwise that
        /// field is left as it was and the result becomes -1, while later fields still copy. A null
        /// source throws at the first access, which the catch swallows, so the call returns 0
        /// having changed nothing.
        /// </summary>
        public int Copy(SetData p_CopyData)
        {
            int ret = 0;

            try
            {
                if (this.index.Length == p_CopyData.index.Length)
                {
                    for (int index_num = 0; index_num < this.index.Length; index_num++)
                    {
                        this.index[index_num] = p_CopyData.index[index_num];
                    }
                }
                else
                {
                    ret = -1;
                }
                // For 2D arrays Length is the total element count, 192 here, and the loops then
                // walk both dimensions.
                if (this.setting_data.Length == p_CopyData.setting_data.Length)
                {
                    for (int index_num = 0; index_num < this.setting_data.GetLength(0); index_num++)
                    {
                        for (int data_num = 0; data_num < this.setting_data.GetLength(1); data_num++)
                        {
                            this.setting_data[index_num, data_num] = p_CopyData.setting_data[index_num, data_num];
                        }
                    }
                }
                else
                {
                    ret = -1;
                }
                if (this.set_type.Length == p_CopyData.set_type.Length)
                {
                    for (int index_num = 0; index_num < this.set_type.Length; index_num++)
                    {
                        this.set_type[index_num] = p_CopyData.set_type[index_num];
                    }
                }
                else
                {
                    ret = -1;
                }
                if (this.mouse_data.Length == p_CopyData.mouse_data.Length)
                {
                    for (int index_num = 0; index_num < this.mouse_data.GetLength(0); index_num++)
                    {
                        for (int data_num = 0; data_num < this.mouse_data.GetLength(1); data_num++)
                        {
                            this.mouse_data[index_num, data_num] = p_CopyData.mouse_data[index_num, data_num];
                        }
                    }
                }
                else
                {
                    ret = -1;
                }
                if (this.keyboard_data.Length == p_CopyData.keyboard_data.Length)
                {
                    for (int index_num = 0; index_num < this.keyboard_data.GetLength(0); index_num++)
                    {
                        for (int data_num = 0; data_num < this.keyboard_data.GetLength(1); data_num++)
                        {
                            this.keyboard_data[index_num, data_num] = p_CopyData.keyboard_data[index_num, data_num];
                        }
                    }
                }
                else
                {
                    ret = -1;
                }
                if (this.joypad_data.Length == p_CopyData.joypad_data.Length)
                {
                    for (int index_num = 0; index_num < this.joypad_data.GetLength(0); index_num++)
                    {
                        for (int data_num = 0; data_num < this.joypad_data.GetLength(1); data_num++)
                        {
                            this.joypad_data[index_num, data_num] = p_CopyData.joypad_data[index_num, data_num];
                        }
                    }
                }
                else
                {
                    ret = -1;
                }
                if (this.multimedia_data.Length == p_CopyData.multimedia_data.Length)
                {
                    for (int index_num = 0; index_num < this.multimedia_data.GetLength(0); index_num++)
                    {
                        for (int data_num = 0; data_num < this.multimedia_data.GetLength(1); data_num++)
                        {
                            this.multimedia_data[index_num, data_num] = p_CopyData.multimedia_data[index_num, data_num];
                        }
                    }
                }
                else
                {
                    ret = -1;
                }
                if (this.sensitivity.Length == p_CopyData.sensitivity.Length)
                {
                    for (int index_num = 0; index_num < this.sensitivity.Length; index_num++)
                    {
                        this.sensitivity[index_num] = p_CopyData.sensitivity[index_num];
                    }
                }
                else
                {
                    ret = -1;
                }
            }
            catch
            {
            }

            return ret;
        }


        /// <summary>
        /// Returns true when any field of the eight slots of mode p_mode_no differs from
        /// p_CopyData. Each field's loop stops at its first difference, and a field whose sizes
        /// differ is skipped rather than counted as changed.
        /// </summary>
        public bool DataChangeCheck(SetData p_CopyData, byte p_mode_no)
        {
            bool ret = false;

            try
            {
                // First slot of the mode: mode 2 gives 2 * 4 * 2 = 16, so slots 16 to 23 are
                // compared.
                int start_num = p_mode_no * 4 * 2;
                // A count of slots, not an end index; the loops run up to start_num + end_num.
                int end_num = 8;
                if ((this.index.Length == p_CopyData.index.Length)
                     && (start_num + end_num <= this.index.Length))
                {
                    for (int index_num = start_num; index_num < start_num + end_num; index_num++)
                    {
                        if (this.index[index_num] != p_CopyData.index[index_num])
                        {
                            ret = true;
                            break;
                        }
                    }
                }
                // For the 2D arrays, Length is the total of all bytes, such as 192 for
                // setting_data, not the slot count.
                if ((this.setting_data.Length == p_CopyData.setting_data.Length)
                    && (start_num + end_num <= this.setting_data.Length))
                {
                    for (int index_num = start_num; index_num < start_num + end_num; index_num++)
                    {
                        for (int data_num = 0; data_num < this.setting_data.GetLength(1); data_num++)
                        {
                            if (this.setting_data[index_num, data_num] != p_CopyData.setting_data[index_num, data_num])
                            {
                                ret = true;
                                break;
                            }
                        }
                        // Carries the inner break out of the slot loop once a difference is found.
                        if (ret == true)
                        {
                            break;
                        }
                    }
                }
                if ((this.set_type.Length == p_CopyData.set_type.Length)
                    && (start_num + end_num <= this.set_type.Length))
                {
                    for (int index_num = start_num; index_num < start_num + end_num; index_num++)
                    {
                        if (this.set_type[index_num] != p_CopyData.set_type[index_num])
                        {
                            ret = true;
                            break;
                        }
                    }
                }
                if ((this.mouse_data.Length == p_CopyData.mouse_data.Length)
                    && (start_num + end_num <= this.mouse_data.Length))
                {
                    for (int index_num = start_num; index_num < start_num + end_num; index_num++)
                    {
                        for (int data_num = 0; data_num < this.mouse_data.GetLength(1); data_num++)
                        {
                            if (this.mouse_data[index_num, data_num] != p_CopyData.mouse_data[index_num, data_num])
                            {
                                ret = true;
                                break;
                            }
                        }
                        if (ret == true)
                        {
                            break;
                        }
                    }
                }
                if ((this.keyboard_data.Length == p_CopyData.keyboard_data.Length)
                    && (start_num + end_num <= this.keyboard_data.Length))
                {
                    for (int index_num = start_num; index_num < start_num + end_num; index_num++)
                    {
                        for (int data_num = 0; data_num < this.keyboard_data.GetLength(1); data_num++)
                        {
                            if (this.keyboard_data[index_num, data_num] != p_CopyData.keyboard_data[index_num, data_num])
                            {
                                ret = true;
                                break;
                            }
                        }
                        if (ret == true)
                        {
                            break;
                        }
                    }
                }
                if ((this.joypad_data.Length == p_CopyData.joypad_data.Length)
                    && (start_num + end_num <= this.joypad_data.Length))
                {
                    for (int index_num = start_num; index_num < start_num + end_num; index_num++)
                    {
                        for (int data_num = 0; data_num < this.joypad_data.GetLength(1); data_num++)
                        {
                            if (this.joypad_data[index_num, data_num] != p_CopyData.joypad_data[index_num, data_num])
                            {
                                ret = true;
                                break;
                            }
                        }
                        if (ret == true)
                        {
                            break;
                        }
                    }
                }
                if ((this.multimedia_data.Length == p_CopyData.multimedia_data.Length)
                    && (start_num + end_num <= this.multimedia_data.Length))
                {
                    for (int index_num = start_num; index_num < start_num + end_num; index_num++)
                    {
                        for (int data_num = 0; data_num < this.multimedia_data.GetLength(1); data_num++)
                        {
                            if (this.multimedia_data[index_num, data_num] != p_CopyData.multimedia_data[index_num, data_num])
                            {
                                ret = true;
                                break;
                            }
                        }
                        if (ret == true)
                        {
                            break;
                        }
                    }
                }
                if ((this.sensitivity.Length == p_CopyData.sensitivity.Length)
                    && (start_num + end_num <= this.sensitivity.Length))
                {
                    for (int index_num = start_num; index_num < start_num + end_num; index_num++)
                    {
                        if (this.sensitivity[index_num] != p_CopyData.sensitivity[index_num])
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Copies p_device_data into setting_data when both dimensions match, 24 by 8 for arrays
        /// made by the constructor. Other sizes copy nothing, and the result is 0 either way.
        /// </summary>
        public int device_data_set(int p_idx, byte[,] p_device_data)
        {
            int ret = 0;

            try
            {
                if ((setting_data.GetLength(0) == p_device_data.GetLength(0))
                    && (setting_data.GetLength(1) == p_device_data.GetLength(1)))
                {
                    for (int index_num = 0; index_num < setting_data.GetLength(0); index_num++)
                    {
                        for (int data_num = 0; data_num < setting_data.GetLength(1); data_num++)
                        {
                            if (index_num * setting_data.GetLength(1) + data_num < p_device_data.Length)
                            {
                                setting_data[index_num, data_num] = p_device_data[index_num, data_num];
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return ret;
        }


        /// <summary>
        /// The reverse of device_data_set: copies setting_data into the caller's array when both
        /// are 24 by 8, and otherwise leaves that array as it was. Returns 0 either way.
        /// </summary>
        public int device_data_get(int p_idx, ref byte[,] p_device_data)
        {
            int ret = 0;

            try
            {
                if ((setting_data.GetLength(0) == p_device_data.GetLength(0))
                    && (setting_data.GetLength(1) == p_device_data.GetLength(1)))
                {
                    for (int index_num = 0; index_num < setting_data.GetLength(0); index_num++)
                    {
                        for (int data_num = 0; data_num < setting_data.GetLength(1); data_num++)
                        {
                            if (index_num * setting_data.GetLength(1) + data_num < p_device_data.Length)
                            {
                                p_device_data[index_num, data_num] = setting_data[index_num, data_num];
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return ret;
        }


        /// <summary>
        /// Resets one slot to defaults, with sensitivity 100, and leaves its index alone. A slot
        /// outside 0 to 23, such as -1 from Form1 with no current row, changes nothing and returns
        /// 1.
        /// </summary>
        public int data_clear(int p_idx)
        {
            int ret = 0;

            try
            {
                if ((0 <= p_idx) && (p_idx < 24))
                {
                    // idx data
                    for (int data_num = 0; data_num < 8; data_num++)
                    {
                        this.setting_data[p_idx, data_num] = 0;
                    }
                    this.set_type[p_idx] = 0;
                    for (int m_data_num = 0; m_data_num < 4; m_data_num++)
                    {
                        this.mouse_data[p_idx, m_data_num] = 0;
                    }
                    for (int k_data_num = 0; k_data_num < 4; k_data_num++)
                    {
                        this.keyboard_data[p_idx, k_data_num] = 0;
                    }
                    for (int j_data_num = 0; j_data_num < 5; j_data_num++)
                    {
                        this.joypad_data[p_idx, j_data_num] = 0;
                    }
                    for (int mm_data_num = 0; mm_data_num < 2; mm_data_num++)
                    {
                        this.multimedia_data[p_idx, mm_data_num] = 0;
                    }
                    this.sensitivity[p_idx] = 100;
                }
                else
                {
                    ret = 1;
                }
            }
            catch
            {
            }

            return ret;
        }


        /// <summary>
        /// Zeroes only the 8 device bytes of one slot; out-of-range slots return 1.
        /// </summary>
        public int device_data_clear(int p_idx)
        {
            int ret = 0;

            try
            {
                if ((0 <= p_idx) && (p_idx < 24))
                {
                    for (int data_num = 0; data_num < 8; data_num++)
                    {
                        this.setting_data[p_idx, data_num] = 0;
                    }
                }
                else
                {
                    ret = 1;
                }
            }
            catch
            {
            }

            return ret;
        }


        /// <summary>
        /// Resets every field of one slot except the device bytes and the index, so this and
        /// device_data_clear together do what data_clear does.
        /// </summary>
        public int disp_data_clear(int p_idx)
        {
            int ret = 0;

            try
            {
                if ((0 <= p_idx) && (p_idx < 24))
                {
                    this.set_type[p_idx] = 0;
                    for (int m_data_num = 0; m_data_num < 4; m_data_num++)
                    {
                        this.mouse_data[p_idx, m_data_num] = 0;
                    }
                    for (int k_data_num = 0; k_data_num < 4; k_data_num++)
                    {
                        this.keyboard_data[p_idx, k_data_num] = 0;
                    }
                    for (int j_data_num = 0; j_data_num < 5; j_data_num++)
                    {
                        this.joypad_data[p_idx, j_data_num] = 0;
                    }
                    for (int mm_data_num = 0; mm_data_num < 2; mm_data_num++)
                    {
                        this.multimedia_data[p_idx, mm_data_num] = 0;
                    }
                    this.sensitivity[p_idx] = 100;
                }
                else
                {
                    ret = 1;
                }
            }
            catch
            {
            }

            return ret;
        }


        /// <summary>
        /// Resets all slots through Init and returns 0.
        /// </summary>
        public int ir_data_all_clear()
        {
            int ret = 0;
            try
            {
                this.Init();
            }
            catch
            {
            }

            return ret;
        }


        /// <summary>
        /// These element names decide the XML that XmlSerializer reads and writes for each field,
        /// so renaming one changes the stored format. XmlSerializer can't write a 2D array, so each
        /// one is skipped here and stored under its name through the byte list properties below.
        /// </summary>
        [XmlElement("INDEX")]
        public int[] index;
        [XmlIgnore]
        public byte[,] setting_data;
        [XmlElement("SET_TYPE")]
        public byte[] set_type;
        [XmlIgnore]
        public byte[,] mouse_data;
        [XmlIgnore]
        public byte[,] keyboard_data;
        [XmlIgnore]
        public byte[,] joypad_data;
        [XmlIgnore]
        public byte[,] multimedia_data;
        [XmlElement("SENSITIVITY")]
        public byte[] sensitivity;
        /// <summary>
        /// XmlSerializer writes a byte array as base64 text, so each of these elements holds one
        /// encoded string for the whole array rather than one element per byte.
        /// </summary>
        [XmlElement("SETTING_DATA")]
        public byte[] setting_data_xml
        {
            get { return xml_bytes(this.setting_data); }
            // Writes into the array the constructor allocated. A stored list longer than 192 bytes
            // makes Buffer.BlockCopy throw, and a shorter one fills only the first slots and
            // leaves the rest at their defaults.
            set { Buffer.BlockCopy(value, 0, this.setting_data, 0, value.Length); }
        }
        [XmlElement("MOUSE_DATA")]
        public byte[] mouse_data_xml
        {
            get { return xml_bytes(this.mouse_data); }
            // The mouse array holds 96 bytes, 4 per slot, under the same length rules.
            set { Buffer.BlockCopy(value, 0, this.mouse_data, 0, value.Length); }
        }
        [XmlElement("KEYBOARD_DATA")]
        public byte[] keyboard_data_xml
        {
            get { return xml_bytes(this.keyboard_data); }
            // The keyboard array also holds 96 bytes, 4 per slot.
            set { Buffer.BlockCopy(value, 0, this.keyboard_data, 0, value.Length); }
        }
        [XmlElement("JOYPAD_DATA")]
        public byte[] joypad_data_xml
        {
            get { return xml_bytes(this.joypad_data); }
            // The joypad array holds 120 bytes, 5 per slot.
            set { Buffer.BlockCopy(value, 0, this.joypad_data, 0, value.Length); }
        }
        [XmlElement("MULTIMEDIA_DATA")]
        public byte[] multimedia_data_xml
        {
            get { return xml_bytes(this.multimedia_data); }
            // The multimedia array holds 48 bytes, 2 per slot.
            set { Buffer.BlockCopy(value, 0, this.multimedia_data, 0, value.Length); }
        }


        /// <summary>
        /// The bytes of a 2D array row by row, slot 0 first, as XmlSerializer stores them. The
        /// setters above copy them back into the arrays the constructor made.
        /// </summary>
        private static byte[] xml_bytes(byte[,] p_data)
        {
            // Length of a 2D array counts all elements, so 24 by 5 gives 120.
            byte[] ret = new byte[p_data.Length];
            // Buffer.BlockCopy copies raw bytes in storage order, row by row for a C# 2D array;
            // slot 1 of mouse_data therefore starts at byte 4.
            Buffer.BlockCopy(p_data, 0, ret, 0, ret.Length);
            return ret;
        }
    }

    /// <summary>
    /// Starts the program with Form1 as its main window.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles must be turned on before any control is created; Windows Forms also
            // needs the single-threaded apartment set by the attribute above.
            Application.EnableVisualStyles();
            // Must run before the first window is created; it makes controls default to GDI+ text
            // rendering off.
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop and returns when Form1 closes.
            Application.Run(new Form1());
        }
    }
}
