/*
 * Exposes supplier records to COM clients through the same cursor, field and edit members as
 * ICustomerData, under the same DispIds 1 to 18. Client code written against one can therefore
 * drive the other by id.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    [Guid("D666717F-F4EA-49E2-8892-AE3A1EF68231")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISupplierData
    {
        /// <summary>
        /// bool here and Boolean in ICustomerData are both System.Boolean, so the signatures are
        /// identical.
        /// </summary>
        [DispId(1)]
        bool MoveFirst();

        [DispId(2)]
        bool MoveNext();

        [DispId(3)]
        bool MovePrev();

        [DispId(4)]
        bool MoveLast();

        [DispId(5)]
        void Move(int recno);

        [DispId(6)]
        bool IsBOF();

        [DispId(7)]
        bool IsEOF();

        [DispId(8)]
        bool Find(string accRef, bool partial);

        [DispId(9)]
        bool AddNew();

        [DispId(10)]
        bool Edit();

        [DispId(11)]
        bool Remove();

        [DispId(12)]
        bool Update();

        [DispId(13)]
        bool CancelUpdate();

        [DispId(14)]
        bool CanRemove();

        [DispId(15)]
        int Count();

        [DispId(16)]
        object GetField(string strField);

        [DispId(17)]
        void SetField(string strField, object value);

        [DispId(18)]
        void SetFieldAsString(string strField, string value);
    }
}
