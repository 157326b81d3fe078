using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace 串口测试.Tests
{
    /// <summary>Drives the program's windows in tests: menus, private handlers, message boxes.</summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Clicks Windows > item in the main window and returns the child window it opened.</summary>
        public static T Open<T>(Main main, string item) where T : Form
        {
            var windows = (ToolStripMenuItem)main.MainMenuStrip.Items[1];
            windows.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
            Pump(100);
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Runs the action; each message box shown meanwhile is closed and its text returned.</summary>
        public static List<string> Messages(Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                        f.Close();
                    }
            };
            timer.Start();
            try { action(); Pump(100); }
            finally { timer.Dispose(); }
            return texts;
        }

        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); System.Threading.Thread.Sleep(5); } while (DateTime.Now < end);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        /// <summary>Types text into a grid cell as a user would, so its CellBeginEdit/CellEndEdit run.</summary>
        public static void Edit(DataGridView g, int row, int col, string text)
        {
            g.CurrentCell = g.Rows[row].Cells[col];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
            g.EndEdit();
        }

        public static string Status(Main main)
        {
            return main.Controls.OfType<StatusStrip>().Single().Items[0].Text;
        }

        /// <summary>Runs the action; each file dialog shown meanwhile is given this file name and accepted (closed if it refuses it).</summary>
        public static void FileDialog(Action action, string file)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    if (f.GetType().Name == "DialogForm" && f.Visible)
                    {
                        var d = f.GetType().GetField("owner", Any).GetValue(f);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(d)).Text = file;
                        ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(d)).PerformClick();
                        f.Close();
                    }
            };
            timer.Start();
            try { action(); Pump(100); }
            finally { timer.Dispose(); }
        }
    }
}
