/*
 * Discount kinds as values 0 to 6: no discount, a value discount, and quantity bands A to E
 * numbered 2 to 6.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    [Guid("ACD7BCAA-0AC6-4CF1-BBEB-B972D6D9D8EE")]
    [ComVisible(true)]
    public enum sdoDiscountType
    {
        sdoNoDiscount = 0,
        sdoValueDiscount = 1,
        sdoQtyDiscountA = 2,
        sdoQtyDiscountB = 3,
        sdoQtyDiscountC = 4,
        sdoQtyDiscountD = 5,
        sdoQtyDiscountE = 6
    }
}
