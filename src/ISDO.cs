/*
 * Serves as the entry point for COM clients. Connect opens a data path with a username and
 * password, and the Get methods hand out the supplier, customer, invoice header and item line
 * interfaces. The Post methods post invoices, and Disconnect ends the session.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    [Guid("EA07F2A6-49CB-4CEC-98FF-21F0E9F69963")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISDO
    {
        [DispId(1)]
        Boolean TestConnection(string path, string username, string password, string unique);

        [DispId(2)]
        Boolean Connect(string path, string username, string password, string unique);

        [DispId(3)]
        void Disconnect();

        [DispId(4)]
        ISupplierData GetSupplier();

        [DispId(5)]
        ICustomerData GetCustomer();

        [DispId(6)]
        IInvoiceItemLineCollection GetInvoiceItemCollection();

        [DispId(7)]
        IInvoiceHeader GetInvoiceHeader();

        [DispId(8)]
        Boolean PostPurchaseInvoice(string accountRef, DateTime dueDate, string details, string invNo,
            double netAmt, double taxAmt, string nomCode, int taxCode, int deptCode);

        /// <summary>
        /// The two PostSalesInvoice overloads get separate DispIds, 9 and 10, so IDispatch callers
        /// can reach each one directly.
        /// </summary>
        [DispId(9)]
        Boolean PostSalesInvoice();

        [DispId(10)]
        Boolean PostSalesInvoice(sdoLedgerTypes LedgerType);
    }
}
