/*
 * Declares an invoice header as 64 read-write properties that a COM client sets or reads by name
 * or DispId. They cover account and address details, the delivery address, amounts, tax and
 * nominal codes, the date and status codes. DispIds run from 1 to 64 in declaration order with no
 * gaps, so a new property takes the next free id and the existing ones keep theirs.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    /// <summary>
    /// As a dual interface it is called two ways: late-bound callers dispatch by the DispId values
    /// below and early-bound callers by vtable order. Reordering members or changing ids breaks
    /// existing clients.
    /// </summary>
    [Guid("104E89A4-0162-4EC6-A128-026891940D68")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IInvoiceHeader
    {
        /// <summary>
        /// Text fields are strings, which are passed to COM clients as BSTR values.
        /// </summary>
        [DispId(1)]
        String ACCOUNT_REF { get; set; }

        [DispId(2)]
        String ADDRESS_1 { get; set; }

        [DispId(3)]
        String ADDRESS_2 { get; set; }

        [DispId(4)]
        String ADDRESS_3 { get; set; }

        [DispId(5)]
        String ADDRESS_4 { get; set; }

        [DispId(6)]
        String ADDRESS_5 { get; set; }

        /// <summary>
        /// Money and rate values are doubles, passed as VT_R8, and carry no fixed decimal scale.
        /// </summary>
        [DispId(7)]
        double AMOUNT_PREPAID { get; set; }

        [DispId(8)]
        String BANK_CODE { get; set; }

        [DispId(9)]
        double BASE_TOT_NET { get; set; }

        [DispId(10)]
        double BASE_TOT_TAX { get; set; }

        [DispId(11)]
        double BASE_CARR_NET { get; set; }

        [DispId(12)]
        double BASE_CARR_TAX { get; set; }

        [DispId(13)]
        double BASE_SETT_DISC_RATE { get; set; }

        [DispId(14)]
        double BASE_AMOUNT_PAID { get; set; }

        /// <summary>
        /// CARR_DEPT_NUMBER is Int32 while GLOBAL_DEPT_NUMBER below is Int16, so the two department
        /// fields accept different ranges. A value above 32767 fits only here.
        /// </summary>
        [DispId(15)]
        Int32 CARR_DEPT_NUMBER { get; set; }

        [DispId(16)]
        double CARR_NET { get; set; }

        [DispId(17)]
        String CARR_NOM_CODE { get; set; }

        [DispId(18)]
        double CARR_TAX { get; set; }

        [DispId(19)]
        Int16 CARR_TAX_CODE { get; set; }

        [DispId(20)]
        String CONSIGNMENT_REF { get; set; }

        [DispId(21)]
        String CONTACT_NAME { get; set; }

        [DispId(22)]
        Int16 COURIER { get; set; }

        /// <summary>
        /// Codes such as CURRENCY, DISCOUNT_TYPE, PAYMENT_TYPE and STATUS are bytes, which limits
        /// them to 0 through 255.
        /// </summary>
        [DispId(23)]
        byte CURRENCY { get; set; }

        [DispId(24)]
        byte CURRENCY_USED { get; set; }

        [DispId(25)]
        double CUST_DISC_RATE { get; set; }

        [DispId(26)]
        String CUST_ORDER_NUMBER { get; set; }

        [DispId(27)]
        String CUST_TEL_NUMBER { get; set; }

        [DispId(28)]
        String DEL_ADDRESS_1 { get; set; }

        [DispId(29)]
        String DEL_ADDRESS_2 { get; set; }

        [DispId(30)]
        String DEL_ADDRESS_3 { get; set; }

        [DispId(31)]
        String DEL_ADDRESS_4 { get; set; }

        [DispId(32)]
        String DEL_ADDRESS_5 { get; set; }

        /// <summary>
        /// DELETED_FLAG is a 16-bit integer, not a Boolean.
        /// </summary>
        [DispId(33)]
        Int16 DELETED_FLAG { get; set; }

        [DispId(34)]
        String DELIVERY_NAME { get; set; }

        [DispId(35)]
        byte DISCOUNT_TYPE { get; set; }

        [DispId(36)]
        double EURO_GROSS { get; set; }

        [DispId(37)]
        double EURO_RATE { get; set; }

        [DispId(38)]
        Int32 EXTERNAL_USAGE { get; set; }

        [DispId(39)]
        Int32 FIRST_ITEM { get; set; }

        [DispId(40)]
        double FOREIGN_GROSS { get; set; }

        [DispId(41)]
        double FOREIGN_RATE { get; set; }

        [DispId(42)]
        Int16 GLOBAL_DEPT_NUMBER { get; set; }

        [DispId(43)]
        String GLOBAL_DETAILS { get; set; }

        [DispId(44)]
        String GLOBAL_NOM_CODE { get; set; }

        [DispId(45)]
        Int16 GLOBAL_TAX_CODE { get; set; }

        /// <summary>
        /// INVOICE_DATE is a DateTime, which crosses COM as an OLE DATE value.
        /// </summary>
        [DispId(46)]
        DateTime INVOICE_DATE { get; set; }

        [DispId(47)]
        Int32 INVOICE_NUMBER { get; set; }

        [DispId(48)]
        byte INVOICE_TYPE_CODE { get; set; }

        [DispId(49)]
        double ITEMS_NET { get; set; }

        [DispId(50)]
        double ITEMS_TAX { get; set; }

        [DispId(51)]
        String NAME { get; set; }

        [DispId(52)]
        String NOTES_1 { get; set; }

        [DispId(53)]
        String NOTES_2 { get; set; }

        [DispId(54)]
        String NOTES_3 { get; set; }

        [DispId(55)]
        String ORDER_NUMBER { get; set; }

        [DispId(56)]
        String PAYMENT_REF { get; set; }

        [DispId(57)]
        byte PAYMENT_TYPE { get; set; }

        [DispId(58)]
        byte POSTED_CODE { get; set; }

        [DispId(59)]
        byte PRINTED_CODE { get; set; }

        [DispId(60)]
        double SETTLEMENT_DISC_RATE { get; set; }

        [DispId(61)]
        Int16 SETTLEMENT_DUE_DAYS { get; set; }

        [DispId(62)]
        byte STATUS { get; set; }

        [DispId(63)]
        String TAKEN_BY { get; set; }

        [DispId(64)]
        Int32 TOTAL_BYTES { get; set; }

    }
}
