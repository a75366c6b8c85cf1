/*
 * Provides the common setup for all the tests. It runs each test body on one shared STA thread fed
 * from a queue. Each test gets a fresh temporary folder as working directory and reset Module1
 * statics. Reflection helpers reach the main form's private controls, fields and methods. A test
 * runs in order: the constructor, then OnUi holding Start and the checks, then Dispose, which
 * closes every form and the device and deletes the folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CYSABEX.Tests
{
    /// <summary>
    /// Each test runs on the one UI thread of the run, in a fresh working folder, with Module1's
    /// state as at start, against the stand-in in libSiUSBXp.so. Message boxes are closed as they
    /// open and their text is kept in messages.
    /// </summary>
    public abstract class ScopeTest : IDisposable
    {
        /// <summary>
        /// These flags let the helpers reach private and static members as well as public ones.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// All tests share this static queue, which the single UI thread drains.
        /// </summary>
        private static readonly BlockingCollection<Action> uiWork = new BlockingCollection<Action>();

        protected readonly string folder;
        protected readonly List<string> messages = new List<string>();
        protected FormMain form;
        private System.Windows.Forms.Timer messageCloser;

        /// <summary>
        /// The thread is a background thread so it cannot keep the process alive. It is STA because
        /// Windows Forms controls and dialogs require it.
        /// </summary>
        static ScopeTest()
        {
            Thread ui = new Thread(() =>
            {
                foreach (Action work in uiWork.GetConsumingEnumerable())
                {
                    work();
                }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        protected ScopeTest()
        {
            folder = Path.Combine(Path.GetTempPath(), "cysabex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The working directory is process wide. This is one reason tests run one at a time,
            // under the attribute above.
            Directory.SetCurrentDirectory(folder);
            Environment.SetEnvironmentVariable("SIUSBXP_CH1_MVPP", null);
            Environment.SetEnvironmentVariable("SIUSBXP_CH2_MVPP", null);
            // Every public static field of Module1 is set to zero, false or null. The static
            // constructor then runs again so its initializers restore the start values.
            foreach (FieldInfo shared in typeof(Module1).GetFields(BindingFlags.Static | BindingFlags.Public))
            {
                shared.SetValue(null, shared.FieldType.IsValueType ? Activator.CreateInstance(shared.FieldType) : null);
            }
            typeof(Module1).TypeInitializer.Invoke(null, null);
        }

        /// <summary>
        /// Queues the test and blocks the caller until it ends. ExceptionDispatchInfo rethrows any
        /// failure on the caller with its original stack trace, so xUnit reports it.
        /// </summary>
        protected static void OnUi(Action test)
        {
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                uiWork.Add(() =>
                {
                    try
                    {
                        test();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    // This runs after the catch, so the waiting caller is released even when the
                    // test fails.
                    done.Set();
                });
                done.Wait();
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        /// <summary>
        /// Starts the main window as Program does, with its timer stopped: tests step it.
        /// </summary>
        protected void Start()
        {
            // Every 50 ms, any modal form is closed. Its text is taken from a private msgbox_text
            // field if its type has one, and otherwise from its title. The timer fires inside
            // ShowDialog's message loop, so blocking boxes are closed too.
            messageCloser = new System.Windows.Forms.Timer { Interval = 50 };
            messageCloser.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", Members)?.GetValue(box) ?? box.Text);
                    box.Close();
                }
            };
            messageCloser.Start();
            form = new FormMain();
            // With the timer disabled, frames advance only through Tick.
            Field<System.Windows.Forms.Timer>("timer1").Enabled = false;
            form.Show();
            // Pending messages are processed so the form has finished showing before the test goes
            // on.
            Application.DoEvents();
        }

        public void Dispose()
        {
            OnUi(() =>
            {
                messageCloser?.Dispose();
                // The forms belong to the UI thread. ToList copies the list because closing a form
                // changes OpenForms.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    open.Close();
                    open.Dispose();
                }
                Program.OnApplicationExit(null, EventArgs.Empty);
            });
            // The process moves out of the folder before deleting it.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(folder, true);
        }

        protected T Find<T>(string name, Form owner = null) where T : Control
        {
            // Nested children are searched too. Single throws unless exactly one control matches.
            return (T)(owner ?? form).Controls.Find(name, true).Single();
        }

        protected T Field<T>(string name, object owner = null)
        {
            owner = owner ?? form;
            // Reads the field from the main form unless another owner is given.
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        protected object Call(string method, params object[] args)
        {
            // Always invokes a FormMain method on the current main form.
            return typeof(FormMain).GetMethod(method, Members).Invoke(form, args);
        }

        protected void Click(string name, Form owner = null)
        {
            Find<Button>(name, owner).PerformClick();
        }

        protected void ClickMenu(string name)
        {
            // Menu items are reached as form fields because they are not in Controls.
            Field<ToolStripMenuItem>(name).PerformClick();
        }

        protected void Tick(int times = 1)
        {
            for (int i = 0; i < times; i++)
            {
                // Calls the timer's handler directly, standing in for the disabled timer.
                Call("timer1_Tick", form, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Steps the acquisition timer until done holds; fails after max steps.
        /// </summary>
        protected void TickUntil(Func<bool> done, int max = 60)
        {
            for (int i = 0; i < max && !done(); i++)
            {
                Tick();
            }
            // On failure, the message shows the acquisition state and the main status for
            // diagnosis.
            Assert.True(done(), "state " + Module1.istate + ", status " + Find<TextBox>("textBoxMainStatus").Text);
        }

        /// <summary>
        /// Steps the timer until a new CH1 frame (or CH2 frame) has been decoded and drawn.
        /// </summary>
        protected void NextFrame(int channel = 1)
        {
            Module1.ch1sampled = false;
            Module1.ch2sampled = false;
            TickUntil(() => channel == 1 ? Module1.ch1sampled : Module1.ch2sampled);
        }

        /// <summary>
        /// Runs CH1 at 20ns/div, where two periods of the stand-in's sine fill the screen.
        /// </summary>
        protected void RunCH1()
        {
            Find<ComboBox>("comboBoxTimeDiv").Text = "20ns/div";
            Find<CheckBox>("checkBoxEnableCH1").Checked = true;
            Click("buttonRun");
            NextFrame();
        }

        /// <summary>
        /// The value of a key in a setup file that saveconfigsmon wrote.
        /// </summary>
        protected static string SetupValue(string path, string key)
        {
            // Lines are split on tabs, and the key and the last part are trimmed. Single throws if
            // the key is missing or appears twice.
            return File.ReadAllLines(path).Select(l => l.Split('\t')).Single(p => p[0].Trim() == key).Last().Trim();
        }
    }
}
