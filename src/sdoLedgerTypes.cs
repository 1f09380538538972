/*
 * COM-visible ledger type enum, whose one value 264 selects PostSalesInvoice's ledger-type
 * overload.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    [Guid("B1E96A2E-5D26-413F-89C0-635DB438EC81")]
    [ComVisible(true)]
    public enum sdoLedgerTypes
    {
        sdoLedgerInvoice = 264
    }
}
