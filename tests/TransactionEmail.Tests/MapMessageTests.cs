using System;
using System.Drawing;
using System.Windows.Forms;
using Sage.Business.SDO;
using Sage.Business.Tmail;
using Sage.Data.Tmail;
using Sage.Data.Tmail.Enums;
using Transaction_Email;
using Xunit;
using static TransactionEmail.Tests.TestData;

namespace TransactionEmail.Tests
{
    /// <summary>
    /// Matching a received message as a user does it (run under xvfb-run), on a fresh copy of the demo company with
    /// the sample order or invoice stored as a message record.
    /// </summary>
    [Collection("MailStore")]
    public class MapMessageTests : FormTestSupport
    {
        /// <summary>
        /// These settings are shared by every test here and are made before any form is opened on
        /// _config. The tax-code mapping is the one that leaves the invoice test two tax codes to
        /// choose between, and PriceTolerance is set for the price dialog.
        /// </summary>
        public MapMessageTests()
        {
            _config.VATMapping = "ZSEZOLZZOZ";
            _config.PriceTolerance = 5;
        }

        [Fact]
        public void AccountLookupFillsTheAccount()
        {
            // PickAccount fills the form from the accounts record of PART01: its name, and its
            // address joined with CRLF line breaks, one address line per line.
            frmMapMessage form = Open(Store("order", eMsgTypeID.Order));
            PickAccount(form);
            Assert.Equal("PART01", Find<TextBox>(form, "txtAccRef").Text);
            Assert.Equal("Partner Supplies Ltd", Find<TextBox>(form, "txtAccountName").Text);
            Assert.Equal("Unit 4, Mill Lane\r\nLeeds\r\nLS1 4AB", Find<TextBox>(form, "txtAddress").Text);
            form.Close();
        }

        [Fact]
        public void ALineIsMatchedToAProductMovingBetweenLinesWithTheirNotesAndProperties()
        {
            frmMapMessage form = Open(Store("order", eMsgTypeID.Order));
            DataGridView lines = Find<DataGridView>(form, "dgvLines");
            // Row 2 holds the third line, whose own product code auto-matching could not match, so
            // its options cell offers Match.
            Assert.Equal("Match", lines.Rows[2].Cells["colOptions"].FormattedValue);
            // Clicking the options cell of row 2 opens the line dialog on that line. Previous and
            // Next then move through all lines of the message, and each line shows its own notes
            // and properties.
            Drive(() => Handler(form, "dgvLines_CellContentClick", new DataGridViewCellEventArgs(lines.Columns["colOptions"].Index, 2)), dialog =>
            {
                Assert.Equal("Line 3 of 3", Find<Label>(dialog, "lblRecordNum").Text);
                // The last line has no next line, so Next is disabled there.
                Assert.False(Find<Button>(dialog, "btnNextLine").Enabled);
                Assert.Equal("", Find<TextBox>(dialog, "txtProductColour").Text);
                Click(dialog, "btnPrevious");
                Assert.Equal("Line 2 of 3", Find<Label>(dialog, "lblRecordNum").Text);
                Assert.Equal("Deliver with the widgets.", Find<DataGridView>(dialog, "dgvNotes").Rows[0].Cells[0].Value);
                Click(dialog, "btnPrevious");
                Assert.Equal("Silver", Find<TextBox>(dialog, "txtProductColour").Text);
                Click(dialog, "btnNextLine");
                Click(dialog, "btnNextLine");
                Assert.Equal("", Find<TextBox>(dialog, "txtSageUnitPrice").Text);
                Drive(() => Click(dialog, "btnLookupProduct"), pick => Pick(pick, "FIT"));
                Assert.Equal("FIT", Find<TextBox>(dialog, "txtProductCode").Text);
                Assert.Equal("Fitting service, per hour", Find<TextBox>(dialog, "txtSageDescription").Text);
                Click(dialog, "btnOK");
            });
            // OK writes the picked product code back into the grid's row.
            Assert.Equal("FIT", lines.Rows[2].Cells["colProductCode"].Value);
            form.Close();
        }

        [Fact]
        public void AnInvoiceLineTakesANominalAndTaxCodeThatCancelPutsBack()
        {
            // The paper line's tax category Z has two tax codes, T0 and T9: it was matched to T0 before.
            MessageRecord record = Store("invoice", eMsgTypeID.Invoice);
            // string.Replace changes every occurrence, so all lines start out matched to tax code
            // 0 instead of having none.
            record.HermesXMLDoc = record.HermesXMLDoc.Replace("<SageTaxRateCode>-1<", "<SageTaxRateCode>0<");
            frmMapMessage form = Open(record);
            DataGridView lines = Find<DataGridView>(form, "dgvLines");
            // The dialog edits these line objects in place. paper is kept so the test can see what
            // the dialog wrote and what Cancel restores.
            MsgTransactionLine paper = ((System.Collections.Generic.List<MsgTransactionLine>)lines.DataSource)[1];
            // Line 1 was matched to a nominal code before; the paper line has none yet.
            ((System.Collections.Generic.List<MsgTransactionLine>)lines.DataSource)[0].SageNLCode = "5000";
            // Row 1 is the paper line.
            Drive(() => Handler(form, "dgvLines_CellContentClick", new DataGridViewCellEventArgs(lines.Columns["colOptions"].Index, 1)), dialog =>
            {
                Assert.Equal("", Find<TextBox>(dialog, "txtNominalName").Text);
                Drive(() => Click(dialog, "btnLookupNominal"), pick => Pick(pick, "7500"));
                Assert.Equal("Office costs", Find<TextBox>(dialog, "txtNominalName").Text);
                Assert.Equal(2, Find<ComboBox>(dialog, "cboTaxCodes").Items.Count);
                Find<ComboBox>(dialog, "cboTaxCodes").SelectedValue = 9;
                // The value is set in code, so the change handler is raised by name to apply it.
                // After that, both the nominal and the tax code are on the line object before OK
                // or Cancel.
                Handler(dialog, "cboTaxCodes_SelectedIndexChanged", EventArgs.Empty);
                Assert.Equal("7500", paper.SageNLCode);
                Assert.Equal(9, paper.LineTax.SageTaxRateCode);
                Click(dialog, "btnPrevious");
                Assert.Equal(1, ((System.Collections.Generic.List<MsgTransactionLine>)lines.DataSource)[0].LineTax.SageTaxRateCode);
                Click(dialog, "btnNextLine");
                Assert.Equal(9, Find<ComboBox>(dialog, "cboTaxCodes").SelectedValue);
                Assert.Equal(9, paper.LineTax.SageTaxRateCode);
                Click(dialog, "btnCancel");
            });
            // Cancel puts back the values the line had when the dialog opened, an empty nominal
            // and tax code 0 from the edited XML, rather than 7500 and 9.
            Assert.Equal(string.Empty, paper.SageNLCode);
            Assert.Equal(0, paper.LineTax.SageTaxRateCode);
            form.Close();
        }

        [Fact]
        public void TheUnitPriceIsComparedWithTheAccountsPriceInTheMessagesCurrency()
        {
            // The record is stored already matched to PART01, so the customer's prices apply. The
            // currency is changed only in the stored XML.
            MessageRecord record = Store("order", eMsgTypeID.Order, "PART01");
            record.HermesXMLDoc = record.HermesXMLDoc.Replace("<TransactionCurrency>GBP", "<TransactionCurrency>EUR");
            frmMapMessage form = Open(record);
            DataGridView lines = Find<DataGridView>(form, "dgvLines");
            // Clicking a unit price cell opens the price dialog for that row.
            Drive(() => Handler(form, "dgvLines_CellContentClick", new DataGridViewCellEventArgs(lines.Columns["colUnitPrice"].Index, 0)), dialog =>
            {
                // The customer's price list has WIDGET at 5.40, which is 6.21 in euros.
                Assert.Equal("Price List Price", Find<Label>(dialog, "lblSalePrice").Text);
                // Worked: the price-list price 5.40 is shown as the sale price, and its euro value
                // 6.21 (5.40 times 1.15) as the Sage unit price. The foreign panel appears because
                // the message is no longer in pounds.
                Assert.Equal(string.Format("{0:c}", 6.21), Find<TextBox>(dialog, "txtSageUnitPrice").Text);
                Assert.Equal(string.Format("{0:c}", 5.40), Find<TextBox>(dialog, "txtSageSalePrice").Text);
                Assert.True(Find<Panel>(dialog, "pnlForeign").Visible);
                dialog.Close();
            });
            Drive(() => Handler(form, "dgvLines_CellContentClick", new DataGridViewCellEventArgs(lines.Columns["colUnitPrice"].Index, 1)), dialog =>
            {
                // The second line's accounts price comes from a special sale price instead, and
                // the label says so.
                Assert.Equal("Special Sale Price", Find<Label>(dialog, "lblSalePrice").Text);
                dialog.Close();
            });
            form.Close();
        }

        [Fact]
        public void TheDifferenceIsShownRedOnlyWhenTheMessagePriceIsHigher()
        {
            // No customer is matched yet, so the standard prices are used: WIDGET 6.00 and BOLT10 0.50.
            MessageRecord record = Store("order", eMsgTypeID.Order);
            // Raises the second line's message price from 0.3 to 0.75, above its standard 0.50.
            record.HermesXMLDoc = record.HermesXMLDoc.Replace("<UnitPrice>0.3<", "<UnitPrice>0.75<");
            frmMapMessage form = Open(record);
            DataGridView lines = Find<DataGridView>(form, "dgvLines");
            // Each lambda captures row from the foreach variable, which is a fresh variable on
            // every pass in current C#.
            foreach (int row in new[] { 0, 1 })
            {
                Drive(() => Handler(form, "dgvLines_CellContentClick", new DataGridViewCellEventArgs(lines.Columns["colUnitPrice"].Index, row)), dialog =>
                {
                    // The difference is the message price minus the accounts price. Row 0 gives
                    // 5.40 - 6.00 = -0.60, which is lower and shown black. Row 1 gives 0.75 - 0.50
                    // = 0.25, which is higher and shown red.
                    Assert.Equal(string.Format("{0:c}", row == 0 ? -0.6 : 0.25), Find<TextBox>(dialog, "txtDifference").Text);
                    Assert.Equal(row == 0 ? Color.Black : Color.Red, Find<TextBox>(dialog, "txtDifference").ForeColor);
                    dialog.Close();
                });
            }
            form.Close();
        }

        [Fact]
        public void AnInvoiceOpenedAfterAnOrderShowsItsLines()
        {
            // The order's form has no matching-options pane: it saves a smaller size than an invoice needs.
            Open(Store("order", eMsgTypeID.Order)).Close();
            // Although it is opened after an order, the invoice form must still size its grid to
            // show both invoice lines fully inside the grid's parent.
            frmMapMessage form = Open(Store("invoice", eMsgTypeID.Invoice));
            DataGridView lines = Find<DataGridView>(form, "dgvLines");
            Assert.Equal(2, lines.DisplayedRowCount(false));
            Assert.True(lines.Bottom <= lines.Parent.Height, "The lines panel cuts off the grid.");
            form.Close();
        }

        [Fact]
        public void ViewDetailsAndViewAccountOpen()
        {
            frmMapMessage form = Open(Store("order", eMsgTypeID.Order, "PART01"));
            // The link handlers are raised directly with null event arguments. The details dialog
            // shows the order header and all three order lines.
            Drive(() => Handler(form, "lblViewOrder_LinkClicked", null), dialog =>
            {
                Assert.StartsWith("Order PO-1001", Find<TextBox>(dialog, "txtHeader").Text);
                Assert.Equal(3, Find<DataGridView>(dialog, "dgvLines").Rows.Count);
                dialog.Close();
            });
            Drive(() => Handler(form, "llbViewAccount_LinkClicked", null), dialog =>
            {
                Assert.Equal("Partner Supplies Ltd", Find<TextBox>(dialog, "txtAccountName").Text);
                dialog.Close();
            });
            form.Close();
        }

        [Fact]
        public void OkSavesTheMatchingAndTheNextMessageUsesIt()
        {
            MessageRecord record = Store("order", eMsgTypeID.Order);
            frmMapMessage form = Open(record);
            PickAccount(form);
            DataGridView lines = Find<DataGridView>(form, "dgvLines");
            Drive(() => Handler(form, "dgvLines_CellContentClick", new DataGridViewCellEventArgs(lines.Columns["colOptions"].Index, 2)), dialog =>
            {
                Drive(() => Click(dialog, "btnLookupProduct"), pick => Pick(pick, "FIT"));
                Click(dialog, "btnOK");
            });
            // The form's OK saves both the record and the mappings learned from it, as the reload
            // and the second auto-match below show.
            Click(form, "btnOK");
            form.Close();

            // A new record object reloads the message from the database by its ID, so the asserts
            // see what was saved rather than the open form's state.
            MessageRecord stored = new MessageRecord(record.MessageID, _config);
            Assert.Equal(eStatus.eMatched, stored.Status);
            Assert.Equal("All lines matched", stored.ProductMapStatus);
            MsgTransaction next = Parse(Sample("order"));
            // A fresh SageMap on a fresh parse of the same sample now matches everything, using
            // the partner and line-3 product matches that OK saved.
            Assert.Equal(eMappingResults.eMatched, new SageMap(_config).AutoMapTransaction(next));
            Assert.Equal("PART01", next.Buyer.SageCode);
            Assert.Equal("FIT", next.Lines.Item(2).Product.SageCode);
        }

        /// <summary>
        /// Stores the sample message as received and auto-matched, still to match (and matched to the account given).
        /// </summary>
        private MessageRecord Store(string sample, eMsgTypeID type, string account = "")
        {
            // Partner.SageCode is set before auto-matching, so an account given here ends up in
            // the stored XML. The default empty string leaves the partner still to match.
            MsgTransaction t = Parse(Sample(sample));
            t.Partner.SageCode = account;
            new SageMap(_config).AutoMapTransaction(t);
            MessageRecord record = new MessageRecord(_config);
            record.MessageType = type;
            record.Status = eStatus.eMatching;
            // The stored XML is the auto-matched transaction written back out, so the form opens
            // on the matched codes rather than the raw sample.
            record.HermesXMLDoc = t.ToXMLString(_config);
            record.SaveToDatabase();
            return record;
        }

        private frmMapMessage Open(MessageRecord record)
        {
            return Show(new frmMapMessage(record, _config));
        }

        private static void PickAccount(Form form)
        {
            // Drives the account lookup's pick list to select PART01.
            Drive(() => Click(form, "btnAccountLookup"), pick => Pick(pick, "PART01"));
        }

        private MsgTransaction Parse(string xml)
        {
            // Parses with this test's _config, so the tax mapping and tolerance set in the
            // constructor apply.
            return new MsgTransaction(Xml(xml), _config);
        }
    }
}
