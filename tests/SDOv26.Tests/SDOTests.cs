using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SageDataObject260;
using Xunit;

namespace SDOv26.Tests
{
    public class SDOTests
    {
        #region Helpers

        // An SDO whose own workspace is connected to a folder, as SDO.Connect does after the licence check
        private static SDO Connected()
        {
            SDO sdo = new SDO();
            sdo.Workspace.Connect(Path.GetTempPath(), "MANAGER", "", "");
            return sdo;
        }

        // Runs the call, closing the MessageBox it shows with a timer started before it.
        // Gives the box's caption and text (Mono's MessageBoxForm keeps the text in msgbox_text), or null when none opened.
        private static string[] CloseBox(Action call)
        {
            // Stays null unless a tick finds an open form, so callers get null when the call
            // opened no box.
            string[] box = null;
            // This is the Windows Forms timer, which ticks through the message loop.
            // MessageBox.Show runs its own modal loop, so the ticks still fire while call() is
            // blocked inside the box.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                // The first open form is taken to be the box, since these tests open no other
                // form.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault();
                // A tick before the box appears just waits for the next tick, 100 ms later.
                if (form == null)
                    return;
                // Stopped before anything is read, so no later tick reads the closing form again.
                timer.Stop();
                // GetField gives null where the form class has no such field, and the next line
                // then throws, so this reading depends on Mono's form.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                box = new string[] { form.Text, (string)text.GetValue(form) };
                // Closing the box ends its modal loop, which lets call() return.
                form.Close();
            };
            // The timer has to be started before call(), because call() blocks until the box is
            // closed.
            timer.Start();
            call();
            timer.Dispose();
            return box;
        }

        private static void AddCustomer(SDO sdo, string accountRef, string name)
        {
            // A fresh ICustomerData is taken for each add, yet the customer test counts rows
            // through one taken before the adds, so all of them are expected to share one customer
            // table.
            ICustomerData customer = sdo.GetCustomer();
            customer.AddNew();
            customer.SetField("ACCOUNT_REF", accountRef);
            customer.SetFieldAsString("NAME", name);
            customer.Update();
        }

        private static void AddSupplier(SDO sdo, string accountRef, string name)
        {
            ISupplierData supplier = sdo.GetSupplier();
            supplier.AddNew();
            supplier.SetField("ACCOUNT_REF", accountRef);
            supplier.SetFieldAsString("NAME", name);
            supplier.Update();
        }

        // A fresh header with every string field "" but its ACCOUNT_REF
        private static IInvoiceHeader Header(SDO sdo, string accountRef)
        {
            IInvoiceHeader header = sdo.GetInvoiceHeader();
            // Every string property starts at "", so nothing is left null unless a test sets it to
            // null on purpose.
            foreach (PropertyInfo property in typeof(IInvoiceHeader).GetProperties())
                if (property.PropertyType == typeof(string))
                    property.SetValue(header, "");
            // Set after the loop, so the loop's "" does not overwrite it.
            header.ACCOUNT_REF = accountRef;
            return header;
        }

        private static IInvoiceItemLine AddLine(SDO sdo, string description, double taxAmount)
        {
            // Lines go into the SDO's shared collection, which PostSalesInvoice posts and then
            // empties.
            IInvoiceItemLine line = sdo.GetInvoiceItemCollection().Add();
            line.Text = "Line text";
            line.POST_TEXT = "Post text";
            line.DESCRIPTION = description;
            line.NOMINAL_CODE = "4000";
            line.NET_AMOUNT = 100;
            line.FULL_NET_AMOUNT = 100;
            // The posting test passes 20.456 here and expects 20.46 to be stored.
            line.TAX_AMOUNT = taxAmount;
            line.TAX_CODE = 1;
            line.TAX_RATE = 20;
            line.DEPT_NUMBER = 3;
            line.UNIT_PRICE = 100;
            return line;
        }

        private static int LineCount(SDO sdo)
        {
            return ((InvoiceItemLineCollection)sdo.GetInvoiceItemCollection()).Count;
        }

        #endregion

        // The licence check stays in force: the stand-in engine refuses registration, so the logon is refused
        private static void AssertRefusedByTheLicenceCheck(Func<SDO, bool> logon)
        {
            SDO sdo = new SDO();
            // Starting at true means Assert.False proves that logon returned false, not that the
            // variable was left untouched.
            bool connected = true;

            string[] box = CloseBox(() => connected = logon(sdo));

            Assert.False(connected);
            Assert.Equal(ErrorCode.sdoNotRegistered, sdo.Engine.LastError.Code);
            // The caption is "SDOv26", and the text carries the error that Register's refusal left
            // on the engine.
            Assert.Equal(new[] { "SDOv26", "Logon Failed Due to: " + sdo.Engine.LastError.Text }, box);
        }

        [Fact]
        public void ConnectIsRefusedByTheLicenceCheck()
        {
            AssertRefusedByTheLicenceCheck(sdo => sdo.Connect(Path.GetTempPath(), "MANAGER", "", ""));
        }

        [Fact]
        public void TestConnectionIsRefusedByTheLicenceCheck()
        {
            AssertRefusedByTheLicenceCheck(sdo => sdo.TestConnection(Path.GetTempPath(), "MANAGER", "", ""));
        }

        [Fact]
        public void DisconnectEndsTheConnection()
        {
            SDO sdo = Connected();
            // This first call succeeds while connected, so the later throw is caused by Disconnect
            // alone.
            sdo.GetCustomer();

            sdo.Disconnect();

            Assert.Throws<COMException>(() => sdo.GetCustomer());
        }

        [Fact]
        public void CustomersAreAddedFoundEditedWalkedAndRemoved()
        {
            SDO sdo = Connected();
            ICustomerData customers = sdo.GetCustomer();
            AddCustomer(sdo, "ALPHA01", "Alpha Ltd");
            AddCustomer(sdo, "BETA01", "Beta Ltd");

            Assert.Equal(2, customers.Count());
            Assert.True(customers.Find("BETA01", false));
            Assert.Equal("Beta Ltd", customers.GetField("NAME"));
            // An exact find on the prefix "ALPHA" fails, while the partial find matches "ALPHA01"
            // by an ordinal StartsWith.
            Assert.False(customers.Find("ALPHA", false));
            Assert.True(customers.Find("ALPHA", true));
            Assert.Equal("Alpha Ltd", customers.GetField("NAME"));

            Assert.True(customers.Edit());
            customers.SetField("NAME", "Alpha Plc");
            Assert.True(customers.Update());
            // A newly taken ICustomerData still finds the edited row, so Update wrote the change
            // to the shared table.
            Assert.True(sdo.GetCustomer().Find("ALPHA01", false));

            Assert.True(customers.MoveFirst());
            Assert.Equal("Alpha Plc", customers.GetField("NAME"));
            Assert.True(customers.MoveNext());
            Assert.Equal("BETA01", customers.GetField("ACCOUNT_REF"));
            // From the second and last row, MoveNext asks for index 2 of 2 rows. The index is
            // clamped to 2, which has no row, so the call gives false and IsEOF holds.
            Assert.False(customers.MoveNext());
            Assert.True(customers.IsEOF());

            customers.MoveFirst();
            // Removes ALPHA01, the first row, leaving BETA01 as the only customer.
            Assert.True(customers.Remove());
            Assert.Equal(1, customers.Count());
            Assert.False(customers.Find("ALPHA01", false));
        }

        [Fact]
        public void SuppliersAreAddedAndFound()
        {
            SDO sdo = Connected();
            ISupplierData suppliers = sdo.GetSupplier();
            AddSupplier(sdo, "SUP001", "Supplies Ltd");

            Assert.True(suppliers.Find("SUP001", false));
            Assert.Equal("Supplies Ltd", suppliers.GetField("NAME"));
            Assert.False(suppliers.Find("SUP002", false));
        }

        [Fact]
        public void ItemLinesAreAddedReadAndRemoved()
        {
            SDO sdo = Connected();
            IInvoiceItemLineCollection items = sdo.GetInvoiceItemCollection();
            IInvoiceItemLine first = items.Add();
            IInvoiceItemLine second = items.Add();

            // Item takes zero-based indexes: 1 is the second line added.
            Assert.Same(second, items.Item(1));

            // Removing index 5 from two lines shows an "Index out of bounds" box and leaves both
            // lines where they were.
            string[] box = CloseBox(() => items.Remove(5));
            Assert.Equal("Index out of bounds", box[1]);
            Assert.Same(first, items.Item(0));
            Assert.Same(second, items.Item(1));

            // Removing index 0 shifts the second line down to index 0.
            items.Remove(0);
            Assert.Same(second, items.Item(0));
            Assert.Equal(1, LineCount(sdo));
        }

        [Fact]
        public void TheNextPostingReadsTheNewestHeader()
        {
            SDO sdo = Connected();
            AddCustomer(sdo, "CUST01", "Customer Ltd");
            IInvoiceHeader old = Header(sdo, "CUST01");
            old.NAME = "Old";

            IInvoiceHeader header = Header(sdo, "CUST01");
            header.NAME = "New";

            // GetInvoiceHeader gives a new header on each call, and the posting is expected to
            // read the one taken last.
            Assert.NotSame(old, header);
            Assert.True(sdo.PostSalesInvoice());
            Assert.Equal("New", SDOHelper.Read(sdo.Workspace.Posts[0].Header, "NAME"));
        }

        [Fact]
        public void PostSalesInvoiceStoresTheHeaderAndLinesThenClearsThem()
        {
            SDO sdo = Connected();
            AddCustomer(sdo, "CUST0001", "Customer Ltd");
            // The 11-character ref is expected to be cut to its first 8 characters, "CUST0001",
            // which then matches the customer.
            IInvoiceHeader header = Header(sdo, "CUST0001XYZ");
            // Likewise the name is cut from 70 to 60 characters, the order number from 9 to 7, and
            // the telephone number from 40 to 30.
            header.NAME = new string('N', 70);
            header.ORDER_NUMBER = "123456789";
            header.CUST_TEL_NUMBER = new string('7', 40);
            AddLine(sdo, "First", 20.456);
            AddLine(sdo, "Second", 10);

            Assert.True(sdo.PostSalesInvoice());
            Assert.Equal(0, LineCount(sdo));

            InvoicePost post = (InvoicePost)sdo.Workspace.Posts[0];
            Assert.Equal(264, (int)post.Type);
            // The first stored invoice gets number 1; the second posting below gets 1 + 1 = 2.
            Assert.Equal(1, SDOHelper.Read(post.Header, "INVOICE_NUMBER"));
            // The plain overload is expected to store type code 2, while the ledger-type overload
            // stores the header's own code.
            Assert.Equal((byte)2, SDOHelper.Read(post.Header, "INVOICE_TYPE_CODE"));
            Assert.Equal("CUST0001", SDOHelper.Read(post.Header, "ACCOUNT_REF"));
            Assert.Equal(new string('N', 60), SDOHelper.Read(post.Header, "NAME"));
            Assert.Equal("1234567", SDOHelper.Read(post.Header, "ORDER_NUMBER"));
            Assert.Equal(new string('7', 30), SDOHelper.Read(post.Header, "CUST_TEL_NUMBER"));

            Assert.Equal(2, post.Items.Count);
            InvoiceItem item = (InvoiceItem)post.Items[0];
            // The line's Text property fills the item's Text, and its POST_TEXT fills the TEXT
            // field.
            Assert.Equal("Line text", item.Text);
            Assert.Equal("Post text", SDOHelper.Read(item, "TEXT"));
            Assert.Equal("First", SDOHelper.Read(item, "DESCRIPTION"));
            // AddLine never sets a quantity, yet QTY_ORDER is expected to be 1.
            Assert.Equal(1.0, SDOHelper.Read(item, "QTY_ORDER"));
            Assert.Equal(100.0, SDOHelper.Read(item, "NET_AMOUNT"));
            Assert.Equal(20.46, SDOHelper.Read(item, "TAX_AMOUNT"));
            Assert.Equal("4000", SDOHelper.Read(item, "NOMINAL_CODE"));
            // TAX_CODE and DEPT_NUMBER are expected to be stored as short, so their Equal checks
            // compare boxed shorts.
            Assert.Equal((short)1, SDOHelper.Read(item, "TAX_CODE"));
            Assert.Equal((short)3, SDOHelper.Read(item, "DEPT_NUMBER"));
            Assert.Equal("Second", SDOHelper.Read(post.Items[1], "DESCRIPTION"));

            // Only a new header is set; the lines were cleared by the first posting, so this
            // invoice has no items and still posts.
            Header(sdo, "CUST0001");
            Assert.True(sdo.PostSalesInvoice());
            Assert.Equal(2, SDOHelper.Read(sdo.Workspace.Posts[1].Header, "INVOICE_NUMBER"));
        }

        [Fact]
        public void PostSalesInvoiceOfALedgerTypeTakesNullStringsAndTheHeadersTypeCode()
        {
            SDO sdo = Connected();
            AddCustomer(sdo, "CUST01", "Customer Ltd");
            IInvoiceHeader header = Header(sdo, "CUST01");
            // In the ledger-type overload, null strings are expected to be stored as "".
            header.NOTES_1 = null;
            header.TAKEN_BY = null;
            header.ORDER_NUMBER = null;
            header.INVOICE_TYPE_CODE = 4;
            AddLine(sdo, "First", 20);
            AddLine(sdo, "Second", 20);

            Assert.True(sdo.PostSalesInvoice(sdoLedgerTypes.sdoLedgerInvoice));
            Assert.Equal(0, LineCount(sdo));

            InvoicePost post = (InvoicePost)sdo.Workspace.Posts[0];
            Assert.Equal(264, (int)post.Type);
            Assert.Equal("", SDOHelper.Read(post.Header, "NOTES_1"));
            Assert.Equal("", SDOHelper.Read(post.Header, "TAKEN_BY"));
            Assert.Equal("", SDOHelper.Read(post.Header, "ORDER_NUMBER"));
            Assert.Equal((byte)4, SDOHelper.Read(post.Header, "INVOICE_TYPE_CODE"));
            // Each item is expected to get TAX_FLAG 1.
            Assert.All(post.Items, item => Assert.Equal((byte)1, SDOHelper.Read(item, "TAX_FLAG")));
        }

        [Fact]
        public void PostPurchaseInvoiceStoresOneTransactionWithOneSplit()
        {
            SDO sdo = Connected();
            AddSupplier(sdo, "SUP001", "Supplies Ltd");
            DateTime due = new DateTime(2026, 12, 31);

            // The arguments are supplier, due date, details, invoice ref, net 50, tax 10, nominal
            // "5000", tax code 1 and dept 2, as the assertions below read them back.
            Assert.True(sdo.PostPurchaseInvoice("SUP001", due, "Paper", "INV42", 50, 10, "5000", 1, 2));

            TransactionPost post = (TransactionPost)sdo.Workspace.Posts.Single();
            // Purchase invoice transactions are expected to carry TYPE 6.
            Assert.Equal((byte)6, SDOHelper.Read(post.Header, "TYPE"));
            Assert.Equal("SUP001", SDOHelper.Read(post.Header, "ACCOUNT_REF"));
            Assert.Equal(due, SDOHelper.Read(post.Header, "DATE"));
            Assert.Equal("Paper", SDOHelper.Read(post.Header, "DETAILS"));
            Assert.Equal("INV42", SDOHelper.Read(post.Header, "INV_REF"));

            // Single also checks that the transaction holds exactly one split.
            SplitData split = (SplitData)post.Items.Single();
            Assert.Equal("5000", SDOHelper.Read(split, "NOMINAL_CODE"));
            Assert.Equal((short)1, SDOHelper.Read(split, "TAX_CODE"));
            Assert.Equal((short)2, SDOHelper.Read(split, "DEPT_NUMBER"));
            Assert.Equal(50.0, SDOHelper.Read(split, "NET_AMOUNT"));
            Assert.Equal(10.0, SDOHelper.Read(split, "TAX_AMOUNT"));
        }

        [Fact]
        public void FailedPostingsShowTheEnginesErrorAndStoreNothing()
        {
            SDO sdo = Connected();
            bool posted = true;
            Header(sdo, "NOBODY");
            AddLine(sdo, "First", 20);

            string[] box = CloseBox(() => posted = sdo.PostSalesInvoice());
            Assert.False(posted);
            Assert.Equal(new[] { "SDOv26", "The SDOv26 Generated the Following Error: " + sdo.Engine.LastError.Text }, box);
            Assert.Contains("NOBODY", sdo.Engine.LastError.Text);
            // The item lines are emptied even when the posting fails.
            Assert.Equal(0, LineCount(sdo));

            posted = true;
            box = CloseBox(() => posted = sdo.PostPurchaseInvoice("NOBODY", DateTime.Today, "Paper", "INV42", 50, 10, "5000", 1, 2));
            Assert.False(posted);
            Assert.Equal(new[] { "SDOv26", "The SDOv26 Generated the Following Error: " + sdo.Engine.LastError.Text }, box);
            // The failed purchase posting also stores nothing.
            Assert.Empty(sdo.Workspace.Posts);

            AddCustomer(sdo, "CUST01", "Customer Ltd");
            // A null NOTES_1 through the plain overload fails, unlike the ledger-type overload
            // above, which takes nulls.
            Header(sdo, "CUST01").NOTES_1 = null;
            posted = true;
            box = CloseBox(() => posted = sdo.PostSalesInvoice());
            Assert.False(posted);
            Assert.Equal("SDOv26", box[0]);
            // Only the prefix is checked, as this failure's text is not compared with the engine's
            // last error.
            Assert.StartsWith("The SDOv26 Generated the Following Error: ", box[1]);
            Assert.Empty(sdo.Workspace.Posts);
        }
    }
}
