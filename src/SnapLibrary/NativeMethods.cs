/*
 * Declares the COM interop for asking an object to paint itself onto a device context.
 * IViewObject.Draw takes its bounds as COMRECT, a sequentially laid-out class whose four ints hold
 * the edges of a System.Drawing.Rectangle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SnapLibrary
{
    internal static class UnsafeNativeMethods
    {
        /// <summary>
        /// Same GUID as the interface's Guid attribute, so it can be passed as the interface ID
        /// when querying an object.
        /// </summary>
        public static Guid IID_IViewObject = new Guid("0000010d-0000-0000-C000-000000000046");

        [ComImport, Guid("0000010d-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IViewObject
        {
            /// <summary>
            /// PreserveSig returns the raw HRESULT as an int instead of throwing on failure, so
            /// callers must check it.
            /// </summary>
            [PreserveSig]
            int Draw(int dwDrawAspect, int lindex, IntPtr pvAspect, [In, MarshalAs(UnmanagedType.IUnknown)] object ptd,
                IntPtr hdcTargetDev, IntPtr hdcDraw, [In] NativeMethods.COMRECT lprcBounds,
                [In] NativeMethods.COMRECT lprcWBounds, IntPtr pfnContinue, int dwContinue);
        }
    }

    internal static class NativeMethods
    {
        [StructLayout(LayoutKind.Sequential)]
        public class COMRECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            /// <summary>
            /// Stores edges, not size: X=10, Y=20, width 30, height 40 gives left 10, top 20, right
            /// 40, bottom 60.
            /// </summary>
            public COMRECT(Rectangle r)
            {
                left = r.X;
                top = r.Y;
                right = r.Right;
                bottom = r.Bottom;
            }
        }
    }
}
