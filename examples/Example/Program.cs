/*
 * Connects to a company with the first three arguments, reads the customer named by the fourth,
 * and posts one sales invoice to it for 100 net plus 20 tax. The customer's name, addresses,
 * contact and telephone are copied into the invoice header as text through Field. The header's
 * other text fields are set to empty strings. A missing argument throws IndexOutOfRangeException
 * when it is read.
 */
using System;
using SDOv26;

namespace Example
{
    // Posts a one-line sales invoice to a customer: Example.exe FOLDER USER PASSWORD ACCOUNT
    public static class Program
    {
        public static int Main(string[] args)
        {
            SDO sdo = new SDO();
            // A false result ends the run with exit code 1 before any customer or invoice object
            // is requested.
            if (!sdo.Connect(args[0], args[1], args[2], ""))
            {
                Console.WriteLine("Could not connect to " + args[0]);
                return 1;
            }

            ICustomerData customer = sdo.GetCustomer();
            customer.Find(args[3], false);

            IInvoiceHeader header = sdo.GetInvoiceHeader();
            header.ACCOUNT_REF = args[3];
            header.INVOICE_DATE = DateTime.Today;
            header.NAME = Field(customer, "NAME");
            header.ADDRESS_1 = Field(customer, "ADDRESS_1");
            header.ADDRESS_2 = Field(customer, "ADDRESS_2");
            header.ADDRESS_3 = Field(customer, "ADDRESS_3");
            header.ADDRESS_4 = Field(customer, "ADDRESS_4");
            header.ADDRESS_5 = Field(customer, "ADDRESS_5");
            header.DEL_ADDRESS_1 = Field(customer, "DEL_ADDRESS_1");
            header.DEL_ADDRESS_2 = Field(customer, "DEL_ADDRESS_2");
            header.DEL_ADDRESS_3 = Field(customer, "DEL_ADDRESS_3");
            header.DEL_ADDRESS_4 = Field(customer, "DEL_ADDRESS_4");
            header.DEL_ADDRESS_5 = Field(customer, "DEL_ADDRESS_5");
            header.CONTACT_NAME = Field(customer, "CONTACT_NAME");
            header.CUST_TEL_NUMBER = Field(customer, "TELEPHONE");
            header.NOTES_1 = header.NOTES_2 = header.NOTES_3 = "";
            header.TAKEN_BY = header.ORDER_NUMBER = header.CUST_ORDER_NUMBER = header.PAYMENT_REF = "";
            header.GLOBAL_NOM_CODE = header.GLOBAL_DETAILS = "";
            // The header totals equal the single line's amounts below: 100 net, and 20 tax, which
            // is TAX_RATE 20 percent of 100.
            header.ITEMS_NET = 100;
            header.ITEMS_TAX = 20;

            IInvoiceItemLine line = sdo.GetInvoiceItemCollection().Add();
            line.Text = line.POST_TEXT = line.DESCRIPTION = "Consultancy";
            line.NOMINAL_CODE = "4000";
            line.NET_AMOUNT = line.FULL_NET_AMOUNT = line.UNIT_PRICE = 100;
            line.TAX_AMOUNT = 20;
            line.TAX_RATE = 20;
            line.TAX_CODE = 1;

            // The exit code is 0 whatever PostSalesInvoice returns; its result is only printed.
            Console.WriteLine("Posted: " + sdo.PostSalesInvoice());
            sdo.Disconnect();
            return 0;
        }

        private static string Field(ICustomerData customer, string name)
        {
            // Convert.ToString turns a null or DBNull field value into an empty string.
            return Convert.ToString(customer.GetField(name));
        }
    }
}
