/*
 * Gives purchase ledger records the same wrapper shape that CustomerData gives sales records. It
 * holds one PurchaseRecord from a Sage SDO workspace and forwards cursor movement, Find,
 * add/edit/update and named-field reads and writes to it. The record exists only after
 * SetWorkspace runs, either directly or from the SDO constructor. Before that, each call falls
 * back to false, 0 or null, or does nothing, instead of throwing.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SageDataObject260;

namespace SDOv26
{
    /// <summary>
    /// The class is hidden from COM by ComVisible(false). Its Guid matches SupplierDataCLSID, so
    /// both must change together.
    /// </summary>
    [ComVisible(false)]
    [GuidAttribute("26DEE789-ED3A-4DEE-A65F-E28747426E78")]    
    [ClassInterface(ClassInterfaceType.None)]
    public class SupplierData : ISupplierData
    {
        // Private workspace / engine variables
        private WorkSpace workspace;
        private SDOEngine engine;
        private PurchaseRecord purchaseRecord;

        // Empty constructor
        public SupplierData()
        {
            workspace = null;
            engine = null;
            purchaseRecord = null;
        }

        // SDO Set Workspace Constructor
        public SupplierData(SDO sdo) : this()
        {
            // Reads sdo.Workspace and sdo.Engine straight away, so sdo must not be null.
            SetWorkspace(sdo.Workspace, sdo.Engine);
        }

        // SDO Set Workspace Implementation
        public void SetWorkspace(WorkSpace ws, SDOEngine sdoEngine)
        {
            // The fields are stored before CreateObject runs, so a failure there leaves workspace
            // and engine set while purchaseRecord stays null. Every other member then keeps taking
            // its null fallback.
            workspace = ws;
            engine = sdoEngine;
            purchaseRecord = (PurchaseRecord)ws.CreateObject("PurchaseRecord");
        }

        // Data Props Implementation
        public bool IsBOF() { return (purchaseRecord == null) ? false : purchaseRecord.IsBOF(); }
        public bool IsEOF() { return (purchaseRecord == null) ? false : purchaseRecord.IsEOF(); }

        public void Move(int recno) { if (purchaseRecord != null) purchaseRecord.Move(recno); }
        public bool MoveFirst() { return (purchaseRecord == null) ? false : purchaseRecord.MoveFirst(); }
        public bool MovePrev() { return (purchaseRecord == null) ? false : purchaseRecord.MovePrev(); }
        public bool MoveNext() { return (purchaseRecord == null) ? false : purchaseRecord.MoveNext(); }
        public bool MoveLast() { return (purchaseRecord == null) ? false : purchaseRecord.MoveLast(); }

        public bool Find(string accRef, bool partial)
        {
            if (purchaseRecord == null) return false;
            // The search key goes into ACCOUNT_REF on the shared record, then Find(partial) is
            // called on that same object, so this order must be kept.
            SDOHelper.Write(purchaseRecord, "ACCOUNT_REF", accRef);
            return (purchaseRecord.Find(partial));
        }

        // Data Methods Implementation
        public bool AddNew() { return (purchaseRecord == null) ? false : purchaseRecord.AddNew(); }
        public bool Edit() { return (purchaseRecord == null) ? false : purchaseRecord.Edit(); }
        public bool Remove() { return (purchaseRecord == null) ? false : purchaseRecord.Remove(); }
        public bool Update() { return (purchaseRecord == null) ? false : purchaseRecord.Update(); }
        public bool CancelUpdate() { return (purchaseRecord == null) ? false : purchaseRecord.CancelUpdate(); }

        public bool CanRemove() { return (purchaseRecord == null) ? false : purchaseRecord.CanRemove(); }
        /// <summary>
        /// Returns Count from the record, or 0 without one, so 0 does not by itself prove the
        /// ledger is empty.
        /// </summary>
        public int Count() { return (purchaseRecord == null) ? 0 : purchaseRecord.Count; }

        public object GetField(string strField)
        {
            return (purchaseRecord == null) ? null :
                SDOHelper.Read(purchaseRecord, strField);
        }

        public void SetField(string strField, object value)
        {
            if (purchaseRecord != null)
                SDOHelper.Write(purchaseRecord, strField, value);
        }

        /// <summary>
        /// Writes the string through the same SDOHelper.Write call as SetField, so the two behave
        /// alike for string values.
        /// </summary>
        public void SetFieldAsString(string strField, string value)
        {
            if (purchaseRecord != null)
                SDOHelper.Write(purchaseRecord, strField, value);
        }

        /// <summary>
        /// These GUID strings are kept as constants, and SupplierDataCLSID repeats the
        /// GuidAttribute value on this class.
        /// </summary>
        public const string ISupplierData_IID = "D666717F-F4EA-49E2-8892-AE3A1EF68231";
        public const string SupplierDataCLSID = "26DEE789-ED3A-4DEE-A65F-E28747426E78";
    }
}
