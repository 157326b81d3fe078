using System;
using System.Drawing;
using System.Windows.Forms;

namespace 串口测试
{
    /// <summary>
    /// Scope window: one curve per channel fed through AddScopeData (channels 0..3).
    /// </summary>
    public class TX : Form
    {
        public static string tpbccg = "Picture saved successfully!", tpbcsb = "Failed to save the picture!", bcsjwj = "Data file saved!";
        public event EventHandler ESaveData;
        private Scope scope1 = new Scope();
        private Color[] colors = { Color.Red, Color.Lime, Color.Cyan, Color.Magenta };

        public TX(int pFormFlag, string pParaName, string pComName, int pbaudrate, ushort pSartAddress, ushort pReadLength)
        {
            MenuStrip menuStrip1 = new MenuStrip { AllowMerge = false };
            menuStrip1.Items.Add("Save picture", null, scope1.saveToolStripMenuItem_Click);
            menuStrip1.Items.Add("Save scope data", null, scope1.saveData);
            menuStrip1.Items.Add("Save sampled data", null, (s, e) => ESaveData?.Invoke(this, e));
            scope1.Dock = DockStyle.Fill;
            Controls.Add(scope1);
            Controls.Add(menuStrip1);
            ClientSize = new Size(800, 580 + menuStrip1.Height);
        }

        public void AddScopeData(int channel, long value)
        {
            scope1.CreateCurve(channel, colors[channel], "");
            scope1.AddData(channel, value);
        }
    }
}
