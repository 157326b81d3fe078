/*
 * Asks which data to save. OK closes the dialog and raises ChangeColor with true for user data and
 * false for current values, while Cancel closes without raising it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace 串口测试
{
    /// <summary>
    /// 保存到Excel：true 保存用户数据，false 先把当前值复制到用户数据再保存
    /// </summary>
    public class Save : Form
    {
        public event Action<bool> ChangeColor;
        RadioButton rb_user = new RadioButton { Text = "User data", Checked = true, AutoSize = true, Location = new Point(12, 12) };
        RadioButton rb_current = new RadioButton { Text = "Current values (copied to user data)", AutoSize = true, Location = new Point(12, 38) };

        public Save()
        {
            Button ok = new Button { Text = "OK", Location = new Point(120, 72) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(205, 72) };
            // The choice is read before Close, and ChangeColor is raised with no null check, so a
            // handler must be attached before OK can be pressed.
            ok.Click += (s, e) => { bool dy = rb_user.Checked; Close(); ChangeColor(dy); };
            cancel.Click += (s, e) => Close();
            Text = "Save to Excel";
            ClientSize = new Size(292, 108);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { rb_user, rb_current, ok, cancel });
        }
    }
}
