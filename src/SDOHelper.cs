/*
 * Reaches fields of late-bound COM objects by name. GetFields fetches an object's Fields property
 * through reflection, and GetField picks one field by name. Read and Write get or set that field's
 * Value, then release both the field and collection wrappers.
 */
using System.Runtime.InteropServices;
using System.Reflection;
using SageDataObject260;
using System.Windows.Forms;

namespace SDOv26
{
    [ComVisible(false)]
    public static class SDOHelper
    {
        public static void Write(object oObject, string fname, object value)
        {
            Fields fields = GetFields(oObject);
            Field fld = SDOHelper.GetField(fields, fname);
            fld.Value = value;
            Release(fld);
            Release(fields);
        }

        public static object Read(object oObject, string fname)
        {
            Fields fields = SDOHelper.GetFields(oObject);
            Field fld = SDOHelper.GetField(fields, fname);
            object val = fld.Value;
            Release(fld);
            Release(fields);
            return val;
        }

        public static Field GetField(Fields fields, string fName) {
            // Item takes its key by ref as an object, so the name is first boxed into a local.
            object obj = fName;
            return fields.Item(ref obj);
        }

        public static Fields GetFields(object oObject) {
            return (Fields)oObject.GetType().InvokeMember("Fields", BindingFlags.GetProperty, null, oObject, null);
        }

        public static object Add(object oObject) {
            return oObject.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, oObject, null);
        }

        private static void Release(object oObject)
        {
            // FinalReleaseComObject drops every runtime reference on the wrapper, so a released
            // object must not be used again.
            if (Marshal.IsComObject(oObject))
                Marshal.FinalReleaseComObject(oObject);
        }
    }
}
