/*
 * Holds invoice lines. Add returns a new IInvoiceItemLine to fill in, Item fetches an existing one
 * by index and Remove drops one by index.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    [Guid("EF85C23B-F1D2-426A-9416-91FCA02002E1")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceItemLineCollection
    {
        [DispId(1)]
        IInvoiceItemLine Add();

        [DispId(2)]
        void Remove(int index);

        [DispId(3)]
        IInvoiceItemLine Item(int index);
    }
}
