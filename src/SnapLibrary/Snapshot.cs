/*
 * Draws a COM object's content into a new bitmap of the requested size. It asks the object for its
 * IViewObject interface and renders onto the bitmap's device context. It returns null when the
 * input is null or not a COM object. The caller owns the returned bitmap and must dispose it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SnapLibrary
{
    public class Snapshot
    {
        public Bitmap TakeSnapshot(object pUnknown, Rectangle bmpRect)
        {
            UnsafeNativeMethods.IViewObject viewObject;
            IntPtr pVoid;
            Bitmap imgBitmap;
            Graphics gc;

            // Both early returns happen before any bitmap is allocated, so nothing needs cleanup
            // on these paths.
            if (pUnknown == null)
                return null;

            if (!Marshal.IsComObject(pUnknown))
                return null;

            viewObject = null;
            pVoid = IntPtr.Zero;

            imgBitmap = new Bitmap(bmpRect.Width, bmpRect.Height);
            gc = Graphics.FromImage(imgBitmap);

            // The raw IUnknown pointer is only needed to query for IViewObject, so its reference
            // is released right after the query.
            IntPtr pIUnknown = Marshal.GetIUnknownForObject(pUnknown);
            Marshal.QueryInterface(pIUnknown, ref UnsafeNativeMethods.IID_IViewObject, out pVoid);
            Marshal.Release(pIUnknown);

            try
            {
                viewObject = Marshal.GetTypedObjectForIUnknown(pVoid, typeof(UnsafeNativeMethods.IViewObject)) as UnsafeNativeMethods.IViewObject;

                // DVASPECT_CONTENT with lindex -1 draws the whole content. The target is the
                // bitmap's HDC, bounded by bmpRect; a rect of 0,0,800,600 fills the whole 800x600
                // bitmap.
                viewObject.Draw((int)System.Runtime.InteropServices.ComTypes.DVASPECT.DVASPECT_CONTENT,
                -1,
                IntPtr.Zero,
                null,
                IntPtr.Zero,
                gc.GetHdc(),
                new NativeMethods.COMRECT(bmpRect),
                null,
                IntPtr.Zero,
                0);
                Marshal.Release(pVoid);

            }
            catch (Exception e)
            {
                // On failure, both the drawing surface and the bitmap are disposed before the
                // exception is rethrown, so no half-drawn image leaks out.
                gc.Dispose();
                imgBitmap.Dispose();
                if (pVoid != IntPtr.Zero) Marshal.Release(pVoid);
                throw e;
            }

            // Disposing the Graphics releases the drawing context, while the bitmap itself stays
            // alive for the caller.
            gc.Dispose();

            return imgBitmap;
        }

    }

}
