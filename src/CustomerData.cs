/*
 * Wraps a SalesRecord object, created from a Sage SDO workspace, behind ICustomerData and forwards
 * navigation, search, edit and field calls to it. A caller passes an SDO to the constructor, or
 * calls SetWorkspace after using the empty constructor. Until then the record is null, and every
 * member returns false, 0 or null, or does nothing. Find and the field methods use SDOHelper on
 * the same record object that the Move methods act on.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SageDataObject260;
using System.Windows.Forms;

namespace SDOv26
{
    /// <summary>
    /// ComVisible(false) keeps this class off COM even though it carries a Guid, and that Guid
    /// equals CustomerData_CLSID below.
    /// </summary>
    [ComVisible(false)]
    [GuidAttribute("6235716F-279A-4894-B364-4B3A4F9070C7")]    
    [ClassInterface(ClassInterfaceType.None)]
    public class CustomerData : ICustomerData
    {
        // Private workspace / engine variables
        private WorkSpace workspace;
        private SDOEngine engine;
        private SalesRecord salesRecord;

        // Empty constructor
        public CustomerData()
        {
            workspace = null;
            engine = null;
            salesRecord = null;
        }

        // SDO Set Workspace Constructor
        public CustomerData(SDO sdo) : this()
        {
            // A null sdo throws NullReferenceException here, because its Workspace is read
            // directly.
            SetWorkspace(sdo.Workspace, sdo.Engine);
        }

        // SDO Set Workspace Implementation
        public void SetWorkspace(WorkSpace ws, SDOEngine sdoEngine)
        {
            // A null ws throws at CreateObject after these fields are already assigned. The cast
            // throws InvalidCastException if the created object is not a SalesRecord.
            workspace = ws;
            engine = sdoEngine;

            // Fix for Dynamic
            salesRecord = (SalesRecord)ws.CreateObject("SalesRecord");
        }

        // Data Props Implementation
        public bool IsBOF() { return (salesRecord == null) ? false : salesRecord.IsBOF(); }
        public bool IsEOF() { return (salesRecord == null) ? false : salesRecord.IsEOF(); }

        public void Move(int recno) { if (salesRecord != null) salesRecord.Move(recno); }
        public bool MoveFirst() { return (salesRecord == null) ? false : salesRecord.MoveFirst(); }
        public bool MovePrev() { return (salesRecord == null) ? false : salesRecord.MovePrev(); }
        public bool MoveNext() { return (salesRecord == null) ? false : salesRecord.MoveNext(); }
        public bool MoveLast() { return (salesRecord == null) ? false : salesRecord.MoveLast(); }

        public bool Find(string accRef, bool partial)
        {
            if (salesRecord == null) return false;
            // ACCOUNT_REF is written on the record before Find runs, so the key value must be in
            // place first. partial is passed through unchanged.
            SDOHelper.Write(salesRecord, "ACCOUNT_REF", accRef);
            return (salesRecord.Find(partial));
        }

        // Data Methods Implementation
        public bool AddNew() { return (salesRecord == null) ? false : salesRecord.AddNew(); }
        public bool Edit() { return (salesRecord == null) ? false : salesRecord.Edit(); }
        public bool Remove() { return (salesRecord == null) ? false : salesRecord.Remove(); }
        public bool Update() { return (salesRecord == null) ? false : salesRecord.Update(); }
        public bool CancelUpdate() { return (salesRecord == null) ? false : salesRecord.CancelUpdate(); }

        public bool CanRemove() { return (salesRecord == null) ? false : salesRecord.CanRemove(); }
        /// <summary>
        /// A result of 0 means either that no workspace has been set or that the record set is
        /// empty, and a caller cannot tell which.
        /// </summary>
        public int Count() { return (salesRecord == null) ? 0 : salesRecord.Count; }

        public object GetField(string strField)
        {
            return (salesRecord == null) ? null :
                SDOHelper.Read(salesRecord, strField);
        }

        public void SetField(string strField, object value)
        {
            if (salesRecord != null)
                SDOHelper.Write(salesRecord, strField, value);
        }

        /// <summary>
        /// Uses the same write path as SetField, with the string passed on as an object.
        /// </summary>
        public void SetFieldAsString(string strField, string value)
        {
            if (salesRecord != null)
                SDOHelper.Write(salesRecord, strField, value);
        }

        public const string ICustomerData_IID = "3AFAAB1E-089F-4FDD-9D5F-E1588897F13C";
        public const string CustomerData_CLSID = "6235716F-279A-4894-B364-4B3A4F9070C7";
    }
}
