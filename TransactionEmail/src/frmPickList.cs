/*
 * Shows a modal picker over either customer or supplier mapping rows, read from the database at
 * the configured path, in a read-only grid sorted by name. The user can narrow the list by typing
 * a prefix that is matched against account code or name. Load chooses the loader by map type. Each
 * grid selection change copies the current row into private fields, which the read-only properties
 * expose once the dialog closes. Cancel clears those fields, while OK and double-click close with
 * OK only when the grid has rows, so callers should read the properties after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Sage.Data;
using Sage.Data.Tmail;


namespace Transaction_Email
{
    public partial class frmPickList : Form
    {

        /// <summary>
        /// Created by the loaders and used as the target of the search filter, so the search
        /// handler relies on Load having run first.
        /// </summary>
        private BindingSource _picklist;
        /// <summary>
        /// Holds whichever typed mapping table was loaded, either the supplier or the customer
        /// table.
        /// </summary>
        private DataTable _pickListData;

        private Sage.Data.Tmail.Tmail.SupplierMappingDataTable _supplierDT;
        private Sage.Data.Tmail.Tmail.CustomerMappingDataTable _customerDT;
        
        private Sage.Data.Tmail.Enums.eMapType _mapType;
        private Sage.Data.Tmail.ConfigurationSettings _config;
        /// <summary>
        /// The selection fields start as empty strings and go back to empty on cancel or on a
        /// failed read, rather than to null.
        /// </summary>
        private string _selectedCode = string.Empty;
        private string _selectedName = string.Empty;
        private string _selectedSageCode = string.Empty;
        private string _selectedNominal = string.Empty;
        private string _selectedTransmission = string.Empty;
        
        /// <summary>
        /// Current map code identified
        /// </summary>
        public string SelectedCode
        {
            get { return _selectedCode; }
        }

        /// <summary>
        /// Current Name of the selected item
        /// </summary>
        public string SelectedName
        {
            get
            {
                return _selectedName;
            }
        }

        /// <summary>
        /// Sage code of the selected item
        /// </summary>
        public string SelectedSageCode
        {
            get
            {
                return _selectedSageCode;
            }
        }

        /// <summary>
        /// Nominal code of the selcted item
        /// </summary>
        public string SelectedNominalCode
        {
            get { return _selectedNominal; }
        }

        /// <summary>
        /// The first character of the transmission string flags email and the second flags fax, and
        /// email wins when both are set. For example, "YY" gives Email, "NY" gives Fax and "Y"
        /// gives Unknown.
        /// </summary>
        public ConfigurationSettings.TransmissionMethod SelectedTransmission
        {
            get
            {
                // Strings shorter than two characters return Unknown before any Substring call,
                // since reading index 1 would otherwise throw.
                if (_selectedTransmission.Length < 2)
                {
                    return ConfigurationSettings.TransmissionMethod.Unknown;
                }
                
                if (_selectedTransmission.Substring(0, 1) == "Y")
                {
                    return ConfigurationSettings.TransmissionMethod.Email;
                }

                if (_selectedTransmission.Substring(1, 1) == "Y")
                {
                    return ConfigurationSettings.TransmissionMethod.Fax;
                }

                return ConfigurationSettings.TransmissionMethod.Unknown;

            }
        }

        /// <summary>
        /// Create the pick list dialog and identify the main variables
        /// </summary>
        /// <param name="MapType">Customer or supplier</param>
        /// <param name="Config">ConfigurationSettings</param>
        public frmPickList(Sage.Data.Tmail.Enums.eMapType MapType, ConfigurationSettings Config)
        {
            // Only stores the map type and settings, and no data is read until the Load event.
            InitializeComponent();
            _mapType = MapType;
            _config = Config;
        }

        /// <summary>
        /// Keep the dialog open when there is nothing to select
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The OK button carries DialogResult.OK from the designer, and resetting it to None
            // here keeps the form open. This also applies when a search filter matches nothing,
            // because Rows.Count counts only the filtered rows.
            if (dgvPickList.Rows.Count == 0)
            {
                this.DialogResult = DialogResult.None;
            }
        }


        /// <summary>
        /// Load the supplier data
        /// </summary>
        private void LoadSuppierData()
        {

            dgvPickList.DataSource = null;

            // The connection string is the constant prefix with the configured database path
            // appended.
            Sage.Data.Tmail.SupplierMappingTableAdapterExtender _supplierMappingTableAdapterExtender =
                new Sage.Data.Tmail.SupplierMappingTableAdapterExtender(Sage.Data.Tmail.TmailConstants.ConnectionStringNoDb + _config.DatabasePath);

            _supplierDT = _supplierMappingTableAdapterExtender.GetSupplierMappings();
            // The sort is set on DefaultView, which is the view a BindingSource shows for a
            // DataTable, so the grid lists rows by name.
            _supplierDT.DefaultView.Sort = "Name ASC";
            _pickListData = _supplierDT;

            // Only the designer columns appear, each bound by DataPropertyName, and the hidden
            // ones still carry MapId, Transmission, SageNLCode and AcctCode for the selection
            // handler.
            dgvPickList.AutoGenerateColumns = false;
            _picklist = new BindingSource();
            _picklist.DataSource = _pickListData;

            dgvPickList.DataSource = _picklist;

        }

        private void LoadCustomerData()
        {

            dgvPickList.DataSource = null;

            Sage.Data.Tmail.CustomerMappingTableAdapterExtender _customerMappingTableAdapterExtender =
                new Sage.Data.Tmail.CustomerMappingTableAdapterExtender(Sage.Data.Tmail.TmailConstants.ConnectionStringNoDb + _config.DatabasePath);

            _customerDT = _customerMappingTableAdapterExtender.GetCustomerMappings();
            _customerDT.DefaultView.Sort = "Name ASC";
            _pickListData = _customerDT;

            dgvPickList.AutoGenerateColumns = false;
            _picklist = new BindingSource();
            _picklist.DataSource = _pickListData;
            
            dgvPickList.DataSource = _picklist;            
            
        }

        /// <summary>
        /// Called when Pick List loads
        /// </summary>
        private void frmPickList_Load(object sender, EventArgs e)
        {

            // An unrecognised map type is logged and the form closes without loading any data.
            switch (_mapType)
            {
                case Sage.Data.Tmail.Enums.eMapType.Customer:
                    LoadCustomerData();
                    break;
                case Sage.Data.Tmail.Enums.eMapType.Supplier:
                    LoadSuppierData();
                    break;
                default:
                    Errors.WriteLog("Unknown map type defined in frmPickList_Load", Errors.eTraceLevel.Exception);
                    this.Close();
                    break;
            }
                       

        }

        /// <summary>
        /// User has selected an item in the grid
        /// </summary>
        private void dgvPickList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Every value comes from the row of the current cell. If there is no current cell,
                // or a cell value is null, the exception is caught below.
                _selectedCode = dgvPickList.Rows[dgvPickList.CurrentCell.RowIndex].Cells["colMapId"].Value.ToString().Trim();
                _selectedName = dgvPickList.Rows[dgvPickList.CurrentCell.RowIndex].Cells["colName"].Value.ToString().Trim();
                _selectedSageCode = dgvPickList.Rows[dgvPickList.CurrentCell.RowIndex].Cells["colSageCode"].Value.ToString().Trim();
                _selectedTransmission = dgvPickList.Rows[dgvPickList.CurrentCell.RowIndex].Cells["colTransmissionString"].Value.ToString();
                // The nominal code is read only for suppliers, so for customers it keeps its
                // previous value, which starts as empty.
                if (_mapType == Sage.Data.Tmail.Enums.eMapType.Supplier)
                {
                    _selectedNominal = dgvPickList.Rows[dgvPickList.CurrentCell.RowIndex].Cells["colNominalCode"].Value.ToString().Trim();
                }

            }
            catch (Exception ex)
            {
                // On any failure all five fields are cleared together, so the properties do not
                // mix values from different rows.
                Errors.WriteLog("Error in dgvPickList_SelectionChanged.btnOK_Click: " + ex.Message, Errors.eTraceLevel.Exception);
                _selectedCode = string.Empty;
                _selectedName = string.Empty;
                _selectedSageCode = string.Empty;
                _selectedTransmission = string.Empty;
                _selectedNominal = string.Empty;
            }
        }

        /// <summary>
        /// Clear all data on cancel
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Escape also runs this handler, because the form's CancelButton points at this
            // button.
            _selectedCode = string.Empty;
            _selectedName = string.Empty;
            _selectedSageCode = string.Empty;
            _selectedTransmission = string.Empty;
            _selectedNominal = string.Empty;
        }

        /// <summary>
        /// Text change event for search reference
        /// </summary>
        private void txtSearchRef_TextChanged(object sender, EventArgs e)
        {
            // Empty text removes the filter and shows every row again.
            if (txtSearchRef.Text.Length > 0)
            {
                string searchText = EscapeFilterValue(txtSearchRef.Text);
                // Matches a prefix of either column. For example, typing AB gives AcctCode LIKE
                // 'AB%' OR Name LIKE 'AB%'.
                _picklist.Filter = "AcctCode LIKE '" + searchText + "%' OR Name LIKE '" + searchText + "%'";
            }
            else
            {
                _picklist.Filter = string.Empty;
            }
        }

        /// <summary>
        /// Escape a value for use inside a quoted LIKE filter expression
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Prepares the text for a DataColumn expression. Single quotes are doubled so the
            // quoted literal stays closed, and brackets, asterisks and percent signs are wrapped
            // in brackets so they match literally. For example, O'Br* becomes O''Br[*].
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '\'')
                {
                    escaped.Append("''");
                }
                else if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    escaped.Append('[').Append(c).Append(']');
                }
                else
                {
                    escaped.Append(c);
                }
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Close the dialog on double click
        /// </summary>
        private void dgvPickList_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on an empty grid does nothing.
            if (dgvPickList.Rows.Count == 0)
            {
                return;
            }

            // Setting DialogResult on a modal form closes it, and the properties already hold this
            // row from the selection handler.
            this.DialogResult = DialogResult.OK;
        }

        
    }
}
