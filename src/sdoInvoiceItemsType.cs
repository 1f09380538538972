/*
 * Invoice line kinds numbered 0 to 2: stock, service and sdoItemQtyService.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    [Guid("989C019A-5795-48E7-80F7-25F72DBDDDF5")]
    [ComVisible(true)]
    public enum sdoInvoiceItemsType
    {
        sdoItemStock = 0,
        sdoItemService = 1,
        sdoItemQtyService = 2
    }
}
