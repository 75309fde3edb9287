using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Sage.Business.SDO;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;
using Transaction_Email;
using Xunit;

namespace TransactionEmail.Tests
{
    /// <summary>
    /// Customer and supplier matching as a user does it (run under xvfb-run), on a fresh copy of the demo company
    /// with two supplier partners and one customer partner already matched.
    /// </summary>
    // In the options dialog tests' collection, so that no two tests drive forms at once.
    [Collection("MailStore")]
    public class MatchingDialogTests : IDisposable
    {
        private readonly string _company = Path.Combine(Path.GetTempPath(), "matchingtests-" + Guid.NewGuid().ToString("N"));
        private readonly ConfigurationSettings _config;
        private readonly string _connection;

        public MatchingDialogTests()
        {
            Directory.CreateDirectory(_company);
            foreach (string file in Directory.GetFiles(Path.Combine(Path.GetDirectoryName(SourcePath()), "../../stubs/AccountsData/Demo")))
            {
                File.Copy(file, Path.Combine(_company, Path.GetFileName(file)));
            }
            _config = new ConfigurationSettings(_company);
            _connection = TmailConstants.ConnectionStringNoDb + _config.DatabasePath;
            SupplierMappingTableAdapterExtender suppliers = new SupplierMappingTableAdapterExtender(_connection);
            Tmail.SupplierMappingDataTable table = suppliers.GetSupplierMappings();
            table.Rows.Add(null, "Office World Ltd", "OFF01", " Y", "7500", "YO1 7HH");
            table.Rows.Add(null, "Partner Supplies", "PART01", "  ", "", "LS1 4AB");
            suppliers.Update(table);
            CustomerMappingTableAdapterExtender customers = new CustomerMappingTableAdapterExtender(_connection);
            Tmail.CustomerMappingDataTable custTable = customers.GetCustomerMappings();
            custTable.Rows.Add(null, "Euro Handel", "", "Y ", "20457");
            customers.Update(custTable);
            SupplierProdMappingTableAdapterExtender products = new SupplierProdMappingTableAdapterExtender(_connection);
            Tmail.SupplierProdMappingDataTable prodTable = products.GetData();
            prodTable.Rows.Add(null, "PART01", "PS-W", "WIDGET", "5000");
            prodTable.Rows.Add(null, "PART01", "PS-B", "BOLT10", "");
            prodTable.Rows.Add(null, "OFF01", "OW-P", "PAPER", "7500");
            products.Update(prodTable);
        }

        public void Dispose()
        {
            SDOConnectionFactory.DisposeConnection(_company);
            Directory.Delete(_company, true);
        }

        [Fact]
        public void PickListSearchFiltersAndFillsThePartnerItsAccountAndNominal()
        {
            frmMaintainMatching form = Open(eMapType.Supplier);
            Drive(() => Click(form, "btnAccountLookup"), dialog =>
            {
                Assert.IsType<frmPickList>(dialog);
                Assert.Equal(2, Find<DataGridView>(dialog, "dgvPickList").Rows.Count);
                Find<TextBox>(dialog, "txtSearchRef").Text = "off";
                Assert.Equal(1, Find<DataGridView>(dialog, "dgvPickList").Rows.Count);
                Click(dialog, "btnOK");
            });
            Assert.Equal("Office World Ltd", Find<TextBox>(form, "txtAccountName").Text);
            Assert.Equal("OFF01", Find<TextBox>(form, "txtSageAccRef").Text);
            Assert.Equal("Office World", Find<TextBox>(form, "txtSageAccName").Text);
            Assert.Equal("1 High Street\r\nYork\r\nYO1 7HH", Find<TextBox>(form, "txtSageAddress").Text);
            Assert.Equal("7500", Find<TextBox>(form, "txtNominalCode").Text);
            Assert.Equal("Office costs", Find<TextBox>(form, "txtNominalDescription").Text);
            Assert.True(Find<RadioButton>(form, "rbMatchAll").Checked);
            form.Close();
        }

        [Fact]
        public void CustomerAccountIsLookedUpAndViewedWithItsMemo()
        {
            frmMaintainMatching form = Open(eMapType.Customer);
            PickPartner(form, "Euro");
            Drive(() => Click(form, "btnLookupSageRef"), dialog =>
            {
                Find<TextBox>(dialog, "txtSearch").Text = "partner";
                Click(dialog, "btnOK");
            });
            Assert.Equal("Partner Supplies Ltd", Find<TextBox>(form, "txtSageAccName").Text);

            string memo = null;
            Drive(() => Handler(form, "llbViewAccount_LinkClicked"), dialog =>
            {
                Assert.Equal("PART01", Find<TextBox>(dialog, "txtAccRef").Text);
                Assert.Equal("Sam Price", Find<TextBox>(dialog, "txtContact").Text);
                Drive(() => Handler(dialog, "llbViewMemo_LinkClicked"), memoDialog =>
                {
                    memo = Find<TextBox>(memoDialog, "txtMemo").Text;
                    memoDialog.Close();
                });
                dialog.Close();
            });
            Assert.Equal("Orders arrive by email.", memo);
            form.Close();
        }

        [Fact]
        public void NominalCodeIsChosenForASupplierAndSaved()
        {
            frmMaintainMatching form = Open(eMapType.Supplier);
            PickPartner(form, "Partner");
            Find<RadioButton>(form, "rbMatchAll").Checked = true;
            Drive(() => Click(form, "btnLookupNominal"), dialog =>
            {
                Assert.Equal(4, Find<ListView>(dialog, "lvwItems").Items.Count);
                Find<TextBox>(dialog, "txtSearch").Text = "Materials";
                Click(dialog, "btnOK");
            });
            Assert.Equal("Materials purchased", Find<TextBox>(form, "txtNominalDescription").Text);
            Click(form, "btnSave");
            Assert.Equal("", Find<TextBox>(form, "txtAccountName").Text);

            Tmail.SupplierMappingRow row = new SupplierMappingTableAdapterExtender(_connection).GetDataByAccountName("Partner Supplies")[0];
            Assert.Equal("PART01", row.AcctCode);
            Assert.Equal("5000", row.SageNLCode);
            form.Close();
        }

        [Fact]
        public void ProductMatchesAreListedChangedAndDeleted()
        {
            frmMaintainMatching form = Open(eMapType.Supplier);
            PickPartner(form, "Partner");
            Drive(() => Click(form, "btnProducts"), dialog =>
            {
                DataGridView grid = Find<DataGridView>(dialog, "dgvMatches");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("PS-B", grid.Rows[0].Cells["colProductCode"].Value);
                Drive(() => Click(dialog, "btnProduct"), pick =>
                {
                    Find<TextBox>(pick, "txtSearch").Text = "FIT";
                    Click(pick, "btnOK");
                });
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Click(dialog, "btnDelete");
                Click(dialog, "btnOK");
            });
            Tmail.SupplierProdMappingDataTable matches = new SupplierProdMappingTableAdapterExtender(_connection).GetDataBySupplierCode("PART01");
            Assert.Equal(1, matches.Rows.Count);
            Assert.Equal("PS-B", matches[0].ProductCode);
            Assert.Equal("FIT", matches[0].SageProductCode);
            form.Close();
        }

        [Fact]
        public void DeleteRemovesTheMappingAndItsProductMatchesOnly()
        {
            frmMaintainMatching form = Open(eMapType.Supplier);
            PickPartner(form, "Partner");
            Drive(() => Click(form, "btnDelete"), confirm => confirm.DialogResult = DialogResult.Yes);
            Assert.Equal(1, new SupplierMappingTableAdapterExtender(_connection).GetSupplierMappings().Rows.Count);
            Tmail.SupplierProdMappingDataTable matches = new SupplierProdMappingTableAdapterExtender(_connection).GetData();
            Assert.Equal(1, matches.Rows.Count);
            Assert.Equal("OFF01", matches[0].SupplierCode);
            form.Close();
        }

        [Theory]
        [InlineData("rbEmailOutGoing", "Y ")]
        [InlineData("rbFolderOutGoing", " Y")]
        public void TransmissionFlagsWrittenAreReadBackTheSame(string radio, string stored)
        {
            frmMaintainMatching form = Open(eMapType.Supplier);
            PickPartner(form, "Partner");
            Find<RadioButton>(form, radio).Checked = true;
            Click(form, "btnSave");
            Assert.Equal(stored, new SupplierMappingTableAdapterExtender(_connection).GetDataByAccountName("Partner Supplies")[0].Transmission);

            Find<RadioButton>(form, radio).Checked = false;
            PickPartner(form, "Partner");
            Assert.True(Find<RadioButton>(form, radio).Checked);
            form.Close();
        }

        private frmMaintainMatching Open(eMapType mapType)
        {
            frmMaintainMatching form = new frmMaintainMatching(mapType, _config);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void PickPartner(Form form, string search)
        {
            Drive(() => Click(form, "btnAccountLookup"), dialog =>
            {
                Find<TextBox>(dialog, "txtSearchRef").Text = search;
                Click(dialog, "btnOK");
            });
        }

        /// <summary>
        /// Runs start, which opens a modal dialog, and acts on that dialog once it shows. A failure inside closes
        /// the dialog and is thrown here.
        /// </summary>
        private static void Drive(Action start, Action<Form> step)
        {
            int before = Application.OpenForms.Count;
            Exception failure = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count <= before) return;
                timer.Stop();
                Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                try
                {
                    step(dialog);
                }
                catch (Exception ex)
                {
                    failure = ex;
                    dialog.Close();
                }
            };
            timer.Start();
            start();
            timer.Dispose();
            if (failure != null) throw new Exception("In the dialog: " + failure.Message, failure);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        /// <summary>Calls a link's wired handler (a link label has no PerformClick).</summary>
        private static void Handler(Form form, string name)
        {
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
        }

        private static string SourcePath([CallerFilePath] string path = "")
        {
            return path;
        }
    }
}
