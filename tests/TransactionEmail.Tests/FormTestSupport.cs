using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MailStore;
using Sage.Business.SDO;
using Sage.Business.Tmail;
using Sage.Data.Tmail;
using Transaction_Email;
using static TransactionEmail.Tests.TestData;

namespace TransactionEmail.Tests
{
    /// <summary>
    /// What the dialog and main window tests share: a temp copy of the sample company and mail store with default
    /// settings, and using forms as a user does (run under xvfb-run).
    /// </summary>
    public abstract class FormTestSupport : IDisposable
    {
        protected readonly string _temp = TempFolder("formtests");
        protected readonly ConfigurationSettings _config;

        protected FormTestSupport()
        {
            Copy(Path.Combine(Root, "stubs/AccountsData/Demo"), Path.Combine(_temp, "company"));
            UseMailStoreCopy(Path.Combine(_temp, "mail"));
            _config = new ConfigurationSettings(Path.Combine(_temp, "company"));
            CheckConfig.SetDefaults(_config.INIFilePath);
            _config.MAPIPassword = "demo";
        }

        public virtual void Dispose()
        {
            SDOConnectionFactory.DisposeConnection(_config.AccountsLocation);
            Environment.SetEnvironmentVariable(MailSession.RootVariable, null);
            Directory.Delete(_temp, true);
        }

        protected static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs start, handing each modal dialog it opens to answer from inside that dialog's message loop (a dialog
        /// opened while answer is null fails the test; frmInitialise closes itself). A failure inside closes the
        /// dialog and is thrown here.
        /// </summary>
        protected static void Drive(Action start, Action<Form> answer)
        {
            List<Form> seen = Application.OpenForms.Cast<Form>().ToList();
            Exception failure = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !(f is frmInitialise) && !seen.Contains(f));
                    if (dialog == null) { return; }
                    seen.Add(dialog);
                    timer.Stop();
                    try
                    {
                        if (answer == null) { throw new InvalidOperationException("Unexpected dialog: " + dialog.Text); }
                        answer(dialog);
                    }
                    catch (Exception ex)
                    {
                        failure = failure ?? ex;
                        dialog.Close();
                    }
                    timer.Start();
                };
                timer.Start();
                start();
            }
            if (failure != null) { throw new Exception("In the dialog: " + failure.Message, failure); }
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Presses the button with this name or caption as a user would: focus moves to it first, so the box left
        /// behind writes its value through its binding.
        /// </summary>
        protected static void Click(Control parent, string name)
        {
            Button button = AllControls(parent).OfType<Button>().First(b => b.Name == name || b.Text.Replace("&", string.Empty) == name);
            button.Focus();
            Application.DoEvents();
            button.PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Picks the item with this code in frmMapPickItem and presses OK.
        /// </summary>
        protected static void Pick(Form pick, string code)
        {
            foreach (ListViewItem item in Find<ListView>(pick, "lvwItems").Items)
            {
                item.Selected = item.Text == code;
            }
            Click(pick, "btnOK");
        }

        /// <summary>Calls a wired handler (links and grid cells have no PerformClick).</summary>
        protected static void Handler(Form form, string name, EventArgs e)
        {
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, e });
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }
    }
}
