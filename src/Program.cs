/*
 * Controls an evaluation board over USB from a Windows Forms window. Main sets up and wires the
 * form, loads the firmware file into the board's external RAM, and then either runs the window or,
 * given command-line arguments, programs the gains once and exits. Each sending handler writes
 * into the one shared static buf, sets buf_len and the vendor request fields on
 * mydevice.ControlEndPt, and calls XferData. Whatever one transfer leaves in buf and buf_len is
 * where the next one starts, unless that one overwrites them. Gains are kept as 0–63 codes in
 * gain1/gain2 and in the scroll bars, and a scroll-bar change is routed to the SPI or parallel
 * sender depending on which interface is selected.
 */
using System;


using System.Linq;


using System.Windows.Forms;

using CyUSB;





namespace ADL5202_rev0

{
    /// <summary>
    /// Static holder for all state and handlers; nothing is instantiated, so every handler reads
    /// and writes the same fields.
    /// </summary>
    static class Program

    {



        /// <summary>
        /// Copied byte by byte into buf[13..] by initial_configure; it must be at most 12
        /// characters or the copy runs past the 25-byte buffer.
        /// </summary>
        private static string device_generic = "ADL5201";

        /// <summary>
        /// Result of the most recent XferData; Main checks it once before running the form, and
        /// later handlers only overwrite it.
        /// </summary>
        private static bool xferdatasuccess;

        /// <summary>
        /// Result of the most recent LoadExternalRam call; Main aborts on false, but the reload in
        /// DeviceAttached leaves it unchecked.
        /// </summary>
        private static bool loaded;
        /// <summary>
        /// Transfer length passed by ref to XferData; handlers set it to 1, 2, 3 or 25 right before
        /// sending because it is shared and may hold a previous value.
        /// </summary>
        private static int buf_len=25;
        private static byte[] buf = new byte[25];



        /// <summary>
        /// Fast-attack settings for channels A and B, 0–3, set by radioButton1–4 and
        /// radioButton5–8; they are sent only on the next SPI program.
        /// </summary>
        private static int fa1 = 0;
        private static int fa2 = 0;
        /// <summary>
        /// Gain codes 0–63 for channels A and B; the shown gain is (40 - code) / 2, so 63 reads as
        /// -11.50 and 0 as 20.00.
        /// </summary>
        private static int gain1 = 63;
        private static int gain2 = 63;

        /// <summary>
        /// Scroll-bar step in codes for the up/down buttons: 1, 2, 4 or 8 codes, which at 0.5 dB
        /// per code matches the 0.5/1.0/2.0/4.0 dB choices.
        /// </summary>
        private static int code_value_change = 1;
        /// <summary>
        /// When true, Main enlarges the form and runs initial_configure to write and read back the
        /// board's 25-byte configuration.
        /// </summary>
        private static bool initial_build = false;
        /// <summary>
        /// Set from the device count at start-up and then kept current by the attach/remove events.
        /// </summary>
        private static bool usb_connected = false;
       
        /// <summary>
        /// Device list and the first entry cast to CyFX2Device; every transfer goes through
        /// mydevice's control endpoint.
        /// </summary>
        public static USBDeviceList myusbdevicelist;
        public static CyFX2Device mydevice;

        private static Form1 mainform;

        /// <summary>
        /// Holds the 5x5 grid of read-back text boxes that initial_configure fills and colours.
        /// </summary>
        private static textbox_read_usb_collection my_textbox_read_usb_collection;
 

        /// <summary>

        /// The main entry point for the application.

        /// </summary>

        [STAThread]
        static void Main(string[] args)
        {

            Application.EnableVisualStyles();

            Application.SetCompatibleTextRenderingDefault(false);
            mainform = new Form1();
            // Scroll bars start at code 63, the lowest gain; the text boxes below are filled by
            // hand because ValueChanged is not wired yet.
            mainform.vScrollBar1.Value = gain1;
            mainform.vScrollBar2.Value = gain2;

            mainform.textBox_gc1.Text = String.Format("GC: {0}", mainform.vScrollBar1.Value);
            mainform.textBox_gc2.Text = String.Format("GC: {0}", mainform.vScrollBar2.Value);
            // Code 63 gives (40 - 63) / 2.0 = -11.5, shown as "gain: -11.50".
            mainform.textBox_g1.Text = String.Format("gain: {0:f}", (40 - mainform.vScrollBar1.Value) / 2.0f);
            mainform.textBox_g2.Text = String.Format("gain: {0:f}", (40 - mainform.vScrollBar2.Value) / 2.0f);


            // Channel-B controls start hidden; radioButton_5202_Click shows them.
            mainform.label2.Visible = false;
            mainform.vScrollBar2.Visible = false;
            mainform.textBox_gc2.Visible = false;
            mainform.textBox_g2.Visible = false;
            

            mainform.panel2.Visible = false;
            mainform.radioButton_pm_performance.Checked = true;
            mainform.radioButton_SPI.Checked = true;
            mainform.radioButton_latch.Checked = true;
            mainform.groupBox_latch_mode.Visible = false;
            mainform.groupBox_ud_mode.Visible = false;
            // Moves the up/down group up on the form, so it sits where the hidden latch group
            // would be.
            mainform.groupBox_ud_mode.Top = 239;


            // The text is set before the items are added, so no SelectedIndexChanged fires during
            // setup and code_value_change keeps its default of 1.
            mainform.comboBox_gain_step.Text = "0.5dB";
            mainform.comboBox_gain_step.Items.Add("0.5dB");
            mainform.comboBox_gain_step.Items.Add("1.0dB");
            mainform.comboBox_gain_step.Items.Add("2.0dB");
            mainform.comboBox_gain_step.Items.Add("4.0dB");



            mainform.button_program.Click += new EventHandler(button_program_Click);

            mainform.radioButton1.Click += new EventHandler(radioButton1_Click);
            mainform.radioButton2.Click += new EventHandler(radioButton2_Click);
            mainform.radioButton3.Click += new EventHandler(radioButton3_Click);
            mainform.radioButton4.Click += new EventHandler(radioButton4_Click);
            mainform.radioButton5.Click += new EventHandler(radioButton5_Click);
            mainform.radioButton6.Click += new EventHandler(radioButton6_Click);
            mainform.radioButton7.Click += new EventHandler(radioButton7_Click);
            mainform.radioButton8.Click += new EventHandler(radioButton8_Click);


            mainform.radioButton_5201.Click += new EventHandler(radioButton_5201_Click);
            mainform.radioButton_5202.Click += new EventHandler(radioButton_5202_Click);

            mainform.vScrollBar1.ValueChanged += new EventHandler(vScrollBar1_ValueChanged);
            mainform.vScrollBar2.ValueChanged += new EventHandler(vScrollBar2_ValueChanged);

            // All five interface and power-mode buttons share one handler, which rebuilds the
            // whole mode byte from the current radio states.
            mainform.radioButton_parallel.Click += new EventHandler(modes);
            mainform.radioButton_SPI.Click += new EventHandler(modes);
            mainform.radioButton_ud.Click += new EventHandler(modes);
            mainform.radioButton_pm_performance.Click += new EventHandler(modes);
            mainform.radioButton_pm_power.Click += new EventHandler(modes);

            mainform.radioButton_transparent.Click += new EventHandler(par_pin_functions);
            mainform.radioButton_latch.Click += new EventHandler(par_pin_functions);

            // The increase and decrease buttons of each channel share one handler, which tells
            // them apart by the button text.
            mainform.button_dec_gain_A.Click += new EventHandler(up_down_a);
            mainform.button_inc_gain_A.Click += new EventHandler(up_down_a);

            mainform.button_dec_gain_B.Click += new EventHandler(up_down_b);
            mainform.button_inc_gain_B.Click += new EventHandler(up_down_b);



            mainform.checkBox_fast_attack_1.Click += new EventHandler(checkBox_fast_attack_1_Click);
            mainform.checkBox_fast_attack_2.Click += new EventHandler(checkBox_fast_attack_2_Click);


            // Setting Checked does not raise Click, so fa1 and fa2 stay at their initial 0; that
            // matches the first button of each group.
            mainform.radioButton1.Checked = true;
            mainform.radioButton8.Checked = true;


            mainform.comboBox_gain_step.SelectedIndexChanged += new EventHandler(comboBox_gain_step_SelectedIndexChanged);





            my_textbox_read_usb_collection = new textbox_read_usb_collection(mainform);
            mainform.textBox_gc1.KeyDown += new KeyEventHandler(textBox_gc1_KeyDown);
            mainform.textBox_gc2.KeyDown += new KeyEventHandler(textBox_gc2_KeyDown);

            // Column-major layout: i chooses the column (left = 20 + 109*i) and j the row (top =
            // 600 + 25*j). Collection index k therefore sits in column k/5 and row k%5; index 5 is
            // at (129, 600).
            for (int i=0; i<5; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    my_textbox_read_usb_collection.AddNewTextbox(20+109*i, 600 + 25*j);
                }

            }
            for (int i = 0; i < 25; i++)
            {
                my_textbox_read_usb_collection.get_index(i).Width = 64;
            }

            loaded = false;
            xferdatasuccess = false;
            // The list is filtered to devices bound to the CyUSB driver; the attach and remove
            // events keep the status text and usb_connected up to date.
            myusbdevicelist = new USBDeviceList(CyConst.DEVICES_CYUSB);
            mainform.textBox_USB_status.Text = "ADL5202 eval board not connected";


            myusbdevicelist.DeviceAttached += new EventHandler(myusbdevicelist_DeviceAttached);
            myusbdevicelist.DeviceRemoved += new EventHandler(myusbdevicelist_DeviceRemoved);


            if (myusbdevicelist.Count != 0) usb_connected = true;


            // 630 px cuts off the read-back grid placed at y 600 and below; only the initial_build
            // path shows it by using 770.
            mainform.Height = 630;

            
            if (initial_build)
            {
                mainform.Height = 770;
                initial_configure();
            }





            // Without a device at start-up the window is never run and Main returns.
            if (usb_connected)
            {
                // Passing null event args updates the status text but skips the firmware reload
                // inside the handler, since the load is done just below.
                myusbdevicelist_DeviceAttached(null, null);
                mydevice = myusbdevicelist[0] as CyFX2Device;
                if (args.Length == 0)
                {
                    // The board is held in reset while the firmware file is written to its RAM and
                    // is then released so it runs the new code.
                    mydevice.Reset(1);
                    loaded = mydevice.LoadExternalRam("ADL5202.hex");
                    mydevice.Reset(0);
                    if (!loaded)
                    {
                        MessageBox.Show("Error 1 loading ADL5202.hex");
                        mainform.Close();
                        Application.Exit();
                        return;
                    }

                    // Sends the start-up gains over SPI (SPI is checked above) before the form
                    // appears.
                    button_program_Click(null,null);
                    // Clears as many bytes as the last transfer length; after the SPI program that
                    // is all 25.
                    for(int i=0; i<buf_len; i++) buf[i]=0;
                    buf_len=25;

                    mydevice.ControlEndPt.Target = CyConst.TGT_DEVICE;
                    mydevice.ControlEndPt.ReqType = CyConst.REQ_VENDOR;
                    mydevice.ControlEndPt.Direction = CyConst.DIR_TO_DEVICE;
                    // Separate start-up request with fixed value and index fields, sending the 25
                    // cleared bytes; the form runs only if it succeeds.
                    mydevice.ControlEndPt.ReqCode = 0xDE;
                    mydevice.ControlEndPt.Value = 0x8C00;
                    mydevice.ControlEndPt.Index = 172;
                    xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);


                    if (xferdatasuccess)
                    {
                        // Sends the current interface and power mode once, so the board matches
                        // the radio buttons before the user touches them.
                        modes(null, null);
                        Application.Run(mainform);
                    }
                    else MessageBox.Show("Error calling mydevice.ControlEndPt.XferData(ref buf, ref buf_len))");

                }

                if (args.Length!= 0)
                {
                    // "initiate" only reloads the firmware and exits; the board is not reset
                    // around this load, unlike the no-argument path.
                    if (args[0] == "initiate")
                    {
                        loaded = mydevice.LoadExternalRam("ADL5202.hex");
                        if (!loaded)
                        {
                            MessageBox.Show("Error 2 loading ADL5202.hex");
                            mainform.Close();
                            Application.Exit();
                        }
                        mainform.Close();
                        Application.Exit();
                        return;
                    }
                    // Command-line form is gain A, gain B, fast-attack A, fast-attack B. All four
                    // must be present, since a missing one throws IndexOutOfRangeException and
                    // non-numeric text makes Int32.Parse throw.
                    gain1 = Int32.Parse(args[0]);
                    gain2 = Int32.Parse(args[1]);
                    fa1 = Int32.Parse(args[2]);
                    fa2 = Int32.Parse(args[3]);
                    // Sends the parsed values through the normal SPI path, then exits without
                    // showing the form.
                    button_program_Click(null, null);
                    mainform.Close();
                    Application.Exit();
                }
            }
        }



        /// <summary>
        /// First re-sends the SPI gains (this clears buf in SPI mode), then reuses buf[0] for the
        /// channel-B fast-attack flag and buf[1] = 1, and sends request 0xD6 with the current
        /// buf_len.
        /// </summary>
        private static void checkBox_fast_attack_2_Click(object sender, EventArgs e)
        {
            button_program_Click(null,null);
            if (mainform.checkBox_fast_attack_2.Checked) buf[0] = 1;
            else buf[0] = 0;
            buf[1] = 1;
            
            mydevice.ControlEndPt.Target = CyConst.TGT_DEVICE;
            mydevice.ControlEndPt.ReqType = CyConst.REQ_VENDOR;
            mydevice.ControlEndPt.Direction = CyConst.DIR_TO_DEVICE;
            mydevice.ControlEndPt.Value = 0;
            mydevice.ControlEndPt.Index = 0;
            mydevice.ControlEndPt.ReqCode = 0xD6;
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);
        }
        /// <summary>
        /// Like the channel-B handler, but uses request 0xD5, and buf[1] is chosen by the selected
        /// device button, 0 for 5201 and 1 for 5202.
        /// </summary>
        private static void checkBox_fast_attack_1_Click(object sender, EventArgs e)
        {
            button_program_Click(null, null);
            if (mainform.checkBox_fast_attack_1.Checked) buf[0] = 1;
            else buf[0] = 0;
            if (mainform.radioButton_5201.Checked) buf[1] =0;
            if (mainform.radioButton_5202.Checked) buf[1] =1;

            mydevice.ControlEndPt.Target = CyConst.TGT_DEVICE;
            mydevice.ControlEndPt.ReqType = CyConst.REQ_VENDOR;
            mydevice.ControlEndPt.Direction = CyConst.DIR_TO_DEVICE;
            mydevice.ControlEndPt.Value = 0;
            mydevice.ControlEndPt.Index = 0;
            mydevice.ControlEndPt.ReqCode = 0xD5;
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);

         }
        /// <summary>
        /// Sets the up/down step and sends a 2-byte request 0xD7: buf[0] is the step setting for
        /// the chosen list item, buf[1] is the device selector. Both device buttons give the same
        /// step byte, and an index of -1 leaves buf[0] as it was.
        /// </summary>
        private static void comboBox_gain_step_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mainform.comboBox_gain_step.SelectedIndex == 0)
            {
                code_value_change = 1;
                if (mainform.radioButton_5201.Checked) buf[0] = 0;
                if (mainform.radioButton_5202.Checked) buf[0] = 0;
            }
            else if (mainform.comboBox_gain_step.SelectedIndex == 1)
            {
                code_value_change = 2;
                if (mainform.radioButton_5201.Checked) buf[0] = 8;
                if (mainform.radioButton_5202.Checked) buf[0] = 8;
            }
            else if (mainform.comboBox_gain_step.SelectedIndex == 2)
            {
                code_value_change = 4;
                if (mainform.radioButton_5201.Checked) buf[0] = 4;
                if (mainform.radioButton_5202.Checked) buf[0] = 4;

            }
            else if (mainform.comboBox_gain_step.SelectedIndex == 3)
            {
                code_value_change = 8;
                if (mainform.radioButton_5201.Checked) buf[0] = 12;
                if (mainform.radioButton_5202.Checked) buf[0] = 12;
            }




            if (mainform.radioButton_5201.Checked) buf[1] = 0;
            if (mainform.radioButton_5202.Checked) buf[1] = 1;
            
            
            buf_len = 2;
            mydevice.ControlEndPt.Target = CyConst.TGT_DEVICE;
            mydevice.ControlEndPt.ReqType = CyConst.REQ_VENDOR;
            mydevice.ControlEndPt.Direction = CyConst.DIR_TO_DEVICE;
            mydevice.ControlEndPt.Value = 0;
            mydevice.ControlEndPt.Index = 0;
            mydevice.ControlEndPt.ReqCode = 0xD7;
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);
        }

        /// <summary>
        /// Builds the mode byte from scratch in buf[0]: 0x00 parallel, 0x40 SPI, 0x20 up/down, plus
        /// 0x80 in power mode. SPI with power mode gives 0xC0. It also shows only the panels for
        /// that mode and sends it as request 0xD8 with the device selector in buf[1].
        /// </summary>
        private static void modes(object sender, EventArgs e)
        {
            if (mainform.radioButton_parallel.Checked)
            {
                mainform.panel1.Visible = false;
                mainform.panel2.Visible = false;
                mainform.groupBox_latch_mode.Visible = true;
                mainform.groupBox_ud_mode.Visible = false;
                buf[0] = 0;
            }
            if(mainform.radioButton_SPI.Checked)
            {
                // Panel2 holds channel B, so SPI shows it only when 5202 is selected.
                if (mainform.radioButton_5201.Checked)
                {
                    mainform.panel1.Visible = true;
                    mainform.panel2.Visible = false;
                }
                if (mainform.radioButton_5202.Checked)
                {
                    mainform.panel1.Visible = true;
                    mainform.panel2.Visible = true;
                }
                mainform.groupBox_latch_mode.Visible = false;
                mainform.groupBox_ud_mode.Visible = false;
                buf[0] = 0x40;
            }
            if (mainform.radioButton_ud.Checked)
            {
                mainform.panel1.Visible = false;
                mainform.panel2.Visible = false;
                mainform.groupBox_latch_mode.Visible = false;
                if (mainform.radioButton_5201.Checked)
                {
                    mainform.button_inc_gain_B.Visible = false;
                    mainform.button_dec_gain_B.Visible = false;
                }
                if (mainform.radioButton_5202.Checked)
                {
                    mainform.button_inc_gain_B.Visible = true;
                    mainform.button_dec_gain_B.Visible = true;
                }
                mainform.groupBox_ud_mode.Visible = true;

                buf[0] = 0x20;
            }
            // Added after the interface value, so it must come after the three blocks above;
            // either device button adds 0x80 once.
            if (mainform.radioButton_pm_power.Checked)
            {
                if (mainform.radioButton_5201.Checked)
                    buf[0] += 0x80;
                if (mainform.radioButton_5202.Checked)
                    buf[0] += 0x80;
            }
            
            
            buf_len = 2;
            if (mainform.radioButton_5201.Checked) buf[1] = 0;
            if (mainform.radioButton_5202.Checked) buf[1] = 1;

            mydevice.ControlEndPt.Target = CyConst.TGT_DEVICE;
            mydevice.ControlEndPt.ReqType = CyConst.REQ_VENDOR;
            mydevice.ControlEndPt.Direction = CyConst.DIR_TO_DEVICE;
            mydevice.ControlEndPt.Value = 0;
            mydevice.ControlEndPt.Index = 0;
            mydevice.ControlEndPt.ReqCode = 0xD8;
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);
        }



     /// <summary>
     /// Acts only in up/down mode. sender.ToString() includes the button's Text, so the text
     /// decides the direction. A higher gain means a lower code, which is why "inc gain" lowers the
     /// scroll bar.
     /// </summary>
     static private void up_down_a(object sender, EventArgs e)
        {
            if (mainform.radioButton_ud.Checked)
            {
                if (sender.ToString().Contains("inc gain"))
                {
                    // buf[0] is set before the scroll bar moves; ValueChanged does not touch buf
                    // in up/down mode, so the byte is still here when it is sent.
                    buf[0] = 0;
                    // Example: value 3 with step 4 gives -1, so the bar stays put, but the request
                    // below is still sent.
                    if (mainform.vScrollBar1.Value - code_value_change >= 0) mainform.vScrollBar1.Value -= code_value_change;

                }
                if (sender.ToString().Contains("dec gain"))
                {

                    if (mainform.radioButton_5201.Checked) buf[0] = 1;
                    if (mainform.radioButton_5202.Checked) buf[0] = 2;
                    // 63 is the highest code; the ValueChanged it raises updates gain1 and the
                    // labels.
                    if (mainform.vScrollBar1.Value + code_value_change <= 63) mainform.vScrollBar1.Value += code_value_change;
                }
            buf_len = 2;



            if (mainform.radioButton_5201.Checked) buf[1] = 0;
            if (mainform.radioButton_5202.Checked) buf[1] = 1;




            mydevice.ControlEndPt.Target = CyConst.TGT_DEVICE;
            mydevice.ControlEndPt.ReqType = CyConst.REQ_VENDOR;
            mydevice.ControlEndPt.Direction = CyConst.DIR_TO_DEVICE;
            mydevice.ControlEndPt.Value = 0;
            mydevice.ControlEndPt.Index = 0xFF;
            mydevice.ControlEndPt.ReqCode = 0xD9;
            // Request 0xD9 with a 2-byte payload: direction in buf[0] and the device selector in
            // buf[1].
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);
            }


        }
     /// <summary>
     /// Channel-B version of up_down_a. It sends only buf[0] (0 for increase, 32 for decrease) as
     /// request 0xDA, with no device byte.
     /// </summary>
     static private void up_down_b(object sender, EventArgs e)
        {
                        if(mainform.radioButton_ud.Checked)
            {

            if (sender.ToString().Contains("inc gain"))
            {
                buf[0] = 0;
                if (mainform.vScrollBar2.Value - code_value_change >= 0) mainform.vScrollBar2.Value -= code_value_change;

            }
            if (sender.ToString().Contains("dec gain"))
            {

                buf[0] = 32;
                if (mainform.vScrollBar2.Value + code_value_change <= 63) mainform.vScrollBar2.Value += code_value_change;
            }
            buf_len = 1;
            mydevice.ControlEndPt.Target = CyConst.TGT_DEVICE;
            mydevice.ControlEndPt.ReqType = CyConst.REQ_VENDOR;
            mydevice.ControlEndPt.Direction = CyConst.DIR_TO_DEVICE;
            mydevice.ControlEndPt.Value = 0;
            mydevice.ControlEndPt.Index = 0xFF;
            mydevice.ControlEndPt.ReqCode = 0xDA;
            xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);

            }
        }

        /// <summary>
        /// Acts only in parallel mode. It spreads the gain-code bits over three pin bytes and sends
        /// them as request 0xDB, and it is called from the latch/transparent buttons and from
        /// scroll-bar changes.
        /// </summary>
        private static void par_pin_functions(object sender, EventArgs e)
        {
            if (mainform.radioButton_parallel.Checked)
            {
                mainform.groupBox_latch_mode.Visible = true;

                // All three bytes are cleared first because the bits below are only ORed in.
                buf[0] = 0;
                buf[1] = 0;
                buf[2] = 0;
                if (mainform.radioButton_5201.Checked)
                {


                    if ((gain1 & 0x01) == 0x01) buf[1] = (byte)(buf[0] | 0x01);
                    // For 5201, gain bits 0x02–0x20 land on buf[0] in reverse order; code 6
                    // (0x02|0x04) gives 0x10|0x08 = 0x18.
                    if ((gain1 & 0x02) == 0x02) buf[0] = (byte)(buf[0] | 0x10);
                    if ((gain1 & 0x04) == 0x04) buf[0] = (byte)(buf[0] | 0x08);
                    if ((gain1 & 0x08) == 0x08) buf[0] = (byte)(buf[0] | 0x04);
                    if ((gain1 & 0x10) == 0x10) buf[0] = (byte)(buf[0] | 0x02);
                    if ((gain1 & 0x20) == 0x20) buf[0] = (byte)(buf[0] | 0x01);

                    if (mainform.radioButton_latch.Checked) buf[1] +=  0x02;

                }
                if (mainform.radioButton_5202.Checked)
                {
                    // For 5202, gain1 bits 0x01–0x08 move up one place into buf[0] (0x02–0x10),
                    // and bits 0x10 and 0x20 go to buf[2] as 0x40 and 0x80.
                    if ((gain1 & 0x01) == 0x01) buf[0] = (byte)(buf[0] | 0x02);
                    if ((gain1 & 0x02) == 0x02) buf[0] = (byte)(buf[0] | 0x04);
                    if ((gain1 & 0x04) == 0x04) buf[0] = (byte)(buf[0] | 0x08);
                    if ((gain1 & 0x08) == 0x08) buf[0] = (byte)(buf[0] | 0x10);
                    if ((gain1 & 0x10) == 0x10) buf[2] = (byte)(buf[2] | 0x40);
                    if ((gain1 & 0x20) == 0x20) buf[2] = (byte)(buf[2] | 0x80);

                    // gain2 bits land reversed on buf[1] 0x20–0x01, which leaves 0x40 free for the
                    // latch flag.
                    if ((gain2 & 0x01) == 0x01) buf[1] = (byte)(buf[1] | 0x20);
                    if ((gain2 & 0x02) == 0x02) buf[1] = (byte)(buf[1] | 0x10);
                    if ((gain2 & 0x04) == 0x04) buf[1] = (byte)(buf[1] | 0x08);
                    if ((gain2 & 0x08) == 0x08) buf[1] = (byte)(buf[1] | 0x04);
                    if ((gain2 & 0x10) == 0x10) buf[1] = (byte)(buf[1] | 0x02);
                    if ((gain2 & 0x20) == 0x20) buf[1] = (byte)(buf[1] | 0x01);
                    // Latch bits use positions not taken by gain bits. Example: gain1 63, gain2 0
                    // and latch give buf[0] = 0x1E + 1 = 0x1F, buf[1] = 0x40 and buf[2] = 0xC0.
                    if (mainform.radioButton_latch.Checked)
                    {
                        buf[0] += 0x01;
                        buf[1] += 0x40;
                    }
                }

                buf_len = 3;
                mydevice.ControlEndPt.Target = CyConst.TGT_DEVICE;
                mydevice.ControlEndPt.ReqType = CyConst.REQ_VENDOR;
                mydevice.ControlEndPt.Direction = CyConst.DIR_TO_DEVICE;
                mydevice.ControlEndPt.Value = 0;
                mydevice.ControlEndPt.Index = 0xFF;
                mydevice.ControlEndPt.ReqCode = 0xDB;
                xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);
            }
        }


        /// <summary>
        /// Only changes which controls are visible; nothing is sent, so the board learns the device
        /// choice with the next transfer that writes the selector.
        /// </summary>
        static private void radioButton_5202_Click(object sender, EventArgs e)
        {
            mainform.label2.Visible = true;
            mainform.vScrollBar2.Visible = true;
            mainform.textBox_gc2.Visible = true;
            mainform.textBox_g2.Visible = true;
            if (mainform.radioButton_SPI.Checked)
                mainform.panel2.Visible = true;
            mainform.button_inc_gain_B.Visible = true;
            mainform.button_dec_gain_B.Visible = true;
            

        }

        static private void radioButton_5201_Click(object sender, EventArgs e)
        {
         
            mainform.label2.Visible = false;
            mainform.vScrollBar2.Visible = false;
            mainform.textBox_gc2.Visible = false;
            mainform.textBox_g2.Visible = false;
           mainform.panel2.Visible = false;
            mainform.button_inc_gain_B.Visible = false;
            mainform.button_dec_gain_B.Visible = false;

        }

        /// <summary>
        /// On Enter, parses the typed number; text still in the "GC: n" form fails to parse and is
        /// ignored. 12.7 becomes 12, and values outside 0–63 are dropped. The scroll bar's
        /// ValueChanged then sends the value and rewrites the text, but only if the value actually
        /// changed.
        /// </summary>
        static private void textBox_gc2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                float value;
                if (float.TryParse(mainform.textBox_gc2.Text, out value) && value >= 0 && value <= 63)
                {
                    mainform.vScrollBar2.Value = (int)value;
                }
            }
        }

        static private void textBox_gc1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                float value;
                if (float.TryParse(mainform.textBox_gc1.Text, out value) && value >= 0 && value <= 63)
                {
                    mainform.vScrollBar1.Value = (int)value;
                }
            }
        }


        /// <summary>
        /// Central path for a channel-B gain change from the bar, a key entry or the buttons: it
        /// stores the code, sends it over whichever interface is selected (nothing is sent in
        /// up/down mode), and then refreshes both labels.
        /// </summary>
        static private void vScrollBar2_ValueChanged(object sender, EventArgs e)
        {
          
            gain2 = mainform.vScrollBar2.Value;


            if (mainform.radioButton_SPI.Checked) button_program_Click(null, null);
            if (mainform.radioButton_parallel.Checked) par_pin_functions(null, null);
            mainform.textBox_gc2.Text = String.Format("GC: {0}", mainform.vScrollBar2.Value);
            mainform.textBox_g2.Text = String.Format("gain: {0:f}", (40 - mainform.vScrollBar2.Value) / 2.0f);
        }

        /// <summary>
        /// Same as the channel-B handler, for gain1 and the channel-A labels.
        /// </summary>
        static private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            gain1 = mainform.vScrollBar1.Value;

            if (mainform.radioButton_SPI.Checked) button_program_Click(null, null);
            if (mainform.radioButton_parallel.Checked) par_pin_functions(null, null);
            mainform.textBox_gc1.Text = String.Format("GC: {0}", mainform.vScrollBar1.Value);
            mainform.textBox_g1.Text = String.Format("gain: {0:f}", (40 - mainform.vScrollBar1.Value) / 2.0f);
        }

        /// <summary>
        /// Fast-attack selectors only store 0–3; the value reaches the board on the next
        /// button_program_Click.
        /// </summary>
        static private void radioButton8_Click(object sender, EventArgs e)
        {
            fa2 = 0x0;
        }

        static private void radioButton7_Click(object sender, EventArgs e)
        {
            fa2 = 0x01;
        }

        static private void radioButton6_Click(object sender, EventArgs e)
        {
            fa2 = 0x02;
        }

        static private void radioButton5_Click(object sender, EventArgs e)
        {
            fa2 = 0x03;
        }

        static private void radioButton4_Click(object sender, EventArgs e)
        {
            fa1 = 0x03;
        }

        static private void radioButton3_Click(object sender, EventArgs e)
        {
            fa1 = 0x02;
        }

        static private void radioButton2_Click(object sender, EventArgs e)
        {
            fa1 = 0x01;
        }

        static private void radioButton1_Click(object sender, EventArgs e)
        {
            fa1 = 0x0;
        }

        /// <summary>
        /// Sends a 25-byte request 0xDD only in SPI mode. Byte 0 is gain1 + 0x40*fa1 (code 63 with
        /// fast-attack 2 gives 63 + 128 = 191), byte 1 is the same for channel B, and byte 14
        /// selects the device. Gains of at most 63 and fast-attack of at most 3 keep each byte
        /// within 255.
        /// </summary>
        static private void button_program_Click(object sender, EventArgs e)
        {
            if (mainform.radioButton_SPI.Checked)
            {
                // All 25 bytes are cleared so that leftovers from earlier short requests are not
                // sent.
                for (int i = 0; i < 25; i++) buf[i] = 0;
                if (mainform.radioButton_5201.Checked)
                {
                    buf[0] = (byte)(gain1 + 0x40 * fa1);
                    buf[1] = 0;
                    buf[14] = 0;
                }
                if (mainform.radioButton_5202.Checked)
                {
                    buf[0] = (byte)(gain1 + 0x40 * fa1);
                    buf[1] = (byte)(gain2 + 0x40 * fa2);
                    buf[14] = 1;
                }
                buf_len = 25;

                mydevice.ControlEndPt.Target = CyConst.TGT_DEVICE;
                mydevice.ControlEndPt.ReqType = CyConst.REQ_VENDOR;
                mydevice.ControlEndPt.Direction = CyConst.DIR_TO_DEVICE;
                mydevice.ControlEndPt.Value = 0;
                mydevice.ControlEndPt.Index = 0;
                mydevice.ControlEndPt.ReqCode = 0xDD;
                xferdatasuccess = mydevice.ControlEndPt.XferData(ref buf, ref buf_len);
            }
        }

        /// <summary>
        /// Resets the board and reloads its firmware, writes a fixed 25-byte configuration (0xDC,
        /// index 0xFE), and reads it back into buf (0xDC, index 0xFD). It then shows and checks
        /// each byte in the text-box grid.
        /// </summary>
        static private void initial_configure()
        {

            mydevice = myusbdevicelist[0] as CyFX2Device;
            mydevice.Reset(1);
            loaded = mydevice.LoadExternalRam("ADL5202.hex");
            mydevice.Reset(0);

            
          
            buf[0] = 0xc0;
            buf[1] = 0x56;
            buf[2] = 0x4;
            buf[3] = 0x50;
            buf[4] = 0x70;
            buf[5] = 0x00;
            buf[6] = 0x00;
            buf[7] = 0x00;
            buf[8] = 0x00;
            buf[9] = 0x41;
            buf[10] = 0x44;
            buf[11] = 0x49;
            buf[12] = 0x5f;

            int i;
            
            // The name fills bytes 13 onward, and the rest up to byte 24 gets the filler; with 7
            // characters that is bytes 13–19, then 20–24.
            for (i = 13; i < device_generic.Length + 13; i++)
            {
                buf[i] = (byte)device_generic.ToCharArray()[i - 13];
            }
            for (i = device_generic.Length + 13; i < 25; i++)
            {
                buf[i] = 0x5f;
            }
            buf_len = 25;



            mydevice.ControlEndPt.Target = CyConst.TGT_DEVICE;
            mydevice.ControlEndPt.ReqType = CyConst.REQ_VENDOR;
            mydevice.ControlEndPt.Direction = CyConst.DIR_TO_DEVICE;
            mydevice.ControlEndPt.Value = 0;
            mydevice.ControlEndPt.Index = 0xFE;
            mydevice.ControlEndPt.ReqCode = 0xDC;
            mydevice.ControlEndPt.XferData(ref buf, ref buf_len);



            // buf is cleared before the read so that bytes the device does not return show as 0,
            // not as the values just written.
            for (i = 0; i < 25; i++) buf[i] = 0;
            buf_len = 25;

            mydevice.ControlEndPt.Target = CyConst.TGT_DEVICE;
            mydevice.ControlEndPt.ReqType = CyConst.REQ_VENDOR;
            mydevice.ControlEndPt.Direction = CyConst.DIR_FROM_DEVICE;
            mydevice.ControlEndPt.Value = 0;
            mydevice.ControlEndPt.Index = 0xFD;
            mydevice.ControlEndPt.ReqCode = 0xDC;
            mydevice.ControlEndPt.XferData(ref buf, ref buf_len);
            

            for (i = 0; i < 9; i++)
            {

                // The first 9 bytes are shown as lowercase hex with no padding, so 0x04 shows "4"
                // and 0xC0 shows "c0", the same form used in the expected table below.
                my_textbox_read_usb_collection.get_index(i).Text = String.Format("{0:x}", buf[i]);
    
            }
            for (i = 9; i < 25; i++)
            {
                my_textbox_read_usb_collection.get_index(i).Text = ""+((char)buf[i]);
            }


            string[] strings = new string[25] { "c0", "56", "4", "50", "70", "0", "0", "0", "0", "A", "D", "I", "_", "A", "D", "L", "5", "2", "0", "1", "_", "_", "_", "_", "_" };
            // Each box turns green when its read-back text equals the expected entry at the same
            // index, otherwise red.
            for (i=0; i<25;i++)
            {
                if (my_textbox_read_usb_collection.get_index(i).Text == strings[i]) my_textbox_read_usb_collection.get_index(i).BackColor = System.Drawing.Color.Green;
                else my_textbox_read_usb_collection.get_index(i).BackColor = System.Drawing.Color.Red;
            }
   
        }
        /// <summary>
        /// Only clears the flag and status; mydevice still refers to the removed device.
        /// </summary>
        private static void myusbdevicelist_DeviceRemoved(object sender, EventArgs e)
        {
            usb_connected = false;
            mainform.textBox_USB_status.Text = "ADL5202 eval board not connected";

        }

        /// <summary>
        /// A real attach event (non-null args) takes the first device in the list and reloads its
        /// firmware under reset; Main's own call with null only updates the status.
        /// </summary>
        private static void myusbdevicelist_DeviceAttached(object sender, EventArgs e)
        {
            usb_connected = true;
            mainform.textBox_USB_status.Text = "ADL5202 eval board connected";
            if (e != null)
            {
                mydevice = myusbdevicelist[0] as CyFX2Device;
                mydevice.Reset(1);
                loaded = mydevice.LoadExternalRam("ADL5202.hex");
                mydevice.Reset(0);
            }


        }




    }
}
