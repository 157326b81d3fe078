/*
 * Checks the main window's menus and status text. It also checks that OK in the serial-settings
 * dialog stores port, baud rate and series in the shared COM and Parameter statics. The assembly
 * attribute runs every test class one at a time, since they share these statics, the drive and the
 * database.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 串口测试.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsMenusAndStatusText()
        {
            using (var main = new Main())
            {
                main.Show();
                main.disstatus("P0-00 --> Read successfully");
                Assert.True(main.IsMdiContainer);
                Assert.Equal(new[] { "Settings", "Windows" }, main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal("P0-00 --> Read successfully", Ui.Status(main));
            }
        }

        [Fact]
        public void SerialSettingsOkStoresPortBaudAndSeries()
        {
            using (var com = new COM())
            {
                com.Show();
                var boxes = com.Controls.OfType<ComboBox>().ToArray();
                boxes[0].Text = "/tmp/servo-drive";
                // Selected as an int; the stored 19200 shows the list holds ints.
                boxes[1].SelectedItem = 19200;
                boxes[2].SelectedItem = "AM";
                ((Button)com.AcceptButton).PerformClick();
            }
            try
            {
                Assert.Equal("/tmp/servo-drive", COM.portName);
                Assert.Equal(19200, COM.baudRate);
                Assert.Equal("AM", COM.sfxl);
                Assert.Equal("/tmp/servo-drive", Parameter.ComName);
                Assert.Equal(19200, Parameter.baudrate);
                // Even parity is expected even though nothing here chooses a parity.
                Assert.Equal(Parity.Even, Parameter.paritys);
            }
            finally
            {
                // Puts the default series back for later tests.
                COM.sfxl = "CZ";
            }
        }
    }
}
