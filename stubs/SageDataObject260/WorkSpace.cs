// Stand-in for Sage 50's SDO engine (SageDataObject260), which cannot run here: written from the callers in src/.
// A workspace holds its company's customers, suppliers and stored posts in memory.
using System.Collections.Generic;
using System.IO;

namespace SageDataObject260
{
    public class WorkSpace
    {
        private readonly SDOEngine engine;
        private readonly List<Dictionary<string, object>> customers = new List<Dictionary<string, object>>();
        private readonly List<Dictionary<string, object>> suppliers = new List<Dictionary<string, object>>();
        private readonly List<Post> posts = new List<Post>();
        private bool connected;

        internal WorkSpace(SDOEngine engine)
        {
            this.engine = engine;
        }

        internal SDOEngine Engine { get { return engine; } }

        // The posts stored by Update, oldest first
        public List<Post> Posts { get { return posts; } }

        /// <summary>
        /// This stub ignores usr, psw and unique and only checks that the folder exists, whereas
        /// Sage 50 also checks the user's logon before connecting.
        /// </summary>
        public bool Connect(string path, string usr, string psw, string unique)
        {
            if (!Directory.Exists(path))
                throw engine.LastError.Set(ErrorCode.sdoBadDataPath, "No company data found at " + path);
            connected = true;
            return true;
        }

        public void Disconnect()
        {
            connected = false;
        }

        public object CreateObject(string name)
        {
            if (!connected)
                throw engine.LastError.Set(ErrorCode.sdoNotConnected, "Not connected to a company");

            switch (name)
            {
                case "SalesRecord":
                    return new SalesRecord(customers);
                case "PurchaseRecord":
                    return new PurchaseRecord(suppliers);
                case "InvoicePost":
                    return new InvoicePost(this, customers);
                case "TransactionPost":
                    return new TransactionPost(this, suppliers);
                default:
                    throw engine.LastError.Set(ErrorCode.sdoInvalidValue, "No object named " + name);
            }
        }
    }
}
