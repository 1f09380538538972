// Stand-in for Sage 50's SDO engine (SageDataObject260), which cannot run here: written from the callers in src/.
// A post is a header and its items; Update stores it in its workspace when its ACCOUNT_REF names an account.
using System;
using System.Collections.Generic;

namespace SageDataObject260
{
    public enum LedgerType
    {
        sdoLedgerInvoice = 264
    }

    public enum InvoiceType
    {
    }

    public class FieldData
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        private readonly Fields fields;

        public FieldData()
        {
            fields = new Fields(Values);
        }

        public Fields Fields { get { return fields; } }
    }

    // A sales invoice line
    public class InvoiceItem : FieldData
    {
        public string Text { get; set; }
    }

    // A split of a transaction
    public class SplitData : FieldData
    {
    }

    public class Items : List<FieldData>
    {
        private readonly Func<FieldData> create;

        internal Items(Func<FieldData> create)
        {
            this.create = create;
        }

        public FieldData Add()
        {
            FieldData item = create();
            Add(item);
            return item;
        }
    }

    public class Post
    {
        private readonly WorkSpace workspace;
        private readonly List<Dictionary<string, object>> accounts;
        private readonly FieldData header = new FieldData();
        private readonly Items items;

        internal Post(WorkSpace workspace, List<Dictionary<string, object>> accounts, Func<FieldData> create)
        {
            this.workspace = workspace;
            this.accounts = accounts;
            items = new Items(create);
        }

        public FieldData Header { get { return header; } }
        public Items Items { get { return items; } }

        protected WorkSpace Workspace { get { return workspace; } }

        public bool Update()
        {
            string accountRef = Record.AccountRef(header.Values);
            if (!accounts.Exists(row => Record.AccountRef(row) == accountRef))
                throw workspace.Engine.LastError.Set(ErrorCode.sdoInvalidValue, "No account " + accountRef + " in this company");
            workspace.Posts.Add(this);
            return true;
        }
    }

    // A sales invoice, posted to a customer
    public class InvoicePost : Post
    {
        internal InvoicePost(WorkSpace workspace, List<Dictionary<string, object>> customers)
            : base(workspace, customers, () => new InvoiceItem())
        {
        }

        public InvoiceType Type { get; set; }

        // One more than the last stored invoice's number, 1 for the first
        public int GetNextNumber()
        {
            InvoicePost last = Workspace.Posts.FindLast(post => post is InvoicePost) as InvoicePost;
            return (last == null) ? 1 : Convert.ToInt32(last.Header.Values["INVOICE_NUMBER"]) + 1;
        }
    }

    // A purchase ledger transaction, posted to a supplier
    public class TransactionPost : Post
    {
        internal TransactionPost(WorkSpace workspace, List<Dictionary<string, object>> suppliers)
            : base(workspace, suppliers, () => new SplitData())
        {
        }
    }
}
