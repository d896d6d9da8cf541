namespace PowerMate
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.mode_combo_box = new System.Windows.Forms.ComboBox();
            this.slot_grid_view = new System.Windows.Forms.DataGridView();
            this.index_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.set_type_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mouse_data_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.keyboard_data_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.joypad_data_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.multimedia_data_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sensitivity_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.setting_data_column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.change_label = new System.Windows.Forms.Label();
            this.clear_button = new System.Windows.Forms.Button();
            this.device_data_clear_button = new System.Windows.Forms.Button();
            this.disp_data_clear_button = new System.Windows.Forms.Button();
            this.all_clear_button = new System.Windows.Forms.Button();
            this.write_button = new System.Windows.Forms.Button();
            this.read_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.slot_grid_view)).BeginInit();
            this.SuspendLayout();
            // 
            // mode_combo_box
            // 
            this.mode_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mode_combo_box.FormattingEnabled = true;
            this.mode_combo_box.Items.AddRange(new object[] {
            "Mode 1",
            "Mode 2",
            "Mode 3"});
            this.mode_combo_box.Location = new System.Drawing.Point(12, 12);
            this.mode_combo_box.Name = "mode_combo_box";
            this.mode_combo_box.Size = new System.Drawing.Size(121, 20);
            this.mode_combo_box.TabIndex = 0;
            this.mode_combo_box.SelectedIndexChanged += new System.EventHandler(this.mode_combo_box_SelectedIndexChanged);
            // 
            // slot_grid_view
            // 
            this.slot_grid_view.AllowUserToAddRows = false;
            this.slot_grid_view.AllowUserToDeleteRows = false;
            this.slot_grid_view.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.slot_grid_view.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.index_column,
            this.set_type_column,
            this.mouse_data_column,
            this.keyboard_data_column,
            this.joypad_data_column,
            this.multimedia_data_column,
            this.sensitivity_column,
            this.setting_data_column});
            this.slot_grid_view.Location = new System.Drawing.Point(12, 40);
            this.slot_grid_view.Name = "slot_grid_view";
            this.slot_grid_view.RowHeadersVisible = false;
            this.slot_grid_view.RowTemplate.Height = 21;
            this.slot_grid_view.Size = new System.Drawing.Size(760, 220);
            this.slot_grid_view.TabIndex = 1;
            this.slot_grid_view.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.slot_grid_view_CellValueChanged);
            // 
            // index_column
            // 
            this.index_column.HeaderText = "INDEX";
            this.index_column.Name = "index_column";
            this.index_column.ReadOnly = true;
            this.index_column.Width = 50;
            // 
            // set_type_column
            // 
            this.set_type_column.HeaderText = "SET_TYPE";
            this.set_type_column.Name = "set_type_column";
            this.set_type_column.Width = 70;
            // 
            // mouse_data_column
            // 
            this.mouse_data_column.HeaderText = "MOUSE_DATA";
            this.mouse_data_column.Name = "mouse_data_column";
            this.mouse_data_column.Width = 90;
            // 
            // keyboard_data_column
            // 
            this.keyboard_data_column.HeaderText = "KEYBOARD_DATA";
            this.keyboard_data_column.Name = "keyboard_data_column";
            this.keyboard_data_column.Width = 110;
            // 
            // joypad_data_column
            // 
            this.joypad_data_column.HeaderText = "JOYPAD_DATA";
            this.joypad_data_column.Name = "joypad_data_column";
            this.joypad_data_column.Width = 110;
            // 
            // multimedia_data_column
            // 
            this.multimedia_data_column.HeaderText = "MULTIMEDIA_DATA";
            this.multimedia_data_column.Name = "multimedia_data_column";
            this.multimedia_data_column.Width = 110;
            // 
            // sensitivity_column
            // 
            this.sensitivity_column.HeaderText = "SENSITIVITY";
            this.sensitivity_column.Name = "sensitivity_column";
            this.sensitivity_column.Width = 80;
            // 
            // setting_data_column
            // 
            this.setting_data_column.HeaderText = "SETTING_DATA";
            this.setting_data_column.Name = "setting_data_column";
            this.setting_data_column.Width = 160;
            // 
            // change_label
            // 
            this.change_label.AutoSize = true;
            this.change_label.Location = new System.Drawing.Point(150, 15);
            this.change_label.Name = "change_label";
            this.change_label.Size = new System.Drawing.Size(0, 12);
            this.change_label.TabIndex = 2;
            // 
            // clear_button
            // 
            this.clear_button.Location = new System.Drawing.Point(12, 270);
            this.clear_button.Name = "clear_button";
            this.clear_button.Size = new System.Drawing.Size(110, 23);
            this.clear_button.TabIndex = 3;
            this.clear_button.Text = "Clear";
            this.clear_button.UseVisualStyleBackColor = true;
            this.clear_button.Click += new System.EventHandler(this.clear_button_Click);
            // 
            // device_data_clear_button
            // 
            this.device_data_clear_button.Location = new System.Drawing.Point(128, 270);
            this.device_data_clear_button.Name = "device_data_clear_button";
            this.device_data_clear_button.Size = new System.Drawing.Size(110, 23);
            this.device_data_clear_button.TabIndex = 4;
            this.device_data_clear_button.Text = "Clear device data";
            this.device_data_clear_button.UseVisualStyleBackColor = true;
            this.device_data_clear_button.Click += new System.EventHandler(this.device_data_clear_button_Click);
            // 
            // disp_data_clear_button
            // 
            this.disp_data_clear_button.Location = new System.Drawing.Point(244, 270);
            this.disp_data_clear_button.Name = "disp_data_clear_button";
            this.disp_data_clear_button.Size = new System.Drawing.Size(110, 23);
            this.disp_data_clear_button.TabIndex = 5;
            this.disp_data_clear_button.Text = "Clear settings";
            this.disp_data_clear_button.UseVisualStyleBackColor = true;
            this.disp_data_clear_button.Click += new System.EventHandler(this.disp_data_clear_button_Click);
            // 
            // all_clear_button
            // 
            this.all_clear_button.Location = new System.Drawing.Point(360, 270);
            this.all_clear_button.Name = "all_clear_button";
            this.all_clear_button.Size = new System.Drawing.Size(110, 23);
            this.all_clear_button.TabIndex = 6;
            this.all_clear_button.Text = "Clear all";
            this.all_clear_button.UseVisualStyleBackColor = true;
            this.all_clear_button.Click += new System.EventHandler(this.all_clear_button_Click);
            // 
            // write_button
            // 
            this.write_button.Location = new System.Drawing.Point(546, 270);
            this.write_button.Name = "write_button";
            this.write_button.Size = new System.Drawing.Size(110, 23);
            this.write_button.TabIndex = 7;
            this.write_button.Text = "Write";
            this.write_button.UseVisualStyleBackColor = true;
            this.write_button.Click += new System.EventHandler(this.write_button_Click);
            // 
            // read_button
            // 
            this.read_button.Location = new System.Drawing.Point(662, 270);
            this.read_button.Name = "read_button";
            this.read_button.Size = new System.Drawing.Size(110, 23);
            this.read_button.TabIndex = 8;
            this.read_button.Text = "Read";
            this.read_button.UseVisualStyleBackColor = true;
            this.read_button.Click += new System.EventHandler(this.read_button_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 305);
            this.Controls.Add(this.mode_combo_box);
            this.Controls.Add(this.slot_grid_view);
            this.Controls.Add(this.change_label);
            this.Controls.Add(this.clear_button);
            this.Controls.Add(this.device_data_clear_button);
            this.Controls.Add(this.disp_data_clear_button);
            this.Controls.Add(this.all_clear_button);
            this.Controls.Add(this.write_button);
            this.Controls.Add(this.read_button);
            this.Name = "Form1";
            this.Text = "PowerMate";
            ((System.ComponentModel.ISupportInitialize)(this.slot_grid_view)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox mode_combo_box;
        private System.Windows.Forms.DataGridView slot_grid_view;
        private System.Windows.Forms.DataGridViewTextBoxColumn index_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn set_type_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn mouse_data_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn keyboard_data_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn joypad_data_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn multimedia_data_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn sensitivity_column;
        private System.Windows.Forms.DataGridViewTextBoxColumn setting_data_column;
        private System.Windows.Forms.Label change_label;
        private System.Windows.Forms.Button clear_button;
        private System.Windows.Forms.Button device_data_clear_button;
        private System.Windows.Forms.Button disp_data_clear_button;
        private System.Windows.Forms.Button all_clear_button;
        private System.Windows.Forms.Button write_button;
        private System.Windows.Forms.Button read_button;
    }
}
