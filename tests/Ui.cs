using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The program's forms share one X display and one set of files beside the program.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Selenium_WhatsApp_Bulk_Sender.Tests
{
    /// <summary>
    /// Drives the program's own forms: their private members by reflection, and each modal dialog
    /// or message box that a path opens answered in turn, as a person would.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object obj, string name)
        {
            return (T)obj.GetType().GetField(name, Any).GetValue(obj);
        }

        public static void Set(object obj, string name, object value)
        {
            obj.GetType().GetField(name, Any).SetValue(obj, value);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            return obj.GetType().GetMethod(name, Any).Invoke(obj, args);
        }

        /// <summary>
        /// Runs action; each modal form it opens is handed to the next answer, which must close
        /// it. Returns the captions of the forms answered.
        /// </summary>
        public static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            var captions = new List<string>();
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (open == null || captions.Count >= answers.Length)
                {
                    return;
                }
                seen.Add(open);
                captions.Add(open.Text);
                answers[captions.Count - 1](open);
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
            return captions;
        }

        /// <summary>Opens the main window behind the licence gate, as the free trial.</summary>
        public static FrmMain StartTrial()
        {
            var form = new FrmMain();
            Answer(form.Show, Press("Free Trial"), Close(DialogResult.OK));
            return form;
        }

        /// <summary>Raises a control's event as a person would, through its On... method.</summary>
        public static void Raise(Control control, string onEvent, EventArgs args)
        {
            control.GetType().GetMethod(onEvent, Any, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        /// <summary>Presses the dialog's button with that caption.</summary>
        public static Action<Form> Press(string caption)
        {
            return f => f.Controls.OfType<Button>().First(b => b.Text == caption).PerformClick();
        }

        /// <summary>Types the file's path into a file dialog and opens or saves it.</summary>
        public static Action<Form> Pick(string file)
        {
            return f =>
            {
                var all = new List<Control> { f };
                for (int i = 0; i < all.Count; i++)
                {
                    all.AddRange(all[i].Controls.Cast<Control>());
                }
                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        /// <summary>Closes a message box or dialog with the given result.</summary>
        public static Action<Form> Close(DialogResult result)
        {
            return f => f.DialogResult = result;
        }
    }
}
