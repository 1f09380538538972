/*
 * Exposes customer records to COM clients as a cursor. The Move and Is methods position on a
 * current record and test it, and GetField, SetField and SetFieldAsString read and write its
 * columns by name. AddNew, Edit, Update and CancelUpdate bracket each change. Its members and
 * DispIds match ISupplierData one for one.
 */
using System;
using System.Runtime.InteropServices;

namespace SDOv26
{
    /// <summary>
    /// The fixed Guid is the interface identity that COM clients bind to, so it must stay the same.
    /// </summary>
    [Guid("3AFAAB1E-089F-4FDD-9D5F-E1588897F13C")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICustomerData
    {
        [DispId(1)]
        Boolean MoveFirst();

        [DispId(2)]
        Boolean MoveNext();

        [DispId(3)]
        Boolean MovePrev();

        [DispId(4)]
        Boolean MoveLast();

        [DispId(5)]
        void Move(int recno);

        [DispId(6)]
        Boolean IsBOF();

        [DispId(7)]
        Boolean IsEOF();

        [DispId(8)]
        Boolean Find(string accRef, Boolean partial);

        [DispId(9)]
        Boolean AddNew();

        [DispId(10)]
        Boolean Edit();

        [DispId(11)]
        Boolean Remove();

        [DispId(12)]
        Boolean Update();

        [DispId(13)]
        Boolean CancelUpdate();

        [DispId(14)]
        Boolean CanRemove();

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
