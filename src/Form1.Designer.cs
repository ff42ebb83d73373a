namespace ADL5202_rev0
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.textBox_gc1 = new System.Windows.Forms.TextBox();
            this.textBox_g1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
            this.textBox_gc2 = new System.Windows.Forms.TextBox();
            this.textBox_g2 = new System.Windows.Forms.TextBox();
            this.groupBox_part = new System.Windows.Forms.GroupBox();
            this.radioButton_5201 = new System.Windows.Forms.RadioButton();
            this.radioButton_5202 = new System.Windows.Forms.RadioButton();
            this.groupBox_interface = new System.Windows.Forms.GroupBox();
            this.radioButton_SPI = new System.Windows.Forms.RadioButton();
            this.radioButton_parallel = new System.Windows.Forms.RadioButton();
            this.radioButton_ud = new System.Windows.Forms.RadioButton();
            this.groupBox_power_mode = new System.Windows.Forms.GroupBox();
            this.radioButton_pm_performance = new System.Windows.Forms.RadioButton();
            this.radioButton_pm_power = new System.Windows.Forms.RadioButton();
            this.checkBox_fast_attack_1 = new System.Windows.Forms.CheckBox();
            this.checkBox_fast_attack_2 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.button_program = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.groupBox_latch_mode = new System.Windows.Forms.GroupBox();
            this.radioButton_transparent = new System.Windows.Forms.RadioButton();
            this.radioButton_latch = new System.Windows.Forms.RadioButton();
            this.groupBox_ud_mode = new System.Windows.Forms.GroupBox();
            this.button_inc_gain_A = new System.Windows.Forms.Button();
            this.button_dec_gain_A = new System.Windows.Forms.Button();
            this.button_inc_gain_B = new System.Windows.Forms.Button();
            this.button_dec_gain_B = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_gain_step = new System.Windows.Forms.ComboBox();
            this.textBox_USB_status = new System.Windows.Forms.TextBox();
            this.groupBox_part.SuspendLayout();
            this.groupBox_interface.SuspendLayout();
            this.groupBox_power_mode.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox_latch_mode.SuspendLayout();
            this.groupBox_ud_mode.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(180, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Channel A";
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(180, 35);
            this.vScrollBar1.Maximum = 63;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 190);
            this.vScrollBar1.TabIndex = 1;
            // 
            // textBox_gc1
            // 
            this.textBox_gc1.Location = new System.Drawing.Point(205, 35);
            this.textBox_gc1.Name = "textBox_gc1";
            this.textBox_gc1.Size = new System.Drawing.Size(100, 20);
            this.textBox_gc1.TabIndex = 2;
            // 
            // textBox_g1
            // 
            this.textBox_g1.Location = new System.Drawing.Point(205, 61);
            this.textBox_g1.Name = "textBox_g1";
            this.textBox_g1.ReadOnly = true;
            this.textBox_g1.Size = new System.Drawing.Size(100, 20);
            this.textBox_g1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(340, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Channel B";
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.LargeChange = 1;
            this.vScrollBar2.Location = new System.Drawing.Point(340, 35);
            this.vScrollBar2.Maximum = 63;
            this.vScrollBar2.Name = "vScrollBar2";
            this.vScrollBar2.Size = new System.Drawing.Size(17, 190);
            this.vScrollBar2.TabIndex = 5;
            // 
            // textBox_gc2
            // 
            this.textBox_gc2.Location = new System.Drawing.Point(365, 35);
            this.textBox_gc2.Name = "textBox_gc2";
            this.textBox_gc2.Size = new System.Drawing.Size(100, 20);
            this.textBox_gc2.TabIndex = 6;
            // 
            // textBox_g2
            // 
            this.textBox_g2.Location = new System.Drawing.Point(365, 61);
            this.textBox_g2.Name = "textBox_g2";
            this.textBox_g2.ReadOnly = true;
            this.textBox_g2.Size = new System.Drawing.Size(100, 20);
            this.textBox_g2.TabIndex = 7;
            // 
            // groupBox_part
            // 
            this.groupBox_part.Controls.Add(this.radioButton_5201);
            this.groupBox_part.Controls.Add(this.radioButton_5202);
            this.groupBox_part.Location = new System.Drawing.Point(12, 12);
            this.groupBox_part.Name = "groupBox_part";
            this.groupBox_part.Size = new System.Drawing.Size(150, 70);
            this.groupBox_part.TabIndex = 8;
            this.groupBox_part.TabStop = false;
            this.groupBox_part.Text = "Part";
            // 
            // radioButton_5201
            // 
            this.radioButton_5201.AutoSize = true;
            this.radioButton_5201.Checked = true;
            this.radioButton_5201.Location = new System.Drawing.Point(15, 20);
            this.radioButton_5201.Name = "radioButton_5201";
            this.radioButton_5201.Size = new System.Drawing.Size(67, 17);
            this.radioButton_5201.TabIndex = 0;
            this.radioButton_5201.TabStop = true;
            this.radioButton_5201.Text = "ADL5201";
            this.radioButton_5201.UseVisualStyleBackColor = true;
            // 
            // radioButton_5202
            // 
            this.radioButton_5202.AutoSize = true;
            this.radioButton_5202.Location = new System.Drawing.Point(15, 43);
            this.radioButton_5202.Name = "radioButton_5202";
            this.radioButton_5202.Size = new System.Drawing.Size(67, 17);
            this.radioButton_5202.TabIndex = 1;
            this.radioButton_5202.TabStop = true;
            this.radioButton_5202.Text = "ADL5202";
            this.radioButton_5202.UseVisualStyleBackColor = true;
            // 
            // groupBox_interface
            // 
            this.groupBox_interface.Controls.Add(this.radioButton_SPI);
            this.groupBox_interface.Controls.Add(this.radioButton_parallel);
            this.groupBox_interface.Controls.Add(this.radioButton_ud);
            this.groupBox_interface.Location = new System.Drawing.Point(12, 88);
            this.groupBox_interface.Name = "groupBox_interface";
            this.groupBox_interface.Size = new System.Drawing.Size(150, 93);
            this.groupBox_interface.TabIndex = 9;
            this.groupBox_interface.TabStop = false;
            this.groupBox_interface.Text = "Interface";
            // 
            // radioButton_SPI
            // 
            this.radioButton_SPI.AutoSize = true;
            this.radioButton_SPI.Location = new System.Drawing.Point(15, 20);
            this.radioButton_SPI.Name = "radioButton_SPI";
            this.radioButton_SPI.Size = new System.Drawing.Size(42, 17);
            this.radioButton_SPI.TabIndex = 0;
            this.radioButton_SPI.TabStop = true;
            this.radioButton_SPI.Text = "SPI";
            this.radioButton_SPI.UseVisualStyleBackColor = true;
            // 
            // radioButton_parallel
            // 
            this.radioButton_parallel.AutoSize = true;
            this.radioButton_parallel.Location = new System.Drawing.Point(15, 43);
            this.radioButton_parallel.Name = "radioButton_parallel";
            this.radioButton_parallel.Size = new System.Drawing.Size(59, 17);
            this.radioButton_parallel.TabIndex = 1;
            this.radioButton_parallel.TabStop = true;
            this.radioButton_parallel.Text = "Parallel";
            this.radioButton_parallel.UseVisualStyleBackColor = true;
            // 
            // radioButton_ud
            // 
            this.radioButton_ud.AutoSize = true;
            this.radioButton_ud.Location = new System.Drawing.Point(15, 66);
            this.radioButton_ud.Name = "radioButton_ud";
            this.radioButton_ud.Size = new System.Drawing.Size(64, 17);
            this.radioButton_ud.TabIndex = 2;
            this.radioButton_ud.TabStop = true;
            this.radioButton_ud.Text = "Up/down";
            this.radioButton_ud.UseVisualStyleBackColor = true;
            // 
            // groupBox_power_mode
            // 
            this.groupBox_power_mode.Controls.Add(this.radioButton_pm_performance);
            this.groupBox_power_mode.Controls.Add(this.radioButton_pm_power);
            this.groupBox_power_mode.Location = new System.Drawing.Point(12, 187);
            this.groupBox_power_mode.Name = "groupBox_power_mode";
            this.groupBox_power_mode.Size = new System.Drawing.Size(150, 70);
            this.groupBox_power_mode.TabIndex = 10;
            this.groupBox_power_mode.TabStop = false;
            this.groupBox_power_mode.Text = "Power mode";
            // 
            // radioButton_pm_performance
            // 
            this.radioButton_pm_performance.AutoSize = true;
            this.radioButton_pm_performance.Location = new System.Drawing.Point(15, 20);
            this.radioButton_pm_performance.Name = "radioButton_pm_performance";
            this.radioButton_pm_performance.Size = new System.Drawing.Size(85, 17);
            this.radioButton_pm_performance.TabIndex = 0;
            this.radioButton_pm_performance.TabStop = true;
            this.radioButton_pm_performance.Text = "Performance";
            this.radioButton_pm_performance.UseVisualStyleBackColor = true;
            // 
            // radioButton_pm_power
            // 
            this.radioButton_pm_power.AutoSize = true;
            this.radioButton_pm_power.Location = new System.Drawing.Point(15, 43);
            this.radioButton_pm_power.Name = "radioButton_pm_power";
            this.radioButton_pm_power.Size = new System.Drawing.Size(75, 17);
            this.radioButton_pm_power.TabIndex = 1;
            this.radioButton_pm_power.TabStop = true;
            this.radioButton_pm_power.Text = "Low power";
            this.radioButton_pm_power.UseVisualStyleBackColor = true;
            // 
            // checkBox_fast_attack_1
            // 
            this.checkBox_fast_attack_1.AutoSize = true;
            this.checkBox_fast_attack_1.Location = new System.Drawing.Point(12, 270);
            this.checkBox_fast_attack_1.Name = "checkBox_fast_attack_1";
            this.checkBox_fast_attack_1.Size = new System.Drawing.Size(90, 17);
            this.checkBox_fast_attack_1.TabIndex = 11;
            this.checkBox_fast_attack_1.Text = "Fast attack A";
            this.checkBox_fast_attack_1.UseVisualStyleBackColor = true;
            // 
            // checkBox_fast_attack_2
            // 
            this.checkBox_fast_attack_2.AutoSize = true;
            this.checkBox_fast_attack_2.Location = new System.Drawing.Point(12, 293);
            this.checkBox_fast_attack_2.Name = "checkBox_fast_attack_2";
            this.checkBox_fast_attack_2.Size = new System.Drawing.Size(90, 17);
            this.checkBox_fast_attack_2.TabIndex = 12;
            this.checkBox_fast_attack_2.Text = "Fast attack B";
            this.checkBox_fast_attack_2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Controls.Add(this.radioButton2);
            this.panel1.Controls.Add(this.radioButton3);
            this.panel1.Controls.Add(this.radioButton4);
            this.panel1.Controls.Add(this.button_program);
            this.panel1.Location = new System.Drawing.Point(180, 239);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 130);
            this.panel1.TabIndex = 13;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(3, 3);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(75, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "FA code 0";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(3, 26);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(75, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "FA code 1";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(3, 49);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(75, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "FA code 2";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(3, 72);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(75, 17);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "FA code 3";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // button_program
            // 
            this.button_program.Location = new System.Drawing.Point(3, 100);
            this.button_program.Name = "button_program";
            this.button_program.Size = new System.Drawing.Size(90, 23);
            this.button_program.TabIndex = 4;
            this.button_program.Text = "Program";
            this.button_program.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton8);
            this.panel2.Controls.Add(this.radioButton7);
            this.panel2.Controls.Add(this.radioButton6);
            this.panel2.Controls.Add(this.radioButton5);
            this.panel2.Location = new System.Drawing.Point(340, 239);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(150, 100);
            this.panel2.TabIndex = 14;
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(3, 3);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(75, 17);
            this.radioButton8.TabIndex = 0;
            this.radioButton8.TabStop = true;
            this.radioButton8.Text = "FA code 0";
            this.radioButton8.UseVisualStyleBackColor = true;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(3, 26);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(75, 17);
            this.radioButton7.TabIndex = 1;
            this.radioButton7.TabStop = true;
            this.radioButton7.Text = "FA code 1";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(3, 49);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(75, 17);
            this.radioButton6.TabIndex = 2;
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = "FA code 2";
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(3, 72);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(75, 17);
            this.radioButton5.TabIndex = 3;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "FA code 3";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // groupBox_latch_mode
            // 
            this.groupBox_latch_mode.Controls.Add(this.radioButton_transparent);
            this.groupBox_latch_mode.Controls.Add(this.radioButton_latch);
            this.groupBox_latch_mode.Location = new System.Drawing.Point(180, 239);
            this.groupBox_latch_mode.Name = "groupBox_latch_mode";
            this.groupBox_latch_mode.Size = new System.Drawing.Size(150, 70);
            this.groupBox_latch_mode.TabIndex = 15;
            this.groupBox_latch_mode.TabStop = false;
            this.groupBox_latch_mode.Text = "Parallel pins";
            // 
            // radioButton_transparent
            // 
            this.radioButton_transparent.AutoSize = true;
            this.radioButton_transparent.Location = new System.Drawing.Point(15, 20);
            this.radioButton_transparent.Name = "radioButton_transparent";
            this.radioButton_transparent.Size = new System.Drawing.Size(82, 17);
            this.radioButton_transparent.TabIndex = 0;
            this.radioButton_transparent.TabStop = true;
            this.radioButton_transparent.Text = "Transparent";
            this.radioButton_transparent.UseVisualStyleBackColor = true;
            // 
            // radioButton_latch
            // 
            this.radioButton_latch.AutoSize = true;
            this.radioButton_latch.Location = new System.Drawing.Point(15, 43);
            this.radioButton_latch.Name = "radioButton_latch";
            this.radioButton_latch.Size = new System.Drawing.Size(51, 17);
            this.radioButton_latch.TabIndex = 1;
            this.radioButton_latch.TabStop = true;
            this.radioButton_latch.Text = "Latch";
            this.radioButton_latch.UseVisualStyleBackColor = true;
            // 
            // groupBox_ud_mode
            // 
            this.groupBox_ud_mode.Controls.Add(this.button_inc_gain_A);
            this.groupBox_ud_mode.Controls.Add(this.button_dec_gain_A);
            this.groupBox_ud_mode.Controls.Add(this.button_inc_gain_B);
            this.groupBox_ud_mode.Controls.Add(this.button_dec_gain_B);
            this.groupBox_ud_mode.Controls.Add(this.label3);
            this.groupBox_ud_mode.Controls.Add(this.comboBox_gain_step);
            this.groupBox_ud_mode.Location = new System.Drawing.Point(180, 239);
            this.groupBox_ud_mode.Name = "groupBox_ud_mode";
            this.groupBox_ud_mode.Size = new System.Drawing.Size(310, 110);
            this.groupBox_ud_mode.TabIndex = 16;
            this.groupBox_ud_mode.TabStop = false;
            this.groupBox_ud_mode.Text = "Up/down";
            // 
            // button_inc_gain_A
            // 
            this.button_inc_gain_A.Location = new System.Drawing.Point(15, 20);
            this.button_inc_gain_A.Name = "button_inc_gain_A";
            this.button_inc_gain_A.Size = new System.Drawing.Size(90, 23);
            this.button_inc_gain_A.TabIndex = 0;
            this.button_inc_gain_A.Text = "inc gain A";
            this.button_inc_gain_A.UseVisualStyleBackColor = true;
            // 
            // button_dec_gain_A
            // 
            this.button_dec_gain_A.Location = new System.Drawing.Point(15, 49);
            this.button_dec_gain_A.Name = "button_dec_gain_A";
            this.button_dec_gain_A.Size = new System.Drawing.Size(90, 23);
            this.button_dec_gain_A.TabIndex = 1;
            this.button_dec_gain_A.Text = "dec gain A";
            this.button_dec_gain_A.UseVisualStyleBackColor = true;
            // 
            // button_inc_gain_B
            // 
            this.button_inc_gain_B.Location = new System.Drawing.Point(160, 20);
            this.button_inc_gain_B.Name = "button_inc_gain_B";
            this.button_inc_gain_B.Size = new System.Drawing.Size(90, 23);
            this.button_inc_gain_B.TabIndex = 2;
            this.button_inc_gain_B.Text = "inc gain B";
            this.button_inc_gain_B.UseVisualStyleBackColor = true;
            // 
            // button_dec_gain_B
            // 
            this.button_dec_gain_B.Location = new System.Drawing.Point(160, 49);
            this.button_dec_gain_B.Name = "button_dec_gain_B";
            this.button_dec_gain_B.Size = new System.Drawing.Size(90, 23);
            this.button_dec_gain_B.TabIndex = 3;
            this.button_dec_gain_B.Text = "dec gain B";
            this.button_dec_gain_B.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Gain step";
            // 
            // comboBox_gain_step
            // 
            this.comboBox_gain_step.FormattingEnabled = true;
            this.comboBox_gain_step.Location = new System.Drawing.Point(90, 80);
            this.comboBox_gain_step.Name = "comboBox_gain_step";
            this.comboBox_gain_step.Size = new System.Drawing.Size(80, 21);
            this.comboBox_gain_step.TabIndex = 5;
            // 
            // textBox_USB_status
            // 
            this.textBox_USB_status.Location = new System.Drawing.Point(12, 500);
            this.textBox_USB_status.Name = "textBox_USB_status";
            this.textBox_USB_status.ReadOnly = true;
            this.textBox_USB_status.Size = new System.Drawing.Size(300, 20);
            this.textBox_USB_status.TabIndex = 17;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 591);
            this.Controls.Add(this.textBox_USB_status);
            this.Controls.Add(this.groupBox_ud_mode);
            this.Controls.Add(this.groupBox_latch_mode);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.checkBox_fast_attack_2);
            this.Controls.Add(this.checkBox_fast_attack_1);
            this.Controls.Add(this.groupBox_power_mode);
            this.Controls.Add(this.groupBox_interface);
            this.Controls.Add(this.groupBox_part);
            this.Controls.Add(this.textBox_g2);
            this.Controls.Add(this.textBox_gc2);
            this.Controls.Add(this.vScrollBar2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_g1);
            this.Controls.Add(this.textBox_gc1);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.label1);
            this.Name = "Form1";
            this.Text = "ADL5201/ADL5202 evaluation board";
            this.groupBox_part.ResumeLayout(false);
            this.groupBox_part.PerformLayout();
            this.groupBox_interface.ResumeLayout(false);
            this.groupBox_interface.PerformLayout();
            this.groupBox_power_mode.ResumeLayout(false);
            this.groupBox_power_mode.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox_latch_mode.ResumeLayout(false);
            this.groupBox_latch_mode.PerformLayout();
            this.groupBox_ud_mode.ResumeLayout(false);
            this.groupBox_ud_mode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.VScrollBar vScrollBar1;
        public System.Windows.Forms.TextBox textBox_gc1;
        public System.Windows.Forms.TextBox textBox_g1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.VScrollBar vScrollBar2;
        public System.Windows.Forms.TextBox textBox_gc2;
        public System.Windows.Forms.TextBox textBox_g2;
        public System.Windows.Forms.GroupBox groupBox_part;
        public System.Windows.Forms.RadioButton radioButton_5201;
        public System.Windows.Forms.RadioButton radioButton_5202;
        public System.Windows.Forms.GroupBox groupBox_interface;
        public System.Windows.Forms.RadioButton radioButton_SPI;
        public System.Windows.Forms.RadioButton radioButton_parallel;
        public System.Windows.Forms.RadioButton radioButton_ud;
        public System.Windows.Forms.GroupBox groupBox_power_mode;
        public System.Windows.Forms.RadioButton radioButton_pm_performance;
        public System.Windows.Forms.RadioButton radioButton_pm_power;
        public System.Windows.Forms.CheckBox checkBox_fast_attack_1;
        public System.Windows.Forms.CheckBox checkBox_fast_attack_2;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.RadioButton radioButton1;
        public System.Windows.Forms.RadioButton radioButton2;
        public System.Windows.Forms.RadioButton radioButton3;
        public System.Windows.Forms.RadioButton radioButton4;
        public System.Windows.Forms.Button button_program;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.RadioButton radioButton8;
        public System.Windows.Forms.RadioButton radioButton7;
        public System.Windows.Forms.RadioButton radioButton6;
        public System.Windows.Forms.RadioButton radioButton5;
        public System.Windows.Forms.GroupBox groupBox_latch_mode;
        public System.Windows.Forms.RadioButton radioButton_transparent;
        public System.Windows.Forms.RadioButton radioButton_latch;
        public System.Windows.Forms.GroupBox groupBox_ud_mode;
        public System.Windows.Forms.Button button_inc_gain_A;
        public System.Windows.Forms.Button button_dec_gain_A;
        public System.Windows.Forms.Button button_inc_gain_B;
        public System.Windows.Forms.Button button_dec_gain_B;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox comboBox_gain_step;
        public System.Windows.Forms.TextBox textBox_USB_status;
    }
}
