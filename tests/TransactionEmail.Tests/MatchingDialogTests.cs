/*
 * Drives the partner-matching maintenance form against a company whose mapping tables the
 * constructor seeds with two supplier mappings, their product matches and one customer mapping.
 * Tests open the form for suppliers or customers and pick a partner through the search pick list.
 * They look up accounts, nominals and products in dialogs, then read the tables back through the
 * table adapters to see what Save, Delete and the product dialog wrote. Every test starts from the
 * seeded rows, so the counts asserted, such as two supplier mappings and three product matches,
 * follow from that setup.
 */
using System;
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
    public class MatchingDialogTests : FormTestSupport
    {
        /// <summary>
        /// Connection string for the message database, built once and shared by every adapter the
        /// tests create.
        /// </summary>
        private readonly string _connection;

        public MatchingDialogTests()
        {
            _connection = TmailConstants.ConnectionStringNoDb + _config.DatabasePath;
            SupplierMappingTableAdapterExtender suppliers = new SupplierMappingTableAdapterExtender(_connection);
            Tmail.SupplierMappingDataTable table = suppliers.GetSupplierMappings();
            // The transmission flag holds one character per method: Y in the first place means
            // email and Y in the second means folder, as the transmission theory shows. Office
            // World has the folder flag and nominal 7500; Partner Supplies has neither.
            table.Rows.Add(null, "Office World Ltd", "OFF01", " Y", "7500", "YO1 7HH");
            table.Rows.Add(null, "Partner Supplies", "PART01", "  ", "", "LS1 4AB");
            suppliers.Update(table);
            CustomerMappingTableAdapterExtender customers = new CustomerMappingTableAdapterExtender(_connection);
            Tmail.CustomerMappingDataTable custTable = customers.GetCustomerMappings();
            // The customer mapping has no account yet, so the customer test must look one up.
            custTable.Rows.Add(null, "Euro Handel", "", "Y ", "20457");
            customers.Update(custTable);
            SupplierProdMappingTableAdapterExtender products = new SupplierProdMappingTableAdapterExtender(_connection);
            Tmail.SupplierProdMappingDataTable prodTable = products.GetData();
            // Each product match maps a supplier's own code to an accounts product and an optional
            // nominal. PART01 has two such matches and OFF01 has one.
            prodTable.Rows.Add(null, "PART01", "PS-W", "WIDGET", "5000");
            prodTable.Rows.Add(null, "PART01", "PS-B", "BOLT10", "");
            prodTable.Rows.Add(null, "OFF01", "OW-P", "PAPER", "7500");
            products.Update(prodTable);
        }

        [Fact]
        public void PickListSearchFiltersAndFillsThePartnerItsAccountAndNominal()
        {
            frmMaintainMatching form = Open(eMapType.Supplier);
            Drive(() => Click(form, "btnAccountLookup"), dialog =>
            {
                Assert.IsType<frmPickList>(dialog);
                // The pick list shows both seeded supplier mappings. The search "off" narrows it
                // to one, matching regardless of case, since neither the name nor the code
                // contains a lowercase "off".
                Assert.Equal(2, Find<DataGridView>(dialog, "dgvPickList").Rows.Count);
                Find<TextBox>(dialog, "txtSearchRef").Text = "off";
                Assert.Equal(1, Find<DataGridView>(dialog, "dgvPickList").Rows.Count);
                Click(dialog, "btnOK");
            });
            // Picking fills in the mapping's stored name and account. It then adds the accounts'
            // own name, the CRLF-joined address and the description of nominal 7500 for OFF01.
            Assert.Equal("Office World Ltd", Find<TextBox>(form, "txtAccountName").Text);
            Assert.Equal("OFF01", Find<TextBox>(form, "txtSageAccRef").Text);
            Assert.Equal("Office World", Find<TextBox>(form, "txtSageAccName").Text);
            Assert.Equal("1 High Street\r\nYork\r\nYO1 7HH", Find<TextBox>(form, "txtSageAddress").Text);
            Assert.Equal("7500", Find<TextBox>(form, "txtNominalCode").Text);
            Assert.Equal("Office costs", Find<TextBox>(form, "txtNominalDescription").Text);
            // A stored nominal selects matching all lines to it; having none selects individual
            // matching, as Partner shows next.
            Assert.True(Find<RadioButton>(form, "rbMatchAll").Checked);
            // The next partner has no nominal code stored: Office World's is not kept for it.
            PickPartner(form, "Partner");
            Assert.Equal("PART01", Find<TextBox>(form, "txtSageAccRef").Text);
            Assert.Equal("", Find<TextBox>(form, "txtNominalCode").Text);
            Assert.True(Find<RadioButton>(form, "rbMatchIndividual").Checked);
            form.Close();
        }

        [Fact]
        public void CustomerAccountIsLookedUpAndViewedWithItsMemo()
        {
            frmMaintainMatching form = Open(eMapType.Customer);
            PickPartner(form, "Euro");
            // The customer mapping has no account, so one is looked up in the accounts and picked.
            Drive(() => Click(form, "btnLookupSageRef"), dialog =>
            {
                Pick(dialog, "PART01");
            });
            Assert.Equal("Partner Supplies Ltd", Find<TextBox>(form, "txtSageAccName").Text);

            string memo = null;
            // The account view and its memo are nested dialogs. memo is captured inside them and
            // asserted only after both have closed.
            Drive(() => Handler(form, "llbViewAccount_LinkClicked", null), dialog =>
            {
                Assert.Equal("PART01", Find<TextBox>(dialog, "txtAccRef").Text);
                Assert.Equal("Sam Price", Find<TextBox>(dialog, "txtContact").Text);
                Drive(() => Handler(dialog, "llbViewMemo_LinkClicked", null), memoDialog =>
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
            // Save before a partner is picked writes no mapping.
            Click(form, "btnSave");
            // The table still holds only the two seeded rows.
            Assert.Equal(2, new SupplierMappingTableAdapterExtender(_connection).GetSupplierMappings().Rows.Count);
            PickPartner(form, "Partner");
            Find<RadioButton>(form, "rbMatchAll").Checked = true;
            Drive(() => Click(form, "btnLookupNominal"), dialog =>
            {
                // The nominal pick list holds four codes from the company's accounts.
                Assert.Equal(4, Find<ListView>(dialog, "lvwItems").Items.Count);
                Pick(dialog, "5000");
            });
            Assert.Equal("Materials purchased", Find<TextBox>(form, "txtNominalDescription").Text);
            Click(form, "btnSave");
            // A successful save clears the form, ready for the next partner.
            Assert.Equal("", Find<TextBox>(form, "txtAccountName").Text);

            // The mapping is saved under its name, keeping the account and the chosen nominal.
            Tmail.SupplierMappingRow row = new SupplierMappingTableAdapterExtender(_connection).GetDataByAccountName("Partner Supplies")[0];
            Assert.Equal("PART01", row.AcctCode);
            Assert.Equal("5000", row.SageNLCode);

            // A save the database refuses is reported, and the form keeps what was entered.
            using (Mono.Data.Sqlite.SqliteConnection db = Sage.Data.Tmail.TmailTableAdapters.TmailDatabase.Open(_connection))
            using (Mono.Data.Sqlite.SqliteCommand refuse = new Mono.Data.Sqlite.SqliteCommand("CREATE TRIGGER Refuse BEFORE UPDATE ON SupplierMapping BEGIN SELECT RAISE(ABORT, 'refused'); END", db))
            {
                // The trigger aborts every later update of a supplier mapping in this database, so
                // the next save fails inside the database.
                refuse.ExecuteNonQuery();
            }
            PickPartner(form, "Partner");
            bool reported = false;
            // The failed save shows a message box, which the callback records and closes; the
            // picked partner's name stays in the form.
            Drive(() => Click(form, "btnSave"), box => { reported = true; box.Close(); });
            Assert.True(reported);
            Assert.Equal("Partner Supplies", Find<TextBox>(form, "txtAccountName").Text);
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
                // PS-B is listed first even though it was added after PS-W.
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("PS-B", grid.Rows[0].Cells["colProductCode"].Value);
                // The picked product goes to the current row, which is still row 0, so PS-B is
                // rematched from BOLT10 to FIT.
                Drive(() => Click(dialog, "btnProduct"), pick => Pick(pick, "FIT"));
                // Moving to row 1 makes PS-W the row that Delete removes.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Click(dialog, "btnDelete");
                // Nothing is written until OK. After it, only PS-B remains, now matched to FIT.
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
            // The confirmation is answered by setting the box's DialogResult to Yes.
            Drive(() => Click(form, "btnDelete"), confirm => confirm.DialogResult = DialogResult.Yes);
            // Only Office World's mapping remains, and its single product match is left untouched.
            Assert.Equal(1, new SupplierMappingTableAdapterExtender(_connection).GetSupplierMappings().Rows.Count);
            Tmail.SupplierProdMappingDataTable matches = new SupplierProdMappingTableAdapterExtender(_connection).GetData();
            Assert.Equal(1, matches.Rows.Count);
            Assert.Equal("OFF01", matches[0].SupplierCode);
            form.Close();
        }

        /// <summary>
        /// Each radio button writes its own two-character flag: Y in the first place for email, Y
        /// in the second for folder.
        /// </summary>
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

            // Clearing the radio and picking the partner again shows that the stored flag is read
            // back into the same button.
            Find<RadioButton>(form, radio).Checked = false;
            PickPartner(form, "Partner");
            Assert.True(Find<RadioButton>(form, radio).Checked);
            form.Close();
        }

        private frmMaintainMatching Open(eMapType mapType)
        {
            return Show(new frmMaintainMatching(mapType, _config));
        }

        private static void PickPartner(Form form, string search)
        {
            // The search must leave the wanted partner as the only match for OK to take it.
            Drive(() => Click(form, "btnAccountLookup"), dialog =>
            {
                Find<TextBox>(dialog, "txtSearchRef").Text = search;
                Click(dialog, "btnOK");
            });
        }
    }
}
