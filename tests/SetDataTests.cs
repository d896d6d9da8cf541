/*
 * Checks SetData on its own: change detection per mode, copying between instances, range-checked
 * clears, device-table transfers that refuse tables of the wrong shape, and a round trip through
 * XmlSerializer. Each test builds fresh instances, so no test depends on another.
 */
using System.IO;
using System.Xml.Serialization;
using PowerMate;
using Xunit;

namespace PowerMate.Tests
{
    public class SetDataTests
    {
        [Fact]
        public void change_check_sees_only_its_mode_window()
        {
            SetData data = new SetData();
            SetData device_copy = new SetData();
            // Slot 8 lies only in the window of mode index 1, which covers slots 8 to 15.
            data.keyboard_data[8, 3] = 1;
            Assert.False(data.DataChangeCheck(device_copy, 0));
            Assert.True(data.DataChangeCheck(device_copy, 1));
            Assert.False(data.DataChangeCheck(device_copy, 2));

            data.sensitivity[23] = 1;
            Assert.True(data.DataChangeCheck(device_copy, 2));
            // Slot 23 ends the window of mode index 2; mode index 3 covers no slot and reports no
            // change.
            Assert.False(data.DataChangeCheck(device_copy, 3));
        }

        [Fact]
        public void copy_shares_no_array_and_skips_only_a_size_mismatch()
        {
            SetData data = new SetData();
            SetData source = new SetData();
            source.mouse_data[4, 1] = 9;
            Assert.Equal(0, data.Copy(source));
            // The copy still holds 9 after the source changes, so the copy shares no array with
            // its source.
            source.mouse_data[4, 1] = 1;
            Assert.Equal(9, data.mouse_data[4, 1]);

            // A joypad table of another shape makes Copy return -1, but every other field, mouse
            // data included, is still copied, and the joypad table keeps its old bytes.
            source.joypad_data = new byte[24, 6];
            source.joypad_data[0, 0] = 7;
            source.set_type[5] = 3;
            source.setting_data[23, 7] = 4;
            Assert.Equal(-1, data.Copy(source));
            Assert.Equal(0, data.joypad_data[0, 0]);
            Assert.Equal(3, data.set_type[5]);
            Assert.Equal(4, data.setting_data[23, 7]);
            Assert.Equal(1, data.mouse_data[4, 1]);
        }

        [Fact]
        public void clears_outside_0_to_23_return_1_and_change_nothing()
        {
            SetData data = new SetData();
            data.setting_data[23, 0] = 1;
            data.set_type[0] = 2;
            SetData before = new SetData();
            // before holds a separate snapshot to compare with after the clears.
            before.Copy(data);

            // Slots -1 and 24 fall outside 0 to 23, so each clear returns 1 and leaves every mode
            // unchanged.
            Assert.Equal(1, data.data_clear(-1));
            Assert.Equal(1, data.device_data_clear(24));
            Assert.Equal(1, data.disp_data_clear(24));
            for (byte mode_no = 0; mode_no < 3; mode_no++)
            {
                Assert.False(data.DataChangeCheck(before, mode_no));
            }
        }

        [Fact]
        public void device_table_of_another_shape_changes_nothing()
        {
            SetData data = new SetData();
            // device_data_set ignores an 8 × 24 table, which swaps the two sizes of the 24 × 8
            // layout; below, device_data_get leaves a 24 × 7 table with its own bytes.
            byte[,] device_data = new byte[8, 24];
            device_data[0, 0] = 5;
            data.device_data_set(0, device_data);
            Assert.Equal(0, data.setting_data[0, 0]);

            byte[,] wrong_width = new byte[24, 7];
            wrong_width[0, 0] = 5;
            data.device_data_get(0, ref wrong_width);
            Assert.Equal(5, wrong_width[0, 0]);
        }

        [Fact]
        public void settings_go_through_xml_and_back_unchanged()
        {
            SetData data = new SetData();
            data.setting_data[23, 7] = 9;
            data.joypad_data[8, 4] = 3;
            data.sensitivity[4] = 5;
            XmlSerializer serializer = new XmlSerializer(typeof(SetData));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, data);
            SetData read = (SetData)serializer.Deserialize(new StringReader(writer.ToString()));
            for (byte mode_no = 0; mode_no < 3; mode_no++)
            {
                // The deserialized copy matches the original in every mode, and the last setting
                // byte of slot 23 survives as well.
                Assert.False(read.DataChangeCheck(data, mode_no));
            }
            Assert.Equal(9, read.setting_data[23, 7]);
        }
    }
}
