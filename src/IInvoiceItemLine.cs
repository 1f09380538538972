/*
 * Describes one invoice line as twelve read-write properties: text, amounts, nominal, tax and
 * department codes, description and unit price. A COM client fills them in on a line obtained
 * through IInvoiceItemLineCollection.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    [Guid("ABFAD3EF-E6B1-42EB-819B-A356DDDD4928")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceItemLine
    {
        [DispId(1)]
        string Text { get; set; }

        [DispId(2)]
        string POST_TEXT { get; set; }

        [DispId(3)]
        int SERVICE_ITEM_LINES { get; set; }

        [DispId(4)]
        double NET_AMOUNT { get; set; }

        [DispId(5)]
        double FULL_NET_AMOUNT { get; set; }

        [DispId(6)]
        double TAX_AMOUNT { get; set; }

        [DispId(7)]
        string NOMINAL_CODE { get; set; }

        /// <summary>
        /// TAX_CODE and DEPT_NUMBER are 16-bit values, which hold -32768 through 32767.
        /// </summary>
        [DispId(8)]
        Int16 TAX_CODE { get; set; }

        [DispId(9)]
        double TAX_RATE { get; set; }

        [DispId(10)]
        Int16 DEPT_NUMBER { get; set; }

        [DispId(11)]
        String DESCRIPTION { get; set; }

        [DispId(12)]
        double UNIT_PRICE { get; set; }
    }
}
