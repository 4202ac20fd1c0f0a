using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace TalmeVel.Tests
{
    /// <summary>Drives forms as a user does: clicks, and steps run from a UI timer, also inside modal dialogs</summary>
    static class FormDriver
    {
        /// <summary>
        /// Resumes awaits on the form's thread, as WinForms does in the program (Mono's
        /// WindowsFormsSynchronizationContext posts through one control made on the first thread that
        /// used WinForms, which in a test run may be another test's thread); counts the async void
        /// handlers running and keeps what they throw (Mono's BeginInvoke drops it)
        /// </summary>
        sealed class OnForm : SynchronizationContext
        {
            public static Exception Thrown;
            public static int Running;
            readonly Control form;
            public OnForm(Control form) { this.form = form; }
            public override void OperationStarted() { Running++; }
            public override void OperationCompleted() { Running--; }
            public override void Post(SendOrPostCallback d, object state) { form.BeginInvoke((Action)(() => { try { d(state); } catch (Exception ex) { Thrown = Thrown ?? ex; } })); }
        }

        /// <summary>
        /// Runs act (a click) with awaits resuming on host's thread and pumps that thread until the
        /// steps are done and the async handlers have finished. The steps run in turn from a UI
        /// timer (so also inside modal dialogs), one returning false is tried again next tick. On
        /// an error or after 30 s every modal window is closed and the test fails.
        /// </summary>
        internal static void Drive(Control host, Action act, params Func<bool>[] steps)
        {
            var keep = SynchronizationContext.Current;
            int i = 0;
            Exception err = null;
            DateTime end = DateTime.Now.AddSeconds(30);
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (o, e) =>
            {
                SynchronizationContext.SetSynchronizationContext(new OnForm(host));
                try { if (i < steps.Length && steps[i]()) i++; }
                catch (Exception ex) { err = err ?? ex; }
                if ((err ?? OnForm.Thrown) != null || DateTime.Now > end)
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        f.Close();
            };
            OnForm.Thrown = null;
            OnForm.Running = 0;
            try
            {
                SynchronizationContext.SetSynchronizationContext(new OnForm(host));
                t.Start();
                act();
                while ((err = err ?? OnForm.Thrown) == null && !(i == steps.Length && OnForm.Running == 0))
                {
                    if (DateTime.Now > end) throw new TimeoutException("stuck at step " + i);
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                if (err != null) throw err;
            }
            finally
            {
                t.Dispose();
                SynchronizationContext.SetSynchronizationContext(keep);
            }
        }

        internal static T C<T>(Control f, string name) where T : Control { return (T)f.Controls.Find(name, true).Single(); }

        /// <summary>Step: when dialog T is open, look at it, choose the row named name (if any), press button</summary>
        internal static Func<bool> In<T>(string name, string button, Action<T> look = null) where T : Form
        {
            return () =>
            {
                var f = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (f == null) return false;
                look?.Invoke(f);
                if (name != null) { var g = C<DataGridView>(f, "gridItems"); g.CurrentCell = Row(g, name).Cells[0]; }
                C<Button>(f, button).PerformClick();
                return true;
            };
        }

        /// <summary>Step: when Mono's MessageBox titled caption is open, press r's button (known by its text only)</summary>
        internal static Func<bool> Answer(string caption, DialogResult r)
        {
            return () =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Text == caption);
                box?.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == r.ToString()).PerformClick();
                return box != null;
            };
        }

        /// <summary>A column of a grid bound to a DataTable, in display order</summary>
        internal static List<string> Col(Control f, string grid, string col = "name") { return Col(C<DataGridView>(f, grid), col); }
        internal static List<string> Col(DataGridView g, string col) { return g.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)[col].ToString()).ToList(); }

        internal static DataGridViewRow Row(DataGridView g, string name) { return g.Rows[Col(g, "name").IndexOf(name)]; }

    }
}
