using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SearchTextFilePro.Tests
{
    /// <summary>
    /// Drives the program's forms from the tests: answers message boxes, calls private members.
    /// </summary>
    internal static class FormDriver
    {
        public static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        // The main window, as the program's start makes it, once its background licence check has
        // ended and refreshed the title (a check still running would read a trial date a test sets);
        // after the trial's first day the check asks "register now?": No.
        public static SearcherControllerForm MainWindow(SearchCriteria criteria = null)
        {
            SearcherControllerForm window = new SearcherControllerForm(criteria) { Text = "" };
            AnsweringMessageBoxes(DialogResult.No, () => WaitFor(() => window.Text != ""));
            return window;
        }

        // Runs the message loop until the condition holds; fails after a minute.
        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(stopwatch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        // Runs the action while a timer gives the answer to each message box it shows; the list
        // receives "caption: text" of each box as it is answered.
        public static List<string> AnsweringMessageBoxes(DialogResult answer, Action action, List<string> shown = null)
        {
            shown = shown ?? new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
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
