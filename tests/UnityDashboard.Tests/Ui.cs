/*
 * Runs test code on a single STA thread that owns a WinForms message loop, and answers any message
 * box that code opens. The static constructor redirects the config and data folders, EnsureStarted
 * lazily starts the thread once, and Run posts each delegate to that thread and blocks for its
 * result or exception. A timer on the same thread finds open message boxes, records their text in
 * Messages and closes them with the answer from Answer. Messages is shared between that thread and
 * the test thread, and its lock also guards startup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace UnityDashboard.Tests
{
    /// <summary>
    /// The dashboard's UI thread for the tests: a private settings folder (set before the dashboard's
    /// folders are first read), a message loop on an STA thread, and the message boxes the code
    /// shows, answered and recorded.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// A fresh GUID per process, so no run sees settings left by an earlier run.
        /// </summary>
        public static readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "dashboard-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly List<string> Messages = new List<string>();

        /// <summary>How the next message boxes are answered, from their text.</summary>
        public static Func<string, DialogResult> Answer = text => DialogResult.OK;

        /// <summary>
        /// Looked up by name from the WinForms assembly; if that nested type is absent this is null
        /// and no form ever matches.
        /// </summary>
        static readonly Type messageBoxForm = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
        static Control invoker;

        static Ui()
        {
            Directory.CreateDirectory(ConfigHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", ConfigHome); // user.config (window bounds)
        }

        static void EnsureStarted()
        {
            lock (Messages)
            {
                // A second caller returns here; the lock keeps two callers from each starting a
                // thread.
                if (invoker != null)
                    return;
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    Control control = new Control();
                    // Creating the handle is what lets BeginInvoke post work to this thread.
                    control.CreateControl();
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (sender, e) => AnswerMessageBoxes();
                    timer.Start();
                    // Assigned before ready.Set so the waiting caller never sees a null invoker.
                    invoker = control;
                    ready.Set();
                    // A loop with no main form never ends on its own; IsBackground lets the test
                    // process exit anyway.
                    Application.Run();
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
                ready.WaitOne();
            }
        }

        static void AnswerMessageBoxes()
        {
            // Copied first, because closing a box changes OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form.GetType() != messageBoxForm || !form.Visible)
                    continue;
                string text = (string)messageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                lock (Messages)
                {
                    Messages.Add(text);
                }
                // The box's modal loop runs on this same thread and keeps dispatching timer ticks,
                // so setting DialogResult here ends that loop with this result.
                form.DialogResult = Answer(text);
            }
        }

        public static T Run<T>(Func<T> function)
        {
            EnsureStarted();
            T result = default(T);
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            invoker.BeginInvoke((MethodInvoker)(() =>
            {
                try
                {
                    result = function();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    done.Set();
                }
            }));
            // After two minutes the caller gets a TimeoutException, but the delegate may still run
            // later on the UI thread.
            if (!done.WaitOne(120000))
                throw new TimeoutException("The UI thread did not finish in time");
            if (error != null)
                throw new TargetInvocationException(error);
            return result;
        }

        public static void Run(Action action)
        {
            Run(() => { action(); return true; });
        }

        /// <summary>Polls the condition on the UI thread until it holds or the time is up.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 30000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (DateTime.UtcNow < end)
            {
                // Each poll is its own round trip, so UI work queued meanwhile runs between polls.
                if (Run(condition))
                    return true;
                Thread.Sleep(200);
            }
            return false;
        }

        public static bool SawMessage(string text)
        {
            lock (Messages)
            {
                // A substring match, so a fragment of the box's text is enough.
                return Messages.Any(m => m.Contains(text));
            }
        }

        /// <summary>A private field of a screen, for controls the code keeps private.</summary>
        public static T Field<T>(object owner, string name)
        {
            // Walks up the base types because a private field declared on a base class is not
            // found through the derived type.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a private method of a screen, e.g. a button's click handler.</summary>
        public static object Call(object owner, string name, params object[] arguments)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (method != null)
                    return method.Invoke(owner, arguments);
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }
    }
}
