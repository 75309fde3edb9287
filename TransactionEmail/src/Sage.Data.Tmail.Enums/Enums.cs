namespace Sage.Data.Tmail.Enums
{
    /// <summary>
    /// Folder a message is kept in. The values 1-4 are frmMain's folder captions and tree tags.
    /// </summary>
    public enum eLocation
    {
        Inbox = 1,
        /// <summary>Shown as Processed Items.</summary>
        Ignored = 2,
        Outbox = 3,
        Sent = 4,
        /// <summary>Kept, but shown in no folder (an applied status response).</summary>
        Archived = 5
    }

    /// <summary>
    /// Which pane of the main window shows the current message.
    /// </summary>
    public enum eMsgView
    {
        Message,
        History
    }

    /// <summary>
    /// Status of a stored message. Values are stored in the database.
    /// </summary>
    public enum eStatus
    {
        /// <summary>Ready: to add to the accounts when received, to send when outgoing.</summary>
        Pending = 1,
        Message_Pending = Pending,
        eMatched = Pending,
        Warning = 2,
        Message_Pending_With_Warning = Warning,
        /// <summary>Lines or account still to match.</summary>
        eMatching = 3,
        Held = 4,
        Rejected = 5,
        Complete = 6,
        Response_Accepted = 7,
        Response_Held = 8,
        Response_Rejected = 9,
        Response_Complete = 10,
        Response_Ignored = 11,
        eInsertedInTracker = 12,
        eTrackerWaitingForCustomer = 13
    }

    /// <summary>
    /// Type of a message. Callers cast it to short.
    /// </summary>
    public enum eMsgTypeID
    {
        /// <summary>An order received from a customer (customer side).</summary>
        Order = 1,
        eOrder = Order,
        eMsgSalesOrder = Order,
        CustomerTempOrder = Order,
        Customer = Order,
        /// <summary>An invoice received from a supplier (supplier side).</summary>
        Invoice = 2,
        eInvoice = Invoice,
        TMAILID_INVOICE = Invoice,
        eMsgPurchaseOrder = Invoice,
        Supplier = Invoice,
        OrderStatusResponse = 3,
        InvoiceStatusResponse = 4
    }

    /// <summary>
    /// Event recorded in a message's history. The Event table of the database names each value;
    /// -1 is recorded for a message that was matched.
    /// </summary>
    public enum eEventLog
    {
        MessageReceived = 1,
        MessageSent = 2,
        MessageRejected = 3,
        MessageToAddressChanged = 4,
        OrderAccepted = 5,
        OrderHeld = 6,
        OrderRejected = 7,
        OrderIgnored = 8,
        OrderAddedToAccounts = 9,
        InvoiceAccepted = 10,
        InvoiceHeld = 11,
        InvoiceRejected = 12,
        InvoiceAddedToAccounts = 13,
        OutboundOrderCreatedByHand = 14,
        OutboundInvoiceCreatedByHand = 15,
        eMessageMatching = 16,
        eMessageErrorInTracker = 17
    }

    /// <summary>
    /// Outcome of mapping a transaction to the accounts.
    /// </summary>
    public enum eMappingResults
    {
        Mapped_With_No_Warning,
        Mapped_With_Warning,
        eUserCancel,
        eAlreadyMatched,
        eMatched,
        eMappingSaved,
        eMatchingSaved,
        eTrackerCaseRequired,
        eWaitingForCustomer
    }

    /// <summary>
    /// Side of a trading partner mapping.
    /// </summary>
    public enum eMapType
    {
        Customer = 1,
        Supplier = 2
    }

    /// <summary>
    /// How an invoice is matched to nominal accounts.
    /// </summary>
    public enum eInvoiceMatchingType
    {
        /// <summary>Each line to its own nominal account or product.</summary>
        eLineMatch,
        /// <summary>This message only to one nominal account.</summary>
        eInvoiceMatch,
        /// <summary>All messages from the company to one nominal account.</summary>
        eCompanyMatch
    }

    /// <summary>
    /// Which settings CheckConfig.ValidateConfig checks.
    /// </summary>
    public enum ValidationType
    {
        All,
        Email,
        Folder
    }
}
