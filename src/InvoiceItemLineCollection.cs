/*
 * Keeps an ordered list of item lines on CollectionBase. Add creates and appends a blank line,
 * Item returns a line by zero-based index, and Remove deletes one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;
using System.Windows.Forms;

namespace SDOv26
{
    [ComVisible(false)]
    [GuidAttribute("BA9BB9E6-6393-43D7-BAEE-20D3689FC259")]
    [ClassInterface(ClassInterfaceType.None)]
    public class InvoiceItemLineCollection : CollectionBase, IInvoiceItemLineCollection
    {
        /// <summary>
        /// Add returns the same instance it stored, so callers fill in the line after adding it.
        /// </summary>
        public IInvoiceItemLine Add()
        {
            IInvoiceItemLine invItemLine = new InvoiceItemLine();
            List.Add(invItemLine);
            return invItemLine;
        }

        public void Remove(int index)
        {
            // An out-of-range index shows a message box and returns without removing anything or
            // throwing.
            if (index > List.Count - 1 || index < 0)
            {
                MessageBox.Show("Index out of bounds");
            }
            else
            {
                List.RemoveAt(index);
            }
        }

        public IInvoiceItemLine Item(int index)
        {
            // There is no range check here, so the underlying list throws
            // ArgumentOutOfRangeException for a bad index.
            return (IInvoiceItemLine)List[index];
        }

        public const string IInvoiceItemLineCollection_IID = "EF85C23B-F1D2-426A-9416-91FCA02002E1";
        public const string InvoiceItemLineCollection_CLSID = "BA9BB9E6-6393-43D7-BAEE-20D3689FC259";
    }
}
