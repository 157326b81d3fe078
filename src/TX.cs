/*
 * Wraps a Scope control in a window: AddScopeData feeds one sample per call into a channel's
 * curve, and a strip of controls drives the scope. Y zoom and offset belong to the selected
 * channel and are remembered per channel in zoomsY and offsetsY. X zoom and offset are applied
 * through curve 0 to all curves. The menu saves the picture or scope data through Scope, or raises
 * ESaveData so a subscriber can save the sampled data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 串口测试
{
    /// <summary>
    /// Scope window: one curve per channel fed through AddScopeData (channels 0..3), with controls
    /// for the scope's hold, zoom, offset and curve removal.
    /// </summary>
    public class TX : Form
    {
        public static string tpbccg = "Picture saved successfully!", tpbcsb = "Failed to save the picture!", bcsjwj = "Data file saved!";
        public event EventHandler ESaveData;
        private Scope scope1 = new Scope();
        private Color[] colors = { Color.Red, Color.Lime, Color.Cyan, Color.Magenta };
        // Each channel's Y zoom and offset, shown again when the channel is picked.
        private decimal[] zoomsY = { 1, 1, 1, 1 }, offsetsY = new decimal[4];

        public TX(int pFormFlag, string pParaName, string pComName, int pbaudrate, ushort pStartAddress, ushort pReadLength)
        {
            // AllowMerge false keeps these items in this window's own menu instead of merging them
            // into an MDI parent's menu.
            MenuStrip menuStrip1 = new MenuStrip { AllowMerge = false };
            menuStrip1.Items.Add("Save picture", null, scope1.saveToolStripMenuItem_Click);
            menuStrip1.Items.Add("Save scope data", null, scope1.saveData);
            // With no subscriber this item does nothing.
            menuStrip1.Items.Add("Save sampled data", null, (s, e) => ESaveData?.Invoke(this, e));

            CheckBox hold = new CheckBox { Text = "Hold", AutoSize = true, Anchor = AnchorStyles.Left };
            ComboBox channel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 40 };
            // The list shows 1 to 4, but the handlers use SelectedIndex, so channel 1 is curve 0.
            channel.Items.AddRange(new object[] { 1, 2, 3, 4 });
            channel.SelectedIndex = 0;
            // X zoom stays at 1 or more, as Scope requires; the X offset reaches the oldest of the
            // 4096 samples at the largest zoom.
            NumericUpDown zoomY = Number(-1000, 1000, 1, 6, 0.001m, 80), offsetY = Number(-250, 250, 0, 0, 10, 50);
            NumericUpDown zoomX = Number(1, 100, 1, 1, 1, 50), offsetX = Number(-409600, 500, 0, 0, 50, 70);
            Button remove = new Button { Text = "Remove channel", AutoSize = true };
            hold.CheckedChanged += (s, e) => scope1.Hold = hold.Checked;
            channel.SelectedIndexChanged += (s, e) =>
            {
                // Loading the stored values raises ValueChanged when they differ from what the
                // boxes show, which reapplies them to the newly picked curve.
                zoomY.Value = zoomsY[channel.SelectedIndex];
                offsetY.Value = offsetsY[channel.SelectedIndex];
            };
            // The assignment stores the new zoom for this channel and passes the same value on as
            // a float.
            zoomY.ValueChanged += (s, e) => scope1.SetCurveZoomY(channel.SelectedIndex, (float)(zoomsY[channel.SelectedIndex] = zoomY.Value));
            offsetY.ValueChanged += (s, e) => scope1.SetCurveOffsetY(channel.SelectedIndex, (int)(offsetsY[channel.SelectedIndex] = offsetY.Value));
            // X zoom and offset are shared by all curves; curve 0 is in every graph.
            zoomX.ValueChanged += (s, e) => scope1.SetCurveZoomX(0, (float)zoomX.Value);
            offsetX.ValueChanged += (s, e) => scope1.SetCurveOffsetX(0, (int)offsetX.Value);
            remove.Click += (s, e) => scope1.RemoveCurve(channel.SelectedIndex);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            panel.Controls.AddRange(new Control[] { hold, Caption("Channel"), channel, Caption("Y zoom"), zoomY, Caption("Y offset"), offsetY,
                                                    Caption("X zoom"), zoomX, Caption("X offset"), offsetX, remove });

            scope1.Dock = DockStyle.Fill;
            Controls.Add(scope1);
            Controls.Add(panel);
            Controls.Add(menuStrip1);
            // Leaves 580 pixels of height for the scope under the menu and the control strip.
            ClientSize = new Size(800, 580 + menuStrip1.Height + panel.Height);
        }

        /// <summary>
        /// Value is set after Minimum and Maximum, so it must lie within the range given.
        /// </summary>
        private static NumericUpDown Number(decimal minimum, decimal maximum, decimal value, int decimalPlaces, decimal increment, int width)
        {
            return new NumericUpDown { Minimum = minimum, Maximum = maximum, Value = value, DecimalPlaces = decimalPlaces, Increment = increment, Width = width };
        }

        private static Label Caption(string text)
        {
            return new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left };
        }

        public void AddScopeData(int channel, long value)
        {
            // channel must be 0 to 3, the indexes of colors, or the lookup throws
            // IndexOutOfRangeException; CreateCurve is called on every sample before AddData.
            scope1.CreateCurve(channel, colors[channel], "");
            scope1.AddData(channel, value);
        }
    }
}
