using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Extensibility;
using Excel = Microsoft.Office.Interop.Excel;

namespace PelriRia.SCF.Tests
{
    /// <summary>
    /// Does Excel's part and the user's in the tests.
    /// </summary>
    static class Host
    {
        // A stand-in Excel whose active sheet holds the values from A1 down, all of them selected.
        public static Excel.Application NewExcel(params string[] values)
        {
            // Excel calls the add-in on a UI thread with a message loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Excel.Application excel = new Excel.Application();
            Excel.Worksheet sheet = (Excel.Worksheet)excel.Workbooks.Add().ActiveSheet;
            for (int i = 0; i < values.Length; i++)
                sheet.get_Range("A" + (i + 1)).Value = values[i];
            if (values.Length > 0)
                sheet.get_Range("A1:A" + values.Length).Select();
            return excel;
        }

        // The add-in loaded as Excel loads it, in English; the licence refuses, so it stops there.
        public static Addin Connect(Excel.Application excel)
        {
            ProductSettings settings = new ProductSettings();
            settings.cultureInfo = "en-US";
            settings.Save();
            Addin.isWizardRunning = false;
            Addin addin = new Addin();
            Array custom = new object[0];
            addin.OnConnection(excel, ext_ConnectMode.ext_cm_Startup, new object(), ref custom);
            return addin;
        }

        public static void Disconnect(Addin addin, ext_DisconnectMode mode)
        {
            Array custom = new object[0];
            addin.OnDisconnection(mode, ref custom);
        }

        // Runs action while each modal window that opens is handed to answer, which closes it.
        // Returns their texts: a message box's message, else the window's caption.
        public static List<string> Answering(Action action, Action<Form> answer)
        {
            List<string> shown = new List<string>();
            HashSet<Form> handled = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
                {
                    FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    shown.Add(message != null ? (string)message.GetValue(form) : form.Text);
                    answer(form);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        public static List<string> Answering(Action action)
        {
            return Answering(action, form => form.Close());
        }

        // Lets the message loop run until done says so; a message box on the way fails the test.
        public static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            List<string> shown = Answering(delegate
            {
                while (!done() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            });
            Xunit.Assert.Empty(shown);
            Xunit.Assert.True(done());
        }

        public static T Open<T>() where T : Form
        {
            Pump(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            return Application.OpenForms.OfType<T>().Single(f => f.Visible);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        // A click where the mouse is, as the control receives it.
        public static void Click(Control control, int x, int y)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            Call(control, "OnMouseDown", e);
            Call(control, "OnMouseUp", e);
            Call(control, "OnMouseClick", e);
        }

        // What the help viewer was asked to show.
        public static string HelpShown(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }
    }

    class RibbonControl : SCFShym.IRibbonControl
    {
        public string Tag { get; set; }
    }
}
