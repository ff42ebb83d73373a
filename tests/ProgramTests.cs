using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ADL5202_rev0.Tests
{
    public class ProgramTests
    {
        // Runs the program's own entry point with args; once its window is idle, act works on it and the window is closed.
        // Returns what the board's stand-in printed.
        private static string Run(Action<Form1> act, params string[] args)
        {
            var output = new StringWriter();
            TextWriter stdout = Console.Out;
            ExceptionDispatchInfo failure = null;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                Application.Idle -= idle;
                Form form = Application.OpenForms[Application.OpenForms.Count - 1];
                try
                {
                    act(form as Form1);
                }
                catch (Exception ex)
                {
                    failure = ExceptionDispatchInfo.Capture(ex);
                }
                form.Close();
            };
            Application.Idle += idle;
            Console.SetOut(output);
            try
            {
                typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(stdout);
                Application.Idle -= idle;
            }
            failure?.Throw();
            return output.ToString();
        }

        // The requests the board received, in order, as "DD 54 00 ..." (request code, then the bytes).
        private static string[] Transfers(string output)
        {
            return output.Split('\n').Where(line => line.StartsWith("XferData 0x"))
                .Select(line => line.Substring(11, 2) + " " + line.Substring(line.IndexOf(": ") + 2).Trim()).ToArray();
        }

        [Fact]
        public void StartLoadsFirmwareAndOpensTheWindowConnected()
        {
            string status = null;
            string output = Run(form => status = form.textBox_USB_status.Text);

            Assert.Equal("ADL5202 eval board connected", status);
            string[] lines = output.Split('\n').Select(line => line.Trim()).ToArray();
            Assert.Equal(new[] { "Reset 1", "LoadExternalRam ADL5202.hex: True", "Reset 0" }, lines.Take(3));
            Assert.Contains("XferData 0xDE value 0x8C00 index 172 to device", output);
            Assert.Equal(new[] { "DD", "DE", "D8" }, Transfers(output).Select(t => t.Substring(0, 2)));
        }
    }
}
