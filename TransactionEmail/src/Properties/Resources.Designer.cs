//------------------------------------------------------------------------------
// Strongly typed access to Resources.resx, in the form the resource generator writes.
// Keep it in step with Resources.resx: one property per entry.
//------------------------------------------------------------------------------

namespace Transaction_Email.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Transaction_Email.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Add_to_accounts_16 {
            get {
                object obj = ResourceManager.GetObject("Add_to_accounts_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Background import cancelled..
        /// </summary>
        internal static string BackgroundImportCancelled {
            get {
                return ResourceManager.GetString("BackgroundImportCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collecting outgoing messages....
        /// </summary>
        internal static string CollectingOutgoing {
            get {
                return ResourceManager.GetString("CollectingOutgoing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The configuration was cancelled..
        /// </summary>
        internal static string ConfigurationCancelled {
            get {
                return ResourceManager.GetString("ConfigurationCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to delete this message?.
        /// </summary>
        internal static string ConfirmDeleteMessage {
            get {
                return ResourceManager.GetString("ConfirmDeleteMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap contact_16 {
            get {
                object obj = ResourceManager.GetObject("contact_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap edit_16 {
            get {
                object obj = ResourceManager.GetObject("edit_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Background import finished..
        /// </summary>
        internal static string EndBackgroundImport {
            get {
                return ResourceManager.GetString("EndBackgroundImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while marking the message as entered by ha....
        /// </summary>
        internal static string ErrorEnterByHand {
            get {
                return ResourceManager.GetString("ErrorEnterByHand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error loading the message history: .
        /// </summary>
        internal static string ErrorLoadingHistory {
            get {
                return ResourceManager.GetString("ErrorLoadingHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error loading the message details.
        /// </summary>
        internal static string ErrorLoadingMessageDetail {
            get {
                return ResourceManager.GetString("ErrorLoadingMessageDetail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The matching window could not be shown..
        /// </summary>
        internal static string ErrorLoadMatching {
            get {
                return ResourceManager.GetString("ErrorLoadMatching", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The statistics could not be shown..
        /// </summary>
        internal static string ErrorLoadStatistics {
            get {
                return ResourceManager.GetString("ErrorLoadStatistics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while mapping the tax rates..
        /// </summary>
        internal static string ErrorMapTaxRate {
            get {
                return ResourceManager.GetString("ErrorMapTaxRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while rejecting the message..
        /// </summary>
        internal static string ErrorRejectingMessage {
            get {
                return ResourceManager.GetString("ErrorRejectingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The message could not be sent..
        /// </summary>
        internal static string ErrorSendMessage {
            get {
                return ResourceManager.GetString("ErrorSendMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error starting the application. .
        /// </summary>
        internal static string ErrorStartingApplication {
            get {
                return ResourceManager.GetString("ErrorStartingApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while updating the message..
        /// </summary>
        internal static string ErrorUpdateMessage {
            get {
                return ResourceManager.GetString("ErrorUpdateMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap exp_161 {
            get {
                object obj = ResourceManager.GetObject("exp_161", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap help_16 {
            get {
                object obj = ResourceManager.GetObject("help_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing messages....
        /// </summary>
        internal static string ImportingMessages {
            get {
                return ResourceManager.GetString("ImportingMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing outgoing messages..
        /// </summary>
        internal static string ImportingOutboundMessages {
            get {
                return ResourceManager.GetString("ImportingOutboundMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap impt_161 {
            get {
                object obj = ResourceManager.GetObject("impt_161", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} could not be started. Do you want to view the applicatio....
        /// </summary>
        internal static string InitialisationFailed {
            get {
                return ResourceManager.GetString("InitialisationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The accounts data location is not valid; outgoing messages c....
        /// </summary>
        internal static string InvalidAccountsLocation {
            get {
                return ResourceManager.GetString("InvalidAccountsLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The settings are incomplete or not valid:....
        /// </summary>
        internal static string InvalidConfigurationMessage {
            get {
                return ResourceManager.GetString("InvalidConfigurationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The email settings are not valid. Please choose a mail profi....
        /// </summary>
        internal static string InvalidEmailConfig {
            get {
                return ResourceManager.GetString("InvalidEmailConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The folder settings are not valid. Please choose the import,....
        /// </summary>
        internal static string InvalidFolderConfig {
            get {
                return ResourceManager.GetString("InvalidFolderConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transaction Email - {0}.
        /// </summary>
        internal static string MainAppTitle {
            get {
                return ResourceManager.GetString("MainAppTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Match_to_accounts_16 {
            get {
                object obj = ResourceManager.GetObject("Match_to_accounts_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing Email Address.
        /// </summary>
        internal static string MissingEmail {
            get {
                return ResourceManager.GetString("MissingEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The message view went to an unknown location..
        /// </summary>
        internal static string NavigateToUnknown {
            get {
                return ResourceManager.GetString("NavigateToUnknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New outgoing file found..
        /// </summary>
        internal static string NewOutboundFile {
            get {
                return ResourceManager.GetString("NewOutboundFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This message has no email address. Do you want to enter one ....
        /// </summary>
        internal static string NoEmailAddressPrompt {
            get {
                return ResourceManager.GetString("NoEmailAddressPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This message is not pending, so it cannot be sent..
        /// </summary>
        internal static string NotPendingCantSend {
            get {
                return ResourceManager.GetString("NotPendingCantSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only pending messages can be added to your accounts..
        /// </summary>
        internal static string OnlyPendingMessage {
            get {
                return ResourceManager.GetString("OnlyPendingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mail Program Offline.
        /// </summary>
        internal static string OutlookOffline {
            get {
                return ResourceManager.GetString("OutlookOffline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The mail program is working offline. Incoming messages canno....
        /// </summary>
        internal static string OutlookOfflineMessage {
            get {
                return ResourceManager.GetString("OutlookOfflineMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap pause_16 {
            get {
                object obj = ResourceManager.GetObject("pause_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap play_16 {
            get {
                object obj = ResourceManager.GetObject("play_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Confirm.
        /// </summary>
        internal static string PleaseConfirm {
            get {
                return ResourceManager.GetString("PleaseConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap print_161 {
            get {
                object obj = ResourceManager.GetObject("print_161", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printing message....
        /// </summary>
        internal static string PrintingMessage {
            get {
                return ResourceManager.GetString("PrintingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ReadMailIcon {
            get {
                object obj = ResourceManager.GetObject("ReadMailIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ready.
        /// </summary>
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Refresh_16 {
            get {
                object obj = ResourceManager.GetObject("Refresh_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The configuration settings could not be read..
        /// </summary>
        internal static string RetrieveConfigFailed {
            get {
                return ResourceManager.GetString("RetrieveConfigFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SendMail_16 {
            get {
                object obj = ResourceManager.GetObject("SendMail_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Background import started..
        /// </summary>
        internal static string StartBackgroundImport {
            get {
                return ResourceManager.GetString("StartBackgroundImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap tax_16x16 {
            get {
                object obj = ResourceManager.GetObject("tax_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap trash_161 {
            get {
                object obj = ResourceManager.GetObject("trash_161", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UnreadMailIcon {
            get {
                object obj = ResourceManager.GetObject("UnreadMailIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
