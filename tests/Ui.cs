/*
 * Hosts the program's main window on a dedicated STA thread for each test and drives it by
 * reflection on private fields. A 50 ms WinForms timer on that thread keeps firing while modal
 * dialogs pump messages, so each tick can find newly shown modal forms. Message boxes have their
 * text recorded and are closed; other dialogs get the next answer queued through Then. Errors from
 * the test body or from an answer are carried back to the calling thread and rethrown there.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using I_7532_FD_Utility;
using Driver = I7532FD_Net.I7532FD;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace I7532FD.Tests
{
    /// <summary>
    /// Runs the program's MainForm on its own STA thread, as the program does, with the units
    /// given to the driver stand-in. Every modal window that opens is handed, in order, to the
    /// next queued answer; message boxes are recorded and closed.
    /// </summary>
    public class Ui
    {
        public MainForm Main;
        /// <summary>
        /// Texts of the message boxes closed so far, in the order they appeared.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// Modal forms already handled. A form is added on the first tick that sees it, so it is
        /// answered at most once even though the timer keeps firing.
        /// </summary>
        readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// First exception thrown by a queued answer; it takes precedence over the body's own error
        /// when the run ends.
        /// </summary>
        Exception answerError;

        public static void Run(string units, Action<Ui> body)
        {
            Environment.SetEnvironmentVariable("I7532FD_UNITS", units);
            // Clears any status value a previous test left, since environment variables outlive
            // each run.
            Environment.SetEnvironmentVariable("I7532FD_CANSTATUS", null);
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                Ui ui = new Ui();
                // A WinForms timer fires from whatever message loop runs on this thread, including
                // a modal dialog's. That is how dialogs opened by a blocking click still get
                // answered.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => ui.Answer();
                timer.Start();
                try
                {
                    ui.Main = new MainForm();
                    ui.Main.Show();
                    // Lets the shown window process its pending messages before the body starts
                    // using it.
                    Application.DoEvents();
                    body(ui);
                }
                catch (Exception ex) { error = ex; }
                error = ui.answerError ?? error;
                timer.Stop();
                // Exit may already have disposed the window.
                if (ui.Main != null && !ui.Main.IsDisposed) ui.Main.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // An unanswered dialog keeps its modal loop, and so this thread, alive. After 60
            // seconds the thread is aborted and the test fails with a timeout.
            if (!thread.Join(60000))
            {
                thread.Abort();
                throw new TimeoutException("a window was left open");
            }
            // Wraps the error so it is thrown on the test's thread, with the original kept as the
            // inner exception.
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>Queues the answer for the next modal window that is not a message box.</summary>
        public void Then(Action<Form> answer) { answers.Enqueue(answer); }

        void Answer()
        {
            // Iterates a copy of the open forms, so forms opening or closing meanwhile do not
            // disturb the loop.
            foreach (Form f in ToArray())
            {
                if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                seen.Add(f);
                // Message boxes are recognised by type name, and their text is read from a private
                // field. Close is posted with BeginInvoke, so it runs after this tick returns.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)Field(f, "msgbox_text"));
                    f.BeginInvoke((Action)f.Close);
                }
                else if (answers.Count > 0)
                {
                    // A modal form found while the queue is empty is still marked seen. An answer
                    // queued later therefore never reaches it, and the run ends in the timeout.
                    Action<Form> answer = answers.Dequeue();
                    // A throwing answer records only the first error and closes its dialog, so the
                    // modal loop ends instead of hanging the thread.
                    f.BeginInvoke((Action)(() =>
                    {
                        try { answer(f); }
                        catch (Exception ex) { answerError = answerError ?? ex; f.Close(); }
                    }));
                }
            }
        }

        static Form[] ToArray()
        {
            Form[] forms = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            return forms;
        }

        public static object Field(object o, string name)
        {
            // Walks up the base types with DeclaredOnly, because private fields of a base class
            // are not found through the derived type. The nearest declaration wins, and a name
            // found nowhere throws MissingFieldException.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static T Get<T>(object form, string name) { return (T)Field(form, name); }
        public T Get<T>(string name) { return Get<T>(Main, name); }
        public static void Click(object form, string button) { Get<Button>(form, button).PerformClick(); }
        /// <summary>
        /// The instance overloads pump pending messages after the action, so handlers that post
        /// work have run before the test asserts.
        /// </summary>
        public void Click(string button) { Click(Main, button); Application.DoEvents(); }
        public string Text(string control) { return Get<Control>(control).Text; }
        public static void Set(object form, string control, string text) { Get<Control>(form, control).Text = text; }
        public void Set(string control, string text) { Set(Main, control, text); }
        public static void Pick(object form, string combo, int index) { Get<ComboBox>(form, combo).SelectedIndex = index; }
        public void Pick(string combo, int index) { Pick(Main, combo, index); Application.DoEvents(); }
        public static void Tick(object form, string box, bool on) { Get<CheckBox>(form, box).Checked = on; }

        public void Tab(int index)
        {
            Get<TabControl>("tabControl1").SelectedIndex = index;
            Application.DoEvents();
        }

        /// <summary>Answers a file dialog with the given path.</summary>
        public static void ChooseFile(Form dialog, string path)
        {
            // The dialog's owner field holds the file dialog object whose file name box and
            // open/save button are driven here.
            object fileDialog = Field(dialog, "owner");
            Get<ComboBox>(fileDialog, "fileNameComboBox").Text = path;
            Get<Button>(fileDialog, "openSaveButton").PerformClick();
        }

        /// <summary>Reads the unit's stored state through the driver, as the device holds it.</summary>
        public static void Device(ushort pid, uint bid, Action<ushort> read)
        {
            ushort handle;
            // Opening must return 0; read gets the open handle, and the device is closed
            // afterwards.
            Assert.Equal(0, Driver.CANFD_OpenDevice(out handle, pid, bid));
            read(handle);
            Driver.CANFD_CloseDevice(handle);
        }

        /// <summary>Raises a control's event as the user's action would (OnLeave, OnKeyPress, ...).</summary>
        public static void Raise(object control, string onEvent, EventArgs e)
        {
            // Looks up the On... method by name, including non-public ones, and invokes it with
            // the given event arguments.
            control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(control, new object[] { e });
        }

        /// <summary>Types a key into a box as the keyboard would; true when the box's key filter drops it.</summary>
        public static bool Drops(object form, string box, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            Raise(Get<Control>(form, box), "OnKeyPress", e);
            // A key filter rejects a key by marking it handled.
            return e.Handled;
        }

        public static void Select(object form, string grid, int row)
        {
            DataGridView g = Get<DataGridView>(form, grid);
            // Setting CurrentCell moves the selection to the first cell of that row.
            g.CurrentCell = g.Rows[row].Cells[0];
        }

        /// <summary>Lets the form run (timers included) until the condition holds or 5 s pass.</summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            // Checks the condition before each pass, then pumps messages and sleeps 20 ms. It
            // returns silently when time runs out, so the caller's assertion decides the outcome.
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Returns null when no message was recorded.
        /// </summary>
        public static string LastOf(List<string> messages) { return messages.Count == 0 ? null : messages[messages.Count - 1]; }
    }
}
