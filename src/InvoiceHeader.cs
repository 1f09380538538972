/*
 * Holds one invoice header as a flat set of values behind the IInvoiceHeader interface, with one
 * private backing field per public property. Every accessor stores or returns its field as given,
 * with no validation, conversion or change tracking, so the object is only a container that other
 * code fills and reads. Net, tax and gross figures are independent fields, so a caller must keep
 * them consistent itself. Two string constants carry the interface and class GUIDs for code that
 * needs them as text.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    /// <summary>
    /// ComVisible(false) keeps the class out of COM type export even though it carries a Guid and
    /// ClassInterfaceType.None. The GUID here must stay identical to InvoiceHeader_CLSID below.
    /// </summary>
    [ComVisible(false)]
    [GuidAttribute("12473719-694D-4BD8-AD3F-8F75726AF965")]
    [ClassInterface(ClassInterfaceType.None)]
    public class InvoiceHeader : IInvoiceHeader {
        /// <summary>
        /// Reference-type fields start as null, not as empty strings, so reading any string
        /// property that was never set returns null.
        /// </summary>
        private string strACCOUNT_REF;
        private string strADDRESS_1;
        private string strADDRESS_2;
        private string strADDRESS_3;
        private string strADDRESS_4;
        private string strADDRESS_5;
        /// <summary>
        /// Money and rate fields are doubles, so sums built from them carry binary rounding: 0.1 +
        /// 0.2 stored here reads back as 0.30000000000000004, not 0.3.
        /// </summary>
        private double dbAMOUNT_PREPAID;
        private string strBANK_CODE;
        private double dbBASE_TOT_NET;
        private double dbBASE_TOT_TAX;
        private double dbBASE_CARR_NET;
        private double dbBASE_CARR_TAX;
        private double dbBASE_SETT_DISC_RATE;
        private double dbBASE_AMOUNT_PAID;
        /// <summary>
        /// This department number is an int, so it accepts values beyond the short range (-32768 to
        /// 32767) that limits GLOBAL_DEPT_NUMBER.
        /// </summary>
        private int intCARR_DEPT_NUMBER;
        private double dbCARR_NET;
        private string strCARR_NOM_CODE;
        private double dbCARR_TAX;
        /// <summary>
        /// This field is a short despite its prefix. Assigning an int to CARR_TAX_CODE needs an
        /// explicit cast at the caller, which wraps in an unchecked context: 40000 becomes -25536.
        /// </summary>
        private short intCARR_TAX_CODE;
        private string strCONSIGNMENT_REF;
        private string strCONTACT_NAME;
        private short intCOURIER;
        /// <summary>
        /// Byte fields hold only 0 to 255. Casting an int variable holding 260 stores 4 in an
        /// unchecked context, because the value wraps modulo 256.
        /// </summary>
        private byte byCURRENCY;
        private byte byCURRENCY_USED;
        private double dbCUST_DISC_RATE;
        private string strCUST_ORDER_NUMBER;
        private string strCUST_TEL_NUMBER;
        private string strDEL_ADDRESS_1;
        private string strDEL_ADDRESS_2;
        private string strDEL_ADDRESS_3;
        private string strDEL_ADDRESS_4;
        private string strDEL_ADDRESS_5;
        /// <summary>
        /// This is a short rather than a bool, so any value a caller writes is kept unchanged, and
        /// this class never interprets it.
        /// </summary>
        private short intDELETED_FLAG;
        private string strDELIVERY_NAME;
        private byte byDISCOUNT_TYPE;
        private double dbEURO_GROSS;
        private double dbEURO_RATE;
        private int intEXTERNAL_USAGE;
        /// <summary>
        /// FIRST_ITEM and TOTAL_BYTES are plain ints with no link to any item collection. Nothing
        /// in this class updates them.
        /// </summary>
        private int intFIRST_ITEM;
        private double dbFOREIGN_GROSS;
        private double dbFOREIGN_RATE;
        private short intGLOBAL_DEPT_NUMBER;
        private string strGLOBAL_DETAILS;
        private string strGLOBAL_NOM_CODE;
        private short intGLOBAL_TAX_CODE;
        /// <summary>
        /// This field starts as default(DateTime), which is DateTime.MinValue, so an unassigned
        /// header reports that value. An assigned value is kept with its Kind unchanged.
        /// </summary>
        private DateTime dtINVOICE_DATE;
        private int intINVOICE_NUMBER;
        private byte byINVOICE_TYPE_CODE;
        /// <summary>
        /// ITEMS_NET and ITEMS_TAX are stored, not derived from item lines, so they match the lines
        /// only if the filling code sets them to match.
        /// </summary>
        private double dbITEMS_NET;
        private double dbITEMS_TAX;
        private string strNAME;
        private string strNOTES_1;
        private string strNOTES_2;
        private string strNOTES_3;
        private string strORDER_NUMBER;
        private string strPAYMENT_REF;
        private byte byPAYMENT_TYPE;
        private byte byPOSTED_CODE;
        private byte byPRINTED_CODE;
        private double dbSETTLEMENT_DISC_RATE;
        private short intSETTLEMENT_DUE_DAYS;
        private byte bySTATUS;
        private string strTAKEN_BY;
        private int intTOTAL_BYTES;

        // Property Read/Write Implementation
        public string ACCOUNT_REF { get { return strACCOUNT_REF; } set { strACCOUNT_REF = value; } }
        public string ADDRESS_1 { get { return strADDRESS_1; } set { strADDRESS_1 = value; } }
        public string ADDRESS_2 { get { return strADDRESS_2; } set { strADDRESS_2 = value; } }
        public string ADDRESS_3 { get { return strADDRESS_3; } set { strADDRESS_3 = value; } }
        public string ADDRESS_4 { get { return strADDRESS_4; } set { strADDRESS_4 = value; } }
        public string ADDRESS_5 { get { return strADDRESS_5; } set { strADDRESS_5 = value; } }
        /// <summary>
        /// AMOUNT_PREPAID accepts any double, including negatives or NaN, because the setter does
        /// no range check.
        /// </summary>
        public double AMOUNT_PREPAID { get { return dbAMOUNT_PREPAID; } set { dbAMOUNT_PREPAID = value; } }
        public string BANK_CODE { get { return strBANK_CODE; } set { strBANK_CODE = value; } }
        public double BASE_TOT_NET { get { return dbBASE_TOT_NET; } set { dbBASE_TOT_NET = value; } }
        public double BASE_TOT_TAX { get { return dbBASE_TOT_TAX; } set { dbBASE_TOT_TAX = value; } }
        public double BASE_CARR_NET { get { return dbBASE_CARR_NET; } set { dbBASE_CARR_NET = value; } }
        public double BASE_CARR_TAX { get { return dbBASE_CARR_TAX; } set { dbBASE_CARR_TAX = value; } }
        public double BASE_SETT_DISC_RATE { get { return dbBASE_SETT_DISC_RATE; } set { dbBASE_SETT_DISC_RATE = value; } }
        public double BASE_AMOUNT_PAID { get { return dbBASE_AMOUNT_PAID; } set { dbBASE_AMOUNT_PAID = value; } }
        public int CARR_DEPT_NUMBER { get { return intCARR_DEPT_NUMBER; } set { intCARR_DEPT_NUMBER = value; } }
        public double CARR_NET { get { return dbCARR_NET; } set { dbCARR_NET = value; } }
        public string CARR_NOM_CODE { get { return strCARR_NOM_CODE; } set { strCARR_NOM_CODE = value; } }
        public double CARR_TAX { get { return dbCARR_TAX; } set { dbCARR_TAX = value; } }
        public short CARR_TAX_CODE { get { return intCARR_TAX_CODE; } set { intCARR_TAX_CODE = value; } }
        public string CONSIGNMENT_REF { get { return strCONSIGNMENT_REF; } set { strCONSIGNMENT_REF = value; } }
        public string CONTACT_NAME { get { return strCONTACT_NAME; } set { strCONTACT_NAME = value; } }
        public short COURIER { get { return intCOURIER; } set { intCOURIER = value; } }
        public byte CURRENCY { get { return byCURRENCY; } set { byCURRENCY = value; } }
        public byte CURRENCY_USED { get { return byCURRENCY_USED; } set { byCURRENCY_USED = value; } }
        public double CUST_DISC_RATE { get { return dbCUST_DISC_RATE; } set { dbCUST_DISC_RATE = value; } }
        public string CUST_ORDER_NUMBER { get { return strCUST_ORDER_NUMBER; } set { strCUST_ORDER_NUMBER = value; } }
        public string CUST_TEL_NUMBER { get { return strCUST_TEL_NUMBER; } set { strCUST_TEL_NUMBER = value; } }
        public string DEL_ADDRESS_1 { get { return strDEL_ADDRESS_1; } set { strDEL_ADDRESS_1 = value; } }
        public string DEL_ADDRESS_2 { get { return strDEL_ADDRESS_2; } set { strDEL_ADDRESS_2 = value; } }
        public string DEL_ADDRESS_3 { get { return strDEL_ADDRESS_3; } set { strDEL_ADDRESS_3 = value; } }
        public string DEL_ADDRESS_4 { get { return strDEL_ADDRESS_4; } set { strDEL_ADDRESS_4 = value; } }
        public string DEL_ADDRESS_5 { get { return strDEL_ADDRESS_5; } set { strDEL_ADDRESS_5 = value; } }
        public short DELETED_FLAG { get { return intDELETED_FLAG; } set { intDELETED_FLAG = value; } }
        public string DELIVERY_NAME { get { return strDELIVERY_NAME; } set { strDELIVERY_NAME = value; } }
        public byte DISCOUNT_TYPE { get { return byDISCOUNT_TYPE; } set { byDISCOUNT_TYPE = value; } }
        /// <summary>
        /// EURO_GROSS/EURO_RATE and FOREIGN_GROSS/FOREIGN_RATE are separate pairs. No property
        /// converts between them, so changing a rate leaves its gross figure as it was.
        /// </summary>
        public double EURO_GROSS { get { return dbEURO_GROSS; } set { dbEURO_GROSS = value; } }
        public double EURO_RATE { get { return dbEURO_RATE; } set { dbEURO_RATE = value; } }
        public int EXTERNAL_USAGE { get { return intEXTERNAL_USAGE; } set { intEXTERNAL_USAGE = value; } }
        public int FIRST_ITEM { get { return intFIRST_ITEM; } set { intFIRST_ITEM = value; } }
        public double FOREIGN_GROSS { get { return dbFOREIGN_GROSS; } set { dbFOREIGN_GROSS = value; } }
        public double FOREIGN_RATE { get { return dbFOREIGN_RATE; } set { dbFOREIGN_RATE = value; } }
        public short GLOBAL_DEPT_NUMBER { get { return intGLOBAL_DEPT_NUMBER; } set { intGLOBAL_DEPT_NUMBER = value; } }
        public string GLOBAL_DETAILS { get { return strGLOBAL_DETAILS; } set { strGLOBAL_DETAILS = value; } }
        public string GLOBAL_NOM_CODE { get { return strGLOBAL_NOM_CODE; } set { strGLOBAL_NOM_CODE = value; } }
        public short GLOBAL_TAX_CODE { get { return intGLOBAL_TAX_CODE; } set { intGLOBAL_TAX_CODE = value; } }
        public DateTime INVOICE_DATE { get { return dtINVOICE_DATE; } set { dtINVOICE_DATE = value; } }
        public int INVOICE_NUMBER { get { return intINVOICE_NUMBER; } set { intINVOICE_NUMBER = value; } }
        public byte INVOICE_TYPE_CODE { get { return byINVOICE_TYPE_CODE; } set { byINVOICE_TYPE_CODE = value; } }
        public double ITEMS_NET { get { return dbITEMS_NET; } set { dbITEMS_NET = value; } }
        public double ITEMS_TAX { get { return dbITEMS_TAX; } set { dbITEMS_TAX = value; } }
        public string NAME { get { return strNAME; } set { strNAME = value; } }
        public string NOTES_1 { get { return strNOTES_1; } set { strNOTES_1 = value; } }
        public string NOTES_2 { get { return strNOTES_2; } set { strNOTES_2 = value; } }
        public string NOTES_3 { get { return strNOTES_3; } set { strNOTES_3 = value; } }
        public string ORDER_NUMBER { get { return strORDER_NUMBER; } set { strORDER_NUMBER = value; } }
        public string PAYMENT_REF { get { return strPAYMENT_REF; } set { strPAYMENT_REF = value; } }
        public byte PAYMENT_TYPE { get { return byPAYMENT_TYPE; } set { byPAYMENT_TYPE = value; } }
        public byte POSTED_CODE { get { return byPOSTED_CODE; } set { byPOSTED_CODE = value; } }
        public byte PRINTED_CODE { get { return byPRINTED_CODE; } set { byPRINTED_CODE = value; } }
        /// <summary>
        /// The rate and SETTLEMENT_DUE_DAYS are independent of each other. Zero or a negative
        /// number of days is stored as given.
        /// </summary>
        public double SETTLEMENT_DISC_RATE { get { return dbSETTLEMENT_DISC_RATE; } set { dbSETTLEMENT_DISC_RATE = value; } }
        public short SETTLEMENT_DUE_DAYS { get { return intSETTLEMENT_DUE_DAYS; } set { intSETTLEMENT_DUE_DAYS = value; } }
        public byte STATUS { get { return bySTATUS; } set { bySTATUS = value; } }
        public string TAKEN_BY { get { return strTAKEN_BY; } set { strTAKEN_BY = value; } }
        public int TOTAL_BYTES { get { return intTOTAL_BYTES; } set { intTOTAL_BYTES = value; } }

        /// <summary>
        /// This is the interface IID as text. Nothing in this class applies it as an attribute, so
        /// it serves only callers that look it up by string.
        /// </summary>
        public const string IInvoiceHeader_IID = "104E89A4-0162-4EC6-A128-026891940D68";
        /// <summary>
        /// This must equal the GuidAttribute string on the class. Both are separate literals, so
        /// changing one without the other gives two different identities.
        /// </summary>
        public const string InvoiceHeader_CLSID = "12473719-694D-4BD8-AD3F-8F75726AF965";
    }
}
