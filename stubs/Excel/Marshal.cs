// Stand-in for System.Runtime.InteropServices.Marshal.ReleaseComObject, the one Marshal member the
// program calls, and only on the Excel objects it made. The Excel stand-in's objects are plain
// .NET objects, which the runtime's ReleaseComObject refuses ("Value must be a Com object"); there
// is no COM reference count to release, so this returns 0 as for a released object.
namespace System.Runtime.InteropServices
{
    public static class Marshal
    {
        public static int ReleaseComObject(object o) => 0;
    }
}
