/*
 * Runs the eval board program's own entry point inside the test process, printing the board's
 * traffic to a captured console, and checks both what the window shows and which requests reach
 * the board. Run drives each start: it schedules work for the first idle moment of the message
 * loop, invokes the entry point, then restores the console and drains the queue. Transfers and
 * Last parse the captured text into "code bytes" strings that the tests compare against exact byte
 * patterns. Test parallelization is disabled for the assembly because runs share Console.Out, the
 * current directory, Application.Idle and the program's static device list.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ADL5202_rev0.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so the captured text starts empty per test but
    /// accumulates across several Run calls within one test.
    /// </summary>
    public class ProgramTests
    {
        // What the board's stand-in printed during this test.
        private readonly StringWriter board = new StringWriter();

        // Runs the program's own entry point with args; once its window is idle, act works on it and the window is closed;
        // what the run left in the message queue (Application.Exit's quit, closed windows) is handled, as the end of its process would.
        private string Run(Action<Form1> act, params string[] args)
        {
            // Saved so the real console comes back even if the entry point throws.
            TextWriter stdout = Console.Out;
            ExceptionDispatchInfo failure = null;
            bool acted = false;
            EventHandler idle = null;
            // The handler removes itself first, so it fires once, on the first idle after the
            // window has been shown.
            idle = (sender, e) =>
            {
                Application.Idle -= idle;
                // The newest open form is taken; if it is not a Form1, act receives null, which
                // lets a test assert that another window came up instead.
                Form form = Application.OpenForms[Application.OpenForms.Count - 1];
                try
                {
                    act(form as Form1);
                    acted = true;
                }
                catch (Exception ex)
                {
                    // An exception thrown inside the message loop is captured rather than left to
                    // the loop, then rethrown with its stack trace once the run has ended.
                    failure = ExceptionDispatchInfo.Capture(ex);
                }
                form.Close();
            };
            Application.Idle += idle;
            Console.SetOut(board);
            try
            {
                // Blocks until the program's message loop ends, which happens when the idle
                // handler closes the form, or at once for a command-line run.
                typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(stdout);
                // Unsubscribed again in case the idle never fired, so a stale handler cannot act
                // on a later test's run.
                Application.Idle -= idle;
                Application.DoEvents();
            }
            failure?.Throw();
            // A null act means a run that opens no window, so not having acted is not a failure
            // then.
            Assert.True(acted || act == null, "the window did not open");
            // Returns everything printed during this test so far, including earlier runs, not just
            // this run.
            return board.ToString();
        }

        // The requests the board received, in order, as "DD 54 00 ..." (request code, then the bytes).
        private string[] Transfers()
        {
            // "XferData 0x" is 11 characters, so Substring(11, 2) is the two-digit request code
            // and the payload is the text after ": "; for example "XferData 0xDD ...: 54 00"
            // becomes "DD 54 00".
            return board.ToString().Split('\n').Where(line => line.StartsWith("XferData 0x"))
                .Select(line => line.Substring(11, 2) + " " + line.Substring(line.IndexOf(": ") + 2).Trim()).ToArray();
        }

        // The bytes of the last request with this code, as "54 00 ...".
        private string Last(string code)
        {
            // LINQ's Last throws if no request has this code; Substring(3) drops the code and its
            // space.
            return Transfers().Last(transfer => transfer.StartsWith(code + " ")).Substring(3);
        }

        private static void PressEnter(TextBox box, string text)
        {
            box.Text = text;
            // OnKeyDown is protected, so it is reached by reflection to raise KeyDown with Enter
            // without a real keystroke or focus.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        private static void Click(CheckBox box)
        {
            // CheckBox has no PerformClick; its protected OnClick toggles Checked and raises Click
            // as a user click would.
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(box, new object[] { EventArgs.Empty });
        }

        private static string Zeros(int count)
        {
            // Zeros(3) gives "00 00 00"; Zeros(0) gives an empty string.
            return string.Join(" ", Enumerable.Repeat("00", count));
        }

        [Fact]
        public void StartLoadsFirmwareAndOpensTheWindowConnected()
        {
            string status = null;
            string output = Run(form => status = form.textBox_USB_status.Text);

            Assert.Equal("ADL5202 eval board connected", status);
            string[] lines = output.Split('\n').Select(line => line.Trim()).ToArray();
            // Only the first three lines are pinned: reset, firmware load, then release from
            // reset.
            Assert.Equal(new[] { "Reset 1", "LoadExternalRam ADL5202.hex: True", "Reset 0" }, lines.Take(3));
            Assert.Contains("XferData 0xDE value 0x8C00 index 172 to device", output);
            // At startup the board receives exactly three requests, in this order.
            Assert.Equal(new[] { "DD", "DE", "D8" }, Transfers().Select(transfer => transfer.Substring(0, 2)));

            // The board is unplugged and plugged back in while the window is open.
            string[] statuses = new string[2];
            output = Run(form =>
            {
                // The program's device list is a public static field, read by reflection so the
                // test can unplug and replug the board while the window stays open.
                var boards = (CyUSB.USBDeviceList)typeof(Form1).Assembly.GetType("ADL5202_rev0.Program")
                    .GetField("myusbdevicelist").GetValue(null);
                boards.Unplug();
                statuses[0] = form.textBox_USB_status.Text;
                boards.PlugIn();
                statuses[1] = form.textBox_USB_status.Text;
                form.button_program.PerformClick();
            });
            Assert.Equal(new[] { "ADL5202 eval board not connected", "ADL5202 eval board connected" }, statuses);
            // The text is cut at "Board plugged in" because the captured output also holds the
            // first run; the firmware sequence must follow that line again.
            lines = output.Substring(output.IndexOf("Board plugged in")).Split('\n').Select(line => line.Trim()).ToArray();
            Assert.Equal(new[] { "Reset 1", "LoadExternalRam ADL5202.hex: True", "Reset 0" }, lines.Skip(1).Take(3));
            Assert.Contains(" to device: ", lines.Last(line => line.StartsWith("XferData 0xDD")));
        }

        [Fact]
        public void StartWithoutFirmwareShowsTheErrorAndSendsNothing()
        {
            // A fresh empty folder as current directory means ADL5202.hex cannot be found there,
            // so the firmware load fails.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string home = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                // The test expects the newest window to be something other than Form1 when the
                // firmware is missing.
                Run(messageBox => Assert.Null(messageBox));
            }
            finally
            {
                Environment.CurrentDirectory = home;
                Directory.Delete(folder);
            }

            Assert.Contains("LoadExternalRam ADL5202.hex: False", board.ToString());
            Assert.Empty(Transfers());
        }

        [Fact]
        public void CommandLineProgramsTheGainsOrLoadsTheFirmwareWithoutAWindow()
        {
            Run(null, "20", "30", "1", "2");
            // Four gain arguments produce a single DD request and open no window.
            Assert.Equal(new[] { "DD 54 " + Zeros(24) }, Transfers());

            // Index 1 is taken from the text accumulated over both runs; Assert.Single then shows
            // that the "initiate" run added no requests.
            Assert.Equal("LoadExternalRam ADL5202.hex: True", Run(null, "initiate").Split('\n')[1].Trim());
            Assert.Single(Transfers());
        }

        [Fact]
        public void ChoosingThePartShowsOrHidesChannelB()
        {
            Run(form =>
            {
                Control[] channelB = { form.label2, form.vScrollBar2, form.textBox_gc2, form.textBox_g2, form.panel2 };
                form.radioButton_5202.PerformClick();
                Assert.All(channelB, control => Assert.True(control.Visible, control.Name));
                form.radioButton_5201.PerformClick();
                Assert.All(channelB, control => Assert.False(control.Visible, control.Name));
            });
        }

        [Fact]
        public void ScrollBarsSetTheGainCodes()
        {
            Run(form =>
            {
                form.radioButton2.PerformClick();
                form.vScrollBar1.Value = 25;
                Assert.Equal("GC: 25", form.textBox_gc1.Text);
                Assert.Equal("gain: 7.50", form.textBox_g1.Text);
                // Traced: radioButton2 is fast-attack code 1, so 25 + 0x40 = 0x59; the byte after
                // the twelve zeros is 00 for part 5201 and 01 for 5202, as in the D7 and D8
                // checks.
                Assert.Equal("59 00 " + Zeros(12) + " 00 " + Zeros(10), Last("DD"));

                form.radioButton_5202.PerformClick();
                form.radioButton6.PerformClick();
                form.vScrollBar2.Value = 35;
                Assert.Equal("GC: 35", form.textBox_gc2.Text);
                Assert.Equal("gain: 2.50", form.textBox_g2.Text);
                // radioButton6 is code 2 on channel B, so 35 + 0x80 = 0xA3 in the second byte;
                // channel A keeps 0x59.
                Assert.Equal("59 A3 " + Zeros(12) + " 01 " + Zeros(10), Last("DD"));

                form.radioButton_5201.PerformClick();
                form.radioButton_parallel.PerformClick();
                form.vScrollBar1.Value = 37;
                // In parallel mode moving the scroll bar sends a DB request instead of DD.
                Assert.Equal("09 03 00", Last("DB"));
            });
        }

        [Fact]
        public void TypedGainCodeMovesTheScrollBarWhenItIsACode()
        {
            Run(form =>
            {
                PressEnter(form.textBox_gc1, "12");
                Assert.Equal(12, form.vScrollBar1.Value);
                PressEnter(form.textBox_gc1, "64");
                // 64, -1 and non-numeric text are all rejected, so only 0 to 63 moves the bar.
                PressEnter(form.textBox_gc1, "-1");
                PressEnter(form.textBox_gc1, "gain");
                Assert.Equal(12, form.vScrollBar1.Value);

                form.radioButton_5202.PerformClick();
                PressEnter(form.textBox_gc2, "13");
                PressEnter(form.textBox_gc2, "64");
                Assert.Equal(13, form.vScrollBar2.Value);
            });
        }

        [Fact]
        public void ProgramSendsTheChosenFastAttackCodes()
        {
            Run(form =>
            {
                form.radioButton_5202.PerformClick();
                RadioButton[] codesA = { form.radioButton1, form.radioButton2, form.radioButton3, form.radioButton4 };
                // Channel B's buttons are listed in reverse, so each pass gives the two channels
                // different codes; 3 - code below picks the matching value.
                RadioButton[] codesB = { form.radioButton8, form.radioButton7, form.radioButton6, form.radioButton5 };
                for (int code = 0; code < 4; code++)
                {
                    codesA[code].PerformClick();
                    codesB[3 - code].PerformClick();
                    form.button_program.PerformClick();
                    string sent = Last("DD");
                    // The first byte is the gain code plus 0x40 times the fast-attack code; for
                    // example code 3 with gain 20 gives 20 + 192 = 212, "D4".
                    Assert.Equal(form.vScrollBar1.Value + 0x40 * code, Convert.ToInt32(sent.Substring(0, 2), 16));
                    Assert.Equal(form.vScrollBar2.Value + 0x40 * (3 - code), Convert.ToInt32(sent.Substring(3, 2), 16));
                }
            });
        }

        [Fact]
        public void InterfaceAndPowerModeAreSentAndShowTheirControls()
        {
            Run(form =>
            {
                form.radioButton_parallel.PerformClick();
                Assert.Equal("00 00", Last("D8"));
                Assert.True(form.groupBox_latch_mode.Visible && !form.panel1.Visible);

                form.radioButton_ud.PerformClick();
                Assert.Equal("20 00", Last("D8"));
                Assert.True(form.groupBox_ud_mode.Visible && !form.groupBox_latch_mode.Visible);

                form.radioButton_pm_power.PerformClick();
                // The power setting adds 0x80 to the first byte and stays set: it is still in "C0"
                // after the switch to SPI and disappears with performance mode, giving "40".
                Assert.Equal("A0 00", Last("D8"));

                form.radioButton_5202.PerformClick();
                form.radioButton_SPI.PerformClick();
                Assert.Equal("C0 01", Last("D8"));
                Assert.True(form.panel1.Visible && form.panel2.Visible && !form.groupBox_ud_mode.Visible);

                form.radioButton_pm_performance.PerformClick();
                Assert.Equal("40 01", Last("D8"));
            });
        }

        [Fact]
        public void ParallelPinFunctionsSetOrClearTheLatchBits()
        {
            Run(form =>
            {
                form.radioButton_parallel.PerformClick();
                form.vScrollBar1.Value = 22;
                form.radioButton_transparent.PerformClick();
                // The exact bytes for gain 22 are pinned for both latch settings; only the second
                // byte changes, from 00 to 02.
                Assert.Equal("1A 00 00", Last("DB"));
                form.radioButton_latch.PerformClick();
                Assert.Equal("1A 02 00", Last("DB"));

                form.radioButton_5202.PerformClick();
                form.vScrollBar2.Value = 41;
                // Choosing part 5202 and moving channel B's bar sends all three bytes again, and
                // transparent mode then changes the first two.
                Assert.Equal("0D 65 40", Last("DB"));
                form.radioButton_transparent.PerformClick();
                Assert.Equal("0C 25 40", Last("DB"));
            });
        }

        [Fact]
        public void UpDownButtonsStepTheGainWithinTheCodes()
        {
            Run(form =>
            {
                form.radioButton_ud.PerformClick();
                form.comboBox_gain_step.SelectedIndex = 0;
                // With step index 0, which is a step of one, the increase button lowers the bar
                // value and the decrease button raises it.
                form.vScrollBar1.Value = 1;
                form.button_inc_gain_A.PerformClick();
                Assert.Equal("00 00", Last("D9"));
                form.button_inc_gain_A.PerformClick();
                // A second increase at 0 leaves the value at 0; likewise 63 is kept at the top
                // below.
                Assert.Equal(0, form.vScrollBar1.Value);

                form.vScrollBar1.Value = 62;
                form.button_dec_gain_A.PerformClick();
                Assert.Equal("01 00", Last("D9"));
                form.button_dec_gain_A.PerformClick();
                Assert.Equal(63, form.vScrollBar1.Value);

                form.radioButton_5202.PerformClick();
                form.button_dec_gain_A.PerformClick();
                Assert.Equal("02 01", Last("D9"));
                form.vScrollBar2.Value = 10;
                form.button_inc_gain_B.PerformClick();
                // Channel B uses its own request code DA, with one byte: 00 for increase, 20 for
                // decrease.
                Assert.Equal("00", Last("DA"));
                Assert.Equal(9, form.vScrollBar2.Value);
                form.button_dec_gain_B.PerformClick();
                Assert.Equal("20", Last("DA"));
                Assert.Equal(10, form.vScrollBar2.Value);
            });
        }

        [Fact]
        public void GainStepIsSentAndSetsTheUpDownStep()
        {
            Run(form =>
            {
                form.radioButton_ud.PerformClick();
                // D7's first byte for each step index; the second byte is 00 for part 5201 and 01
                // for 5202.
                string[] codes = { "00", "08", "04", "0C" };
                foreach (RadioButton part in new[] { form.radioButton_5201, form.radioButton_5202 })
                {
                    part.PerformClick();
                    // Step index 0 is set last, so each part's loop ends back at a step of one.
                    foreach (int step in new[] { 1, 2, 3, 0 })
                    {
                        form.comboBox_gain_step.SelectedIndex = step;
                        Assert.Equal(codes[step] + (part == form.radioButton_5201 ? " 00" : " 01"), Last("D7"));
                        form.vScrollBar1.Value = 20;
                        form.button_dec_gain_A.PerformClick();
                        // Step index n moves the bar by 1 << n, so index 3 takes 20 to 28.
                        Assert.Equal(20 + (1 << step), form.vScrollBar1.Value);
                    }
                }
            });
        }

        [Fact]
        public void FastAttackPinsAreSent()
        {
            Run(form =>
            {
                Click(form.checkBox_fast_attack_1);
                Assert.StartsWith("01 00 ", Last("D5"));
                Click(form.checkBox_fast_attack_1);
                // A second click clears the pin again; fast-attack pin 2 uses request D6 instead
                // of D5.
                Assert.StartsWith("00 00 ", Last("D5"));
                Click(form.checkBox_fast_attack_2);
                Assert.StartsWith("01 01 ", Last("D6"));
            });
        }
    }
}
