using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DenkowDisp1.Tests
{
    // Drives the program's windows as a user would, under an X display.
    static class UI
    {
        public static frmMain open()
        {
            frmMain f = new frmMain();
            f.Show();
            Application.DoEvents();
            return f;
        }

        public static T get<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        // A part that frmMain created and joined.
        public static T part<T>(frmMain f, string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        public static void tab(frmMain f, string page)
        {
            get<TabControl>(f, "tabControl1").SelectedTab = get<TabPage>(f, page);
        }

        public static void menu(frmMain f, string name)
        {
            part<ToolStripMenuItem>(f, name).PerformClick();
        }

        // Raises a control's event as Windows Forms does, through its On<name> method.
        public static void raise(Control c, string name, EventArgs e)
        {
            c.GetType().GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance, null,
                new Type[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        // Runs the action; each dialog that opens meanwhile is handed once to onDialog.
        public static void whileOpen(Action action, Action<Form> onDialog)
        {
            List<Form> seen = new List<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(openForms()))
                {
                    if (form.Modal && form.Visible && !seen.Contains(form))
                    {
                        seen.Add(form);
                        onDialog(form);
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
        }

        private static IEnumerable<Form> openForms()
        {
            foreach (Form form in Application.OpenForms) yield return form;
        }

        // Runs the action, answering each message box with the result; returns their captions.
        public static List<string> answering(DialogResult result, Action action)
        {
            List<string> captions = new List<string>();
            whileOpen(action, delegate(Form form)
            {
                captions.Add(form.Text);
                form.DialogResult = result;
            });
            return captions;
        }

        // What the action writes to standard output: the board's stand-in reports there.
        public static string console(Action action)
        {
            TextWriter old = Console.Out;
            StringWriter sw = new StringWriter();
            Console.SetOut(sw);
            try { action(); }
            finally { Console.SetOut(old); }
            return sw.ToString();
        }
    }
}
