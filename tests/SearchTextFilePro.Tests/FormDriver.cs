using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SearchTextFilePro.Licensing;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro.Tests
{
    /// <summary>
    /// Drives the program's forms from the tests: answers message boxes, calls private members.
    /// </summary>
    internal static class FormDriver
    {
        // After the trial's first day, each main window's background licence check asks "register
        // now?" from its own thread whenever it ends: this answers No there at once, and the tests
        // leave that box to it.
        private static readonly System.Threading.Timer RegisterNowAnswerer;

        static FormDriver()
        {
            RegisterNowAnswerer = new System.Threading.Timer(_ =>
            {
                try
                {
                    foreach (Form box in MessageBoxes().Where(f => MessageText(f).EndsWith(RegisterNow)))
                        box.BeginInvoke(new Action(() => { if (Thread.CurrentThread.Name == typeof(AsyncLicenseVerifier).FullName) box.DialogResult = DialogResult.No; }));
                }
                catch (Exception) { }
            }, null, 0, 50);
        }

        private static readonly string RegisterNow = GlobalStrings.strDoYouWantToRegisterNowLastDay.Split('\n').Last();

        private static Form[] MessageBoxes()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray();
        }

        public static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        // Whether the form is the background licence check's question, answered above.
        public static bool AskedInTheBackground(Form form)
        {
            return form.GetType().Name == "MessageBoxForm" && form.InvokeRequired && MessageText(form).EndsWith(RegisterNow);
        }

        // The main window, as the program's start makes it.
        public static SearcherControllerForm MainWindow(SearchCriteria criteria = null)
        {
            return new SearcherControllerForm(criteria);
        }

        // Runs the action while a timer gives the answer to each message box it shows; the list
        // receives "caption: text" of each box as it is answered.
        public static List<string> AnsweringMessageBoxes(DialogResult answer, Action action, List<string> shown = null)
        {
            shown = shown ?? new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in MessageBoxes().Where(f => f.IsHandleCreated && !AskedInTheBackground(f)))
                    {
                        shown.Add(box.Text + ": " + MessageText(box));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
