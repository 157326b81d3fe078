/*
 * Edits the serial settings the rest of the program reads. The constructor preselects the current
 * static values. Pressing OK writes the chosen port, baud rate and series back to those statics.
 * It also copies port and baud rate into Parameter, with fixed 8 data bits, even parity and one
 * stop bit. Cancel closes without changing anything, and because the values are static they
 * outlive the dialog; Main reads COM.portName and COM.baudRate each time it opens a window.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace 串口测试
{
    /// <summary>
    /// 串口设置：端口、波特率、伺服系列
    /// </summary>
    public class COM : Form
    {
        /// <summary>
        /// Shared by every instance, so the next dialog opens showing whatever the last OK stored.
        /// </summary>
        public static string sfxl = "CZ";
        public static string portName;
        public static int baudRate = 9600;

        private ComboBox cb_port = new ComboBox();
        private ComboBox cb_baud = new ComboBox();
        private ComboBox cb_sfxl = new ComboBox();

        public COM()
        {
            Text = "Serial port settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(260, 150);
            cb_port.Items.AddRange(SerialPort.GetPortNames());
            cb_port.Text = portName;
            // Only the baud and series boxes are fixed lists; the port box stays editable, so a
            // name that GetPortNames did not return can be typed in.
            cb_baud.DropDownStyle = cb_sfxl.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_baud.Items.AddRange(new object[] { 4800, 9600, 19200, 38400, 57600, 115200 });
            cb_baud.SelectedItem = baudRate;
            cb_sfxl.Items.AddRange(new object[] { "CZ", "AM" });
            cb_sfxl.SelectedItem = sfxl;
            string[] labels = { "Port", "Baud rate", "Series" };
            Control[] boxes = { cb_port, cb_baud, cb_sfxl };
            for (int i = 0; i < 3; i++)
            {
                Controls.Add(new Label { Text = labels[i], Left = 12, Top = 15 + i * 30, Width = 80 });
                boxes[i].SetBounds(100, 12 + i * 30, 145, 21);
                Controls.Add(boxes[i]);
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 89, Top = 112 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 170, Top = 112 };
            ok.Click += btn_ok_Click;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // A blank or all-space entry becomes null, which modbus.Open refuses with the status
            // "No serial port chosen".
            portName = cb_port.Text.Trim() == "" ? null : cb_port.Text.Trim();
            baudRate = (int)cb_baud.SelectedItem;
            sfxl = (string)cb_sfxl.SelectedItem;
            Parameter.ComName = portName;
            Parameter.baudrate = baudRate;
            Parameter.dataBits = 8;
            Parameter.paritys = Parity.Even;
            Parameter.stopbits = StopBits.One;
        }
    }
}
