/*
 * Keeps every WinForms object the tests make on one STA thread, fed through a queue. Run queues a
 * delegate, blocks the test thread until it has run, and rethrows any exception there. Drive plays
 * a user against modal windows by polling the visible forms with a WinForms timer. That timer
 * ticks on the same thread while the modal call blocks it. The other helpers reach into forms by
 * member name through reflection, queue button clicks, and fill in the Mono file, folder and
 * message dialogs. Parallelization is off for the assembly, so one test at a time uses the queue.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalviTra.Tests
{
    // Runs every test's windows on one thread, and plays a user's part in the modal windows they open.
    public static class Ui
    {
        /// <summary>
        /// Actions queued by Run, which the UI thread takes in order.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            // GetConsumingEnumerable blocks between items, so the thread waits for each next
            // action. IsBackground keeps the thread from holding the process open.
            var thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.IsBackground = true;
            // WinForms dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Must not be called from the UI thread itself, because done.Wait would then block the
        /// only thread that can run the action.
        /// </summary>
        public static T Run<T>(Func<T> action)
        {
            T result = default(T);
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { result = action(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null)
            {
                // Unwraps the TargetInvocationException that Call's reflective Invoke puts around
                // the real error, then rethrows with the original stack trace, so an assertion
                // failure reports as itself.
                ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
            }
            return result;
        }

        public static void Run(Action action)
        {
            Run(() => { action(); return 0; });
        }

        // Calls start, which opens modal windows; each step acts on the window on top and returns true when done with it.
        // Returns how many steps were done; past the time limit every window but the first is closed.
        public static int Drive(Action start, params Func<Form, bool>[] steps)
        {
            int done = 0;
            var watch = Stopwatch.StartNew();
            // A WinForms timer ticks on this thread, so it keeps firing while start is blocked in
            // a modal dialog's message loop.
            var timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += delegate
            {
                // The last visible form in Application.OpenForms is taken as the one on top.
                var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                if (watch.Elapsed > TimeSpan.FromSeconds(120))
                {
                    // After 120 seconds, each tick closes every visible form but the first so
                    // start can return; the returned count then shows which step never succeeded.
                    forms.Skip(1).ToList().ForEach(f => f.Close());
                }
                else if (done < steps.Length && forms.Count > 0 && steps[done](forms.Last()))
                {
                    // A step that returns false is tried again on the next tick, 150 ms later.
                    done++;
                }
            };
            timer.Start();
            try
            {
                start();
            }
            finally
            {
                // Stopped even when start throws, so no tick acts during a later test.
                timer.Stop();
                timer.Dispose();
            }
            return done;
        }

        public static object Get(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                // DeclaredOnly at each level of the BaseType walk finds private fields of base
                // classes, which a lookup on the derived type would miss. At each level a field
                // wins over a property with the same name.
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field.GetValue(target);
                }
                PropertyInfo property = type.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    return property.GetValue(target, null);
                }
            }
            throw new MissingMemberException(target.GetType().Name, name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Exceptions from the method come wrapped in TargetInvocationException, which Run
            // unwraps.
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        // Clicks a form's button once the running step has returned, as a user's click would come.
        public static bool Click(Form form, string button)
        {
            var control = (Button)Get(form, button);
            // Queued with BeginInvoke because a click run inside the tick that opens a modal
            // window would not return, so the step would not be counted until that window closed.
            form.BeginInvoke(new MethodInvoker(control.PerformClick));
            return true;
        }

        public static bool Is<T>(Form form)
        {
            return form is T;
        }

        // The Mono file dialogs: type names into "File name" and press Open; pick a folder and press OK.
        public static bool ChooseFiles(Form dialogForm, string text)
        {
            // The Mono dialog's form is a DialogForm whose owner field holds the OpenFileDialog;
            // any other window makes the step wait.
            object dialog = dialogForm.GetType().Name == "DialogForm" ? Get(dialogForm, "owner") : null;
            if (!(dialog is OpenFileDialog))
            {
                return false;
            }
            ((ComboBox)Get(dialog, "fileNameComboBox")).Text = text;
            // Several files are given as quoted names separated by spaces.
            dialogForm.BeginInvoke(new MethodInvoker(((Button)Get(dialog, "openSaveButton")).PerformClick));
            return true;
        }

        public static bool ChooseFolder(Form dialogForm, string path)
        {
            var dialog = (dialogForm.GetType().Name == "DialogForm" ? Get(dialogForm, "owner") : null) as FolderBrowserDialog;
            if (dialog == null)
            {
                return false;
            }
            dialog.SelectedPath = path;
            // Setting DialogResult on the modal form closes it with OK.
            dialogForm.DialogResult = DialogResult.OK;
            return true;
        }

        // Reads and closes a message box; false while the window on top is no message box.
        public static bool CloseMessage(Form form, out string text)
        {
            // Message boxes come up as a MessageBoxForm whose text is in msgbox_text.
            text = form.GetType().Name == "MessageBoxForm" ? (string)Get(form, "msgbox_text") : null;
            if (text != null)
            {
                form.Close();
            }
            return text != null;
        }

        public static string NewFolder()
        {
            // A new GUID in each name keeps folders from different tests and runs apart; nothing
            // here deletes them.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "galvitra-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(path);
            return path;
        }
    }
}
