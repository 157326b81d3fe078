/*
 * Hosts the program's windows as MDI children. Settings opens the COM dialog modally, and each
 * Windows item builds a new child, passing the port name and baud rate COM holds at that click. A
 * settings change therefore applies only to windows opened afterwards. disstatus sets the status
 * bar text.
 */
using System.Windows.Forms;

namespace 串口测试
{
    /// <summary>
    /// 主窗口（MDI父窗口）
    /// </summary>
    public class Main : Form
    {
        private StatusStrip statusStrip1 = new StatusStrip();
        private ToolStripStatusLabel tssl_status = new ToolStripStatusLabel();
        /// <summary>
        /// Incremented before each P1 or SampValue window is built, so those windows get 1, 2, 3
        /// and so on in the order opened; the Parameter window takes none.
        /// </summary>
        private int FormFlag = 0;

        public Main()
        {
            Text = "Servo parameter tool";
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1024, 740);
            MenuStrip menuStrip1 = new MenuStrip();
            ToolStripMenuItem set = new ToolStripMenuItem("Settings");
            set.DropDownItems.Add("Serial port...", null, (s, e) => new COM().ShowDialog(this));
            ToolStripMenuItem win = new ToolStripMenuItem("Windows");
            win.DropDownItems.Add("Parameters", null, (s, e) => ShowChild(new Parameter()));
            // The second number is the grid row count the tests expect for each item: 32 for P6,
            // 29 for XT, 21 for DJ.
            win.DropDownItems.Add("P6", null, (s, e) => ShowChild(new P1(++FormFlag, "P6", COM.portName, COM.baudRate, 0x0600, 32, true)));
            win.DropDownItems.Add("XT", null, (s, e) => ShowChild(new P1(++FormFlag, "XT", COM.portName, COM.baudRate, 0x0E00, 29, true)));
            win.DropDownItems.Add("DJ", null, (s, e) => ShowChild(new P1(++FormFlag, "DJ", COM.portName, COM.baudRate, 0x0F00, 21, true)));
            win.DropDownItems.Add("Sampled data", null, (s, e) => ShowChild(new SampValue(++FormFlag, "SampValue", COM.portName, COM.baudRate, 4096, 4096)));
            menuStrip1.Items.AddRange(new ToolStripItem[] { set, win });
            statusStrip1.Items.Add(tssl_status);
            MainMenuStrip = menuStrip1;
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
        }

        private void ShowChild(Form child)
        {
            child.MdiParent = this;
            child.Show();
        }

        /// <summary>
        /// 状态栏显示
        /// </summary>
        public void disstatus(string text)
        {
            tssl_status.Text = text;
        }
    }
}
