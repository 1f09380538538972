/*
 * Wraps the SDO COM library in a COM-visible class that logs on to a company's data and posts
 * purchase and sales transactions. The constructor creates the engine and one workspace, and every
 * later call uses them. Connect opens a session on that workspace for the Post methods, and
 * Disconnect ends it. A sales invoice is built in two steps: the caller fills the shared items
 * collection from GetInvoiceItemCollection and the header from GetInvoiceHeader. A
 * PostSalesInvoice overload then copies both into an InvoicePost, trims text to fixed widths and
 * empties the collection. Failures are shown to the user in a message box and returned as false,
 * not thrown.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SageDataObject260;
#pragma warning disable CS8019
namespace SDOv26
{
    /// <summary>
    /// The Guid, ClassInterface None and ProgId attributes let COM clients create this class by
    /// CLSID or by the "SDOv26.SDO" name. No class interface is generated, so clients reach it only
    /// through ISDO.
    /// </summary>
    [Guid(SDO_CLSID)]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("SDOv26.SDO")]
    public class SDO : ISDO
    {
        #region Members

        /// <summary>
        /// Interface and class identifiers as GUID strings. SDO_CLSID feeds the Guid attribute
        /// above, so changing it changes the COM identity that registered clients look up.
        /// </summary>
        public const string ISDO_IID = "EA07F2A6-49CB-4CEC-98FF-21F0E9F69963";
        public const string SDO_CLSID = "7E10F813-F342-499C-8DBC-3B3DDDCB76C2";

        /// <summary>
        /// Created once per instance in the constructor and shared by every method. Its LastError
        /// supplies the text shown in each failure message.
        /// </summary>
        private SDOEngine engine;
        /// <summary>
        /// The single workspace named "SDO". Connect, TestConnection and Disconnect all act on it,
        /// and each Post method creates its posting object from it.
        /// </summary>
        private WorkSpace workspace;
        private CustomerData customer;
        private SupplierData supplier;
        // Connection credentials
        private string mPath;
        private string mUsername;
        private string mPassword;
        private string mUnique;

        #endregion

        /// <summary>
        /// Shared by reference with callers through GetInvoiceItemCollection. Lines added there are
        /// what the next PostSalesInvoice call posts, and that call then empties it.
        /// </summary>
        private InvoiceItemLineCollection items; // line items
        /// <summary>
        /// Stays null until GetInvoiceHeader is called. Both PostSalesInvoice overloads read it
        /// directly, so posting before that call makes the header writes throw, and the post
        /// returns false.
        /// </summary>
        private InvoiceHeader hdr;              // invoice header

        #region Constructor/Destructor and Properties

        /// <summary>
        /// Builds the engine, opens one workspace on it and creates the empty line collection. No
        /// logon happens here, so Connect is still needed before posting.
        /// </summary>
        public SDO()
        {
            engine = new SDOEngine();

            if (engine != null)
                workspace = (WorkSpace)engine.Workspaces.Add("SDO");

            // Created once and never replaced, so the collection handed out by
            // GetInvoiceItemCollection is always the one the Post methods read.
            items = new InvoiceItemLineCollection();
        }

        /// <summary>
        /// The finalizer only drops the references to the collection, workspace and engine. It does
        /// not disconnect the workspace.
        /// </summary>
        ~SDO()
        {
            items = null;
            workspace = null;
            engine = null;
        }
        /// <summary>
        /// Exposes the same engine instance this class uses, so callers see its registration state
        /// and LastError.
        /// </summary>
        public SDOEngine Engine
        {
            get { return engine; }
        }

        public WorkSpace Workspace
        {
            get { return workspace; }
        }

        #endregion

        #region Connection Methods

        /// <summary>
        /// Tests a connection to the Sage 50 company database.
        /// </summary>
        /// <param name="path">Path to the Sage 50 company (.SAI)</param>
        /// <param name="username">Sage 50 username</param>
        /// <param name="password">Sage 50 password</param>
        /// <param name="unique">Unique ID</param>
        /// <returns>Returns true if connection was successful, otherwise false</returns>
        public bool TestConnection(string path, string username, string password, string unique)
        {
            // Checks the credentials by logging on and then logging off. Unlike Connect, it does
            // not store them, and it returns the result of that single attempt.
            bool isConnected = false; // Would hold the sdo workspace connection

            // Registration is tried only while the engine reports itself unregistered. If
            // registration fails, the user sees the engine's error text and no logon is attempted.
            if (!engine.IsRegistered)
            {
                // Register the COM object
                if (!engine.Register("SAGESDO", "YOUR_SDO_KEY", "YOUR_APP_ID", "Example Trading Ltd", 12))
                {
                    MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            try
            {
                // A failed logon can come back either as false or as an exception. Only the
                // exception path reaches the switch below.
                isConnected = workspace.Connect(path, username, password, unique); // Sets initial connection
            }
            catch (Exception)
            {
                // Seven logon error codes, from sdoNotConnected through sdoNotRegistered, show the
                // engine's error text. The other listed codes and any unlisted code show nothing,
                // and every path ends with false.
                switch (engine.LastError.Code)
                {
                    case ErrorCode.sdoNotConnected:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoWrongVersion:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoBadDataPath:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoLogonPassword:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoLogonExclusive:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoLogonNameInUse:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoNotRegistered:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoInvalidKey:
                        break;
                    case ErrorCode.sdoInvalidValue:
                        break;
                    case ErrorCode.sdoInvalidUse:
                        break;
                    case ErrorCode.sdoInvalidType:
                        break;
                    case ErrorCode.sdoLogonFail:
                        break;
                    default:
                        break;
                }
                isConnected = false;
            }

            // If there was a connection, disconnect it
            workspace.Disconnect();

            // True only when Connect returned true without throwing. The session has already been
            // closed by this point.
            return isConnected;
        }
        /// <summary>
        /// Connects to the Sage 50 company database.
        /// </summary>
        /// <param name="path">Path to the Sage 50 company (.SAI)</param>
        /// <param name="username">Sage 50 username</param>
        /// <param name="password">Sage 50 password</param>
        /// <param name="unique">Unique ID</param>
        /// <returns>Returns true if connection was successful, otherwise false</returns>
        public bool Connect(string path, string username, string password, string unique)
        {
            // The credentials are stored before registration, so they are kept even if
            // registration or logon then fails.
            mPath = path;
            mUsername = username;
            mPassword = password;
            mUnique = unique;

            bool isConnected = false; // Would hold the sdo workspace connection

            // The same registration step as TestConnection: it is skipped once the engine is
            // registered, and a failure returns false before any logon.
            if (!engine.IsRegistered)
            {
                // Register the COM object
                if (!engine.Register("SAGESDO", "YOUR_SDO_KEY", "YOUR_APP_ID", "Example Trading Ltd", 12))
                {
                    MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            try
            {
                // On success the workspace stays logged on for later Post calls until Disconnect
                // is called.
                isConnected = workspace.Connect(mPath, mUsername, mPassword, mUnique); // Sets initial connection
            }
            catch (Exception)
            {
                // The same error handling as TestConnection: seven codes produce a message box,
                // the rest show nothing, and the method returns false.
                switch (engine.LastError.Code)
                {
                    case ErrorCode.sdoNotConnected:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoWrongVersion:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoBadDataPath:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoLogonPassword:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoLogonExclusive:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoLogonNameInUse:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoNotRegistered:
                        MessageBox.Show("Logon Failed Due to: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                    case ErrorCode.sdoInvalidKey:
                        break;
                    case ErrorCode.sdoInvalidValue:
                        break;
                    case ErrorCode.sdoInvalidUse:
                        break;
                    case ErrorCode.sdoInvalidType:
                        break;
                    case ErrorCode.sdoLogonFail:
                        break;
                    default:
                        break;
                }
                isConnected = false;
            }

            // No disconnect follows here, unlike in TestConnection, so a true result leaves the
            // session open.
            return isConnected;
        }
        /// <summary>
        /// Disconnects the current Sage 50 workspace
        /// </summary>
        public void Disconnect()
        {
            // Closes the workspace session opened by Connect.
            workspace.Disconnect();
        }

        public ISupplierData GetSupplier()
        {
            // Each call returns a new SupplierData that is given this instance. Nothing is cached
            // in the supplier field.
            return new SupplierData(this);
        }

        public ICustomerData GetCustomer()
        {
            // Each call returns a new CustomerData that is given this instance. Nothing is cached
            // in the customer field.
            return new CustomerData(this);
        }

        public IInvoiceItemLineCollection GetInvoiceItemCollection()
        {
            // Returns the shared collection itself, not a copy, so lines the caller adds go
            // straight into the next sales posting.
            return items;
        }

        public IInvoiceHeader GetInvoiceHeader()
        {
            // Each call replaces hdr with a fresh header and returns it. Only the most recently
            // returned header is posted, so values set on an earlier one are ignored.
            return hdr = new InvoiceHeader();
        }
        #endregion


        /// <summary>
        /// Posts one purchase ledger transaction made of a header and a single split, both given
        /// the same date and details. Returns the result of Update, or false after showing the
        /// engine's error.
        /// </summary>
        public bool PostPurchaseInvoice( // PL 
            string accountRef, DateTime dueDate, string details, string invNo,
            double netAmt, double taxAmt, string nomCode, int taxCode, int deptCode)
        {
            TransactionPost purchaseLedger = (TransactionPost)workspace.CreateObject("TransactionPost");
            bool success = false;

            try
            {
                // The header is handled as dynamic, and each field is set by name through
                // SDOHelper.Write.
                dynamic dHeader = purchaseLedger.Header;

                SDOHelper.Write(dHeader, "ACCOUNT_REF", accountRef);
                // This fixed type code is written to both the header and the split below.
                SDOHelper.Write(dHeader, "TYPE", (byte)6);
                SDOHelper.Write(dHeader, "DATE", dueDate);
                SDOHelper.Write(dHeader, "DETAILS", details);
                SDOHelper.Write(dHeader, "INV_REF", invNo);

                // SDOHelper.Add appends a new split to the transaction's Items and returns it.
                // Only this one split is added, and it carries the whole net and tax amounts.
                SplitData insert = (SplitData)SDOHelper.Add(purchaseLedger.Items);
                SDOHelper.Write(insert, "TYPE", (byte)6);
                SDOHelper.Write(insert, "NOMINAL_CODE", nomCode);
                // taxCode and deptCode are narrowed to short for the TAX_CODE and DEPT_NUMBER
                // fields.
                SDOHelper.Write(insert, "TAX_CODE", (short)taxCode);
                SDOHelper.Write(insert, "DATE", dueDate);
                SDOHelper.Write(insert, "DETAILS", details);
                SDOHelper.Write(insert, "DEPT_NUMBER", (short)deptCode);
                SDOHelper.Write(insert, "NET_AMOUNT", netAmt);
                SDOHelper.Write(insert, "TAX_AMOUNT", taxAmt);

                // Update commits the header and the split together, and its return value is the
                // method's result.
                success = purchaseLedger.Update();
            }
            catch (Exception)
            {
                // Any exception while building or updating lands here. The user sees the LastError
                // text and the method returns false.
                MessageBox.Show("The SDOv26 Generated the Following Error: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                success = false;
            }
            purchaseLedger = null;
            return success;
        }

        /// <summary>
        /// Posts the shared items and the current header as an invoice of one fixed ledger type.
        /// The per-line TAX_FLAG, the null guards on optional header text, and the caller-chosen
        /// type and INVOICE_TYPE_CODE appear only in the overload below.
        /// </summary>
        public bool PostSalesInvoice()
        {
            InvoicePost salesLedger = (InvoicePost)workspace.CreateObject("InvoicePost");
            bool success = false;

            try
            {
                // The ledger enum value is cast to InvoiceType to choose the kind of invoice being
                // posted.
                salesLedger.Type = (InvoiceType)LedgerType.sdoLedgerInvoice; // 264
                dynamic hdr = salesLedger.Header;

                // The next invoice number is taken from the posting object and written first,
                // before any lines or other header fields.
                SDOHelper.Write(hdr, "INVOICE_NUMBER", salesLedger.GetNextNumber());

                // One invoice line is added per item in the shared collection, in collection
                // order. An empty collection adds no lines.
                foreach (InvoiceItemLine line in items)
                {
                    InvoiceItem newItem = (InvoiceItem)SDOHelper.Add(salesLedger.Items);

                    // Text fields are cut to their field width with Substring. For example, a
                    // 75-character Text keeps its first 60 characters, and anything of 60 or fewer
                    // passes unchanged. A null string throws here and fails the whole post.
                    newItem.Text = (line.Text.Length > 60) ? line.Text.Substring(0, 60) : line.Text;

                    SDOHelper.Write(newItem, "TEXT", (line.POST_TEXT.Length > 60) ? line.POST_TEXT.Substring(0, 60) : line.POST_TEXT);
                    SDOHelper.Write(newItem, "SERVICE_ITEM_LINES", line.SERVICE_ITEM_LINES);

                    // Quantity is written as 1 whatever the line holds.
                    SDOHelper.Write(newItem, "QTY_ORDER", (double)1);
                    SDOHelper.Write(newItem, "DESCRIPTION", (line.DESCRIPTION.Length > 60) ? line.DESCRIPTION.Substring(0, 60) : line.DESCRIPTION);
                    SDOHelper.Write(newItem, "NET_AMOUNT", line.NET_AMOUNT);
                    SDOHelper.Write(newItem, "FULL_NET_AMOUNT", line.FULL_NET_AMOUNT);
                    // Only the tax amount is rounded, to two places with the default
                    // midpoint-to-even rule, so 1.125 becomes 1.12. Net amounts and unit price
                    // pass through as given.
                    SDOHelper.Write(newItem, "TAX_AMOUNT", Math.Round(line.TAX_AMOUNT, 2));
                    // Nominal codes are limited to 8 characters, so "400012345" becomes
                    // "40001234".
                    SDOHelper.Write(newItem, "NOMINAL_CODE", (line.NOMINAL_CODE.Length > 8) ? line.NOMINAL_CODE.Substring(0, 8) : line.NOMINAL_CODE);
                    SDOHelper.Write(newItem, "TAX_CODE", line.TAX_CODE);
                    SDOHelper.Write(newItem, "TAX_RATE", line.TAX_RATE);
                    SDOHelper.Write(newItem, "UNIT_PRICE", line.UNIT_PRICE);
                    SDOHelper.Write(newItem, "DEPT_NUMBER", line.DEPT_NUMBER);
                }

                // From here on, header values come from the field this.hdr, set up through
                // GetInvoiceHeader. The local hdr is the posting object's header, and the this.
                // prefix is needed to tell the two apart.
                SDOHelper.Write(hdr, "INVOICE_DATE", this.hdr.INVOICE_DATE);
                SDOHelper.Write(hdr, "NOTES_1", (this.hdr.NOTES_1.Length > 60) ? this.hdr.NOTES_1.Substring(0, 60) : this.hdr.NOTES_1);
                SDOHelper.Write(hdr, "NOTES_2", (this.hdr.NOTES_2.Length > 60) ? this.hdr.NOTES_2.Substring(0, 60) : this.hdr.NOTES_2);
                SDOHelper.Write(hdr, "NOTES_3", (this.hdr.NOTES_3.Length > 60) ? this.hdr.NOTES_3.Substring(0, 60) : this.hdr.NOTES_3);
                SDOHelper.Write(hdr, "TAKEN_BY", (this.hdr.TAKEN_BY.Length > 60) ? this.hdr.TAKEN_BY.Substring(0, 60) : this.hdr.TAKEN_BY);
                // The order number is limited to 7 characters, so "ORD12345" is posted as
                // "ORD1234". The customer order number keeps up to 30.
                SDOHelper.Write(hdr, "ORDER_NUMBER", (this.hdr.ORDER_NUMBER.Length > 7) ? this.hdr.ORDER_NUMBER.Substring(0, 7) : this.hdr.ORDER_NUMBER);
                SDOHelper.Write(hdr, "CUST_ORDER_NUMBER", (this.hdr.CUST_ORDER_NUMBER.Length > 30) ? this.hdr.CUST_ORDER_NUMBER.Substring(0, 30) : this.hdr.CUST_ORDER_NUMBER);
                SDOHelper.Write(hdr, "PAYMENT_REF", (this.hdr.PAYMENT_REF.Length > 8) ? this.hdr.PAYMENT_REF.Substring(0, 8) : this.hdr.PAYMENT_REF);
                SDOHelper.Write(hdr, "GLOBAL_NOM_CODE", (this.hdr.GLOBAL_NOM_CODE.Length > 8) ? this.hdr.GLOBAL_NOM_CODE.Substring(0, 8) : this.hdr.GLOBAL_NOM_CODE);
                SDOHelper.Write(hdr, "GLOBAL_DETAILS", (this.hdr.GLOBAL_DETAILS.Length > 60) ? this.hdr.GLOBAL_DETAILS.Substring(0, 60) : this.hdr.GLOBAL_DETAILS);
                // This overload always writes a fixed INVOICE_TYPE_CODE and ignores the header's
                // own INVOICE_TYPE_CODE, which only the other overload uses.
                SDOHelper.Write(hdr, "INVOICE_TYPE_CODE", (byte)2);
                // ITEMS_NET and ITEMS_TAX are copied from the header, not summed from the lines.
                // They are whatever the caller set.
                SDOHelper.Write(hdr, "ITEMS_NET", this.hdr.ITEMS_NET);
                SDOHelper.Write(hdr, "ITEMS_TAX", this.hdr.ITEMS_TAX);
                SDOHelper.Write(hdr, "ACCOUNT_REF", (this.hdr.ACCOUNT_REF.Length > 8) ? this.hdr.ACCOUNT_REF.Substring(0, 8) : this.hdr.ACCOUNT_REF);

                SDOHelper.Write(hdr, "NAME", (this.hdr.NAME.Length > 60) ? this.hdr.NAME.Substring(0, 60) : this.hdr.NAME);
                SDOHelper.Write(hdr, "ADDRESS_1", (this.hdr.ADDRESS_1.Length > 60) ? this.hdr.ADDRESS_1.Substring(0, 60) : this.hdr.ADDRESS_1);
                SDOHelper.Write(hdr, "ADDRESS_2", (this.hdr.ADDRESS_2.Length > 60) ? this.hdr.ADDRESS_2.Substring(0, 60) : this.hdr.ADDRESS_2);
                SDOHelper.Write(hdr, "ADDRESS_3", (this.hdr.ADDRESS_3.Length > 60) ? this.hdr.ADDRESS_3.Substring(0, 60) : this.hdr.ADDRESS_3);
                SDOHelper.Write(hdr, "ADDRESS_4", (this.hdr.ADDRESS_4.Length > 60) ? this.hdr.ADDRESS_4.Substring(0, 60) : this.hdr.ADDRESS_4);
                SDOHelper.Write(hdr, "ADDRESS_5", (this.hdr.ADDRESS_5.Length > 60) ? this.hdr.ADDRESS_5.Substring(0, 60) : this.hdr.ADDRESS_5);

                SDOHelper.Write(hdr, "DEL_ADDRESS_1", (this.hdr.DEL_ADDRESS_1.Length > 60) ? this.hdr.DEL_ADDRESS_1.Substring(0, 60) : this.hdr.DEL_ADDRESS_1);
                SDOHelper.Write(hdr, "DEL_ADDRESS_2", (this.hdr.DEL_ADDRESS_2.Length > 60) ? this.hdr.DEL_ADDRESS_2.Substring(0, 60) : this.hdr.DEL_ADDRESS_2);
                SDOHelper.Write(hdr, "DEL_ADDRESS_3", (this.hdr.DEL_ADDRESS_3.Length > 60) ? this.hdr.DEL_ADDRESS_3.Substring(0, 60) : this.hdr.DEL_ADDRESS_3);
                SDOHelper.Write(hdr, "DEL_ADDRESS_4", (this.hdr.DEL_ADDRESS_4.Length > 60) ? this.hdr.DEL_ADDRESS_4.Substring(0, 60) : this.hdr.DEL_ADDRESS_4);
                SDOHelper.Write(hdr, "DEL_ADDRESS_5", (this.hdr.DEL_ADDRESS_5.Length > 60) ? this.hdr.DEL_ADDRESS_5.Substring(0, 60) : this.hdr.DEL_ADDRESS_5);
                SDOHelper.Write(hdr, "CUST_TEL_NUMBER", (this.hdr.CUST_TEL_NUMBER.Length > 30) ? this.hdr.CUST_TEL_NUMBER.Substring(0, 30) : this.hdr.CUST_TEL_NUMBER);
                SDOHelper.Write(hdr, "CONTACT_NAME", (this.hdr.CONTACT_NAME.Length > 30) ? this.hdr.CONTACT_NAME.Substring(0, 30) : this.hdr.CONTACT_NAME);

                // The header's tax code is cast to int before writing, which the other overload
                // does not do.
                SDOHelper.Write(hdr, "GLOBAL_TAX_CODE", (int)this.hdr.GLOBAL_TAX_CODE);

                // Update posts the header and all lines at once. The collection is cleared only
                // after it returns.
                success = salesLedger.Update();
                // Clearing here and again in the catch means the next invoice starts with an empty
                // collection whether this one posted or not.
                items.Clear();
            }
            catch (Exception)
            {
                // Any failure ends here, including a null header or a null text field. The user
                // sees the engine's error text and the method returns false.
                MessageBox.Show("The SDOv26 Generated the Following Error: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
                items.Clear();
                success = false;
            }
            salesLedger = null;
            return success;
        }

        /// <summary>
        /// Posts the same way as the parameterless overload, with four differences. The caller
        /// picks the ledger type, INVOICE_TYPE_CODE comes from the header, each line gets TAX_FLAG,
        /// and some optional header text fields may be null.
        /// </summary>
        public bool PostSalesInvoice(sdoLedgerTypes LedgerType)
        {
            InvoicePost salesLedger = (InvoicePost)workspace.CreateObject("InvoicePost");
            bool success = false;

            try
            {
                // The caller's ledger type is cast straight to InvoiceType, with no check here.
                salesLedger.Type = (InvoiceType)LedgerType;
                dynamic hdr = salesLedger.Header;

                SDOHelper.Write(hdr, "INVOICE_NUMBER", salesLedger.GetNextNumber());

                foreach (InvoiceItemLine line in items)
                {
                    InvoiceItem newItem = (InvoiceItem)SDOHelper.Add(salesLedger.Items);

                    newItem.Text = (line.Text.Length > 60) ? line.Text.Substring(0, 60) : line.Text;

                    SDOHelper.Write(newItem, "TEXT", (line.POST_TEXT.Length > 60) ? line.POST_TEXT.Substring(0, 60) : line.POST_TEXT);
                    SDOHelper.Write(newItem, "SERVICE_ITEM_LINES", line.SERVICE_ITEM_LINES);

                    SDOHelper.Write(newItem, "QTY_ORDER", (double)1);
                    SDOHelper.Write(newItem, "DESCRIPTION", (line.DESCRIPTION.Length > 60) ? line.DESCRIPTION.Substring(0, 60) : line.DESCRIPTION);
                    SDOHelper.Write(newItem, "NET_AMOUNT", line.NET_AMOUNT);
                    SDOHelper.Write(newItem, "FULL_NET_AMOUNT", line.FULL_NET_AMOUNT);
                    SDOHelper.Write(newItem, "TAX_AMOUNT", Math.Round(line.TAX_AMOUNT, 2));
                    SDOHelper.Write(newItem, "NOMINAL_CODE", (line.NOMINAL_CODE.Length > 8) ? line.NOMINAL_CODE.Substring(0, 8) : line.NOMINAL_CODE);
                    SDOHelper.Write(newItem, "TAX_CODE", line.TAX_CODE);
                    SDOHelper.Write(newItem, "TAX_RATE", line.TAX_RATE);
                    SDOHelper.Write(newItem, "UNIT_PRICE", line.UNIT_PRICE);
                    SDOHelper.Write(newItem, "DEPT_NUMBER", line.DEPT_NUMBER);

                    SDOHelper.Write(newItem, "TAX_FLAG", (byte)1); // Need to force this here when it's part of a commercial invoice for item lines
                }

                SDOHelper.Write(hdr, "INVOICE_DATE", this.hdr.INVOICE_DATE);
                // Optional header text is guarded: a null or empty value writes an empty string,
                // and any other value is cut to its width. A null NOTES_1 is therefore written as
                // empty instead of throwing.
                SDOHelper.Write(hdr, "NOTES_1", (String.IsNullOrEmpty(this.hdr.NOTES_1)) ? "" : (this.hdr.NOTES_1.Length > 60) ? this.hdr.NOTES_1.Substring(0, 60) : this.hdr.NOTES_1);
                SDOHelper.Write(hdr, "NOTES_2", (String.IsNullOrEmpty(this.hdr.NOTES_2)) ? "" : (this.hdr.NOTES_2.Length > 60) ? this.hdr.NOTES_2.Substring(0, 60) : this.hdr.NOTES_2);
                SDOHelper.Write(hdr, "NOTES_3", (String.IsNullOrEmpty(this.hdr.NOTES_3)) ? "" : (this.hdr.NOTES_3.Length > 60) ? this.hdr.NOTES_3.Substring(0, 60) : this.hdr.NOTES_3);
                SDOHelper.Write(hdr, "TAKEN_BY", (String.IsNullOrEmpty(this.hdr.TAKEN_BY)) ? "" : (this.hdr.TAKEN_BY.Length > 60) ? this.hdr.TAKEN_BY.Substring(0, 60) : this.hdr.TAKEN_BY);
                SDOHelper.Write(hdr, "ORDER_NUMBER", (String.IsNullOrEmpty(this.hdr.ORDER_NUMBER)) ? "" : (this.hdr.ORDER_NUMBER.Length > 7) ? this.hdr.ORDER_NUMBER.Substring(0, 7) : this.hdr.ORDER_NUMBER);
                SDOHelper.Write(hdr, "CUST_ORDER_NUMBER", (String.IsNullOrEmpty(this.hdr.CUST_ORDER_NUMBER)) ? "" : (this.hdr.CUST_ORDER_NUMBER.Length > 30) ? this.hdr.CUST_ORDER_NUMBER.Substring(0, 30) : this.hdr.CUST_ORDER_NUMBER);
                SDOHelper.Write(hdr, "PAYMENT_REF", (String.IsNullOrEmpty(this.hdr.PAYMENT_REF)) ? "" : (this.hdr.PAYMENT_REF.Length > 8) ? this.hdr.PAYMENT_REF.Substring(0, 8) : this.hdr.PAYMENT_REF);
                SDOHelper.Write(hdr, "GLOBAL_NOM_CODE", (String.IsNullOrEmpty(this.hdr.GLOBAL_NOM_CODE)) ? "" : (this.hdr.GLOBAL_NOM_CODE.Length > 8) ? this.hdr.GLOBAL_NOM_CODE.Substring(0, 8) : this.hdr.GLOBAL_NOM_CODE);
                SDOHelper.Write(hdr, "GLOBAL_DETAILS", (String.IsNullOrEmpty(this.hdr.GLOBAL_DETAILS)) ? "" : (this.hdr.GLOBAL_DETAILS.Length > 60) ? this.hdr.GLOBAL_DETAILS.Substring(0, 60) : this.hdr.GLOBAL_DETAILS);
                // The type code is taken from the header here instead of being fixed.
                SDOHelper.Write(hdr, "INVOICE_TYPE_CODE", this.hdr.INVOICE_TYPE_CODE);
                SDOHelper.Write(hdr, "ITEMS_NET", this.hdr.ITEMS_NET);
                SDOHelper.Write(hdr, "ITEMS_TAX", this.hdr.ITEMS_TAX);
                // Account reference, name and both addresses have no null guard in this overload.
                // A null value in any of them throws, and the post returns false.
                SDOHelper.Write(hdr, "ACCOUNT_REF", (this.hdr.ACCOUNT_REF.Length > 8) ? this.hdr.ACCOUNT_REF.Substring(0, 8) : this.hdr.ACCOUNT_REF);

                SDOHelper.Write(hdr, "NAME", (this.hdr.NAME.Length > 60) ? this.hdr.NAME.Substring(0, 60) : this.hdr.NAME);
                SDOHelper.Write(hdr, "ADDRESS_1", (this.hdr.ADDRESS_1.Length > 60) ? this.hdr.ADDRESS_1.Substring(0, 60) : this.hdr.ADDRESS_1);
                SDOHelper.Write(hdr, "ADDRESS_2", (this.hdr.ADDRESS_2.Length > 60) ? this.hdr.ADDRESS_2.Substring(0, 60) : this.hdr.ADDRESS_2);
                SDOHelper.Write(hdr, "ADDRESS_3", (this.hdr.ADDRESS_3.Length > 60) ? this.hdr.ADDRESS_3.Substring(0, 60) : this.hdr.ADDRESS_3);
                SDOHelper.Write(hdr, "ADDRESS_4", (this.hdr.ADDRESS_4.Length > 60) ? this.hdr.ADDRESS_4.Substring(0, 60) : this.hdr.ADDRESS_4);
                SDOHelper.Write(hdr, "ADDRESS_5", (this.hdr.ADDRESS_5.Length > 60) ? this.hdr.ADDRESS_5.Substring(0, 60) : this.hdr.ADDRESS_5);

                SDOHelper.Write(hdr, "DEL_ADDRESS_1", (this.hdr.DEL_ADDRESS_1.Length > 60) ? this.hdr.DEL_ADDRESS_1.Substring(0, 60) : this.hdr.DEL_ADDRESS_1);
                SDOHelper.Write(hdr, "DEL_ADDRESS_2", (this.hdr.DEL_ADDRESS_2.Length > 60) ? this.hdr.DEL_ADDRESS_2.Substring(0, 60) : this.hdr.DEL_ADDRESS_2);
                SDOHelper.Write(hdr, "DEL_ADDRESS_3", (this.hdr.DEL_ADDRESS_3.Length > 60) ? this.hdr.DEL_ADDRESS_3.Substring(0, 60) : this.hdr.DEL_ADDRESS_3);
                SDOHelper.Write(hdr, "DEL_ADDRESS_4", (this.hdr.DEL_ADDRESS_4.Length > 60) ? this.hdr.DEL_ADDRESS_4.Substring(0, 60) : this.hdr.DEL_ADDRESS_4);
                SDOHelper.Write(hdr, "DEL_ADDRESS_5", (this.hdr.DEL_ADDRESS_5.Length > 60) ? this.hdr.DEL_ADDRESS_5.Substring(0, 60) : this.hdr.DEL_ADDRESS_5);
                SDOHelper.Write(hdr, "CUST_TEL_NUMBER", (String.IsNullOrEmpty(this.hdr.CUST_TEL_NUMBER)) ? "" : (this.hdr.CUST_TEL_NUMBER.Length > 30) ? this.hdr.CUST_TEL_NUMBER.Substring(0, 30) : this.hdr.CUST_TEL_NUMBER);
                SDOHelper.Write(hdr, "CONTACT_NAME", (String.IsNullOrEmpty(this.hdr.CONTACT_NAME)) ? "" : (this.hdr.CONTACT_NAME.Length > 30) ? this.hdr.CONTACT_NAME.Substring(0, 30) : this.hdr.CONTACT_NAME);

                // The header's tax code is written as stored, with no cast.
                SDOHelper.Write(hdr, "GLOBAL_TAX_CODE", this.hdr.GLOBAL_TAX_CODE);

                // success becomes true only if Update returns true. If anything throws, the catch
                // leaves it false.
                success = salesLedger.Update();
            }
            catch (Exception)
            {
                MessageBox.Show("The SDOv26 Generated the Following Error: " + engine.LastError.Text, "SDOv26", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The collection is emptied after both success and failure, so lines never carry over
            // into the next invoice.
            items.Clear();
            salesLedger = null;
            return success;
        }
    }
}
