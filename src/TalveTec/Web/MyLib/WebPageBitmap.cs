/*
 * Loads a URL in an off-screen WinForms WebBrowser sized to the given width and height, then
 * captures it as a scaled bitmap. Call GetIt to navigate and wait, then DrawBitmap to capture.
 * DrawBitmap disposes the browser, so each instance supports a single capture.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;

namespace TalveTec.Web.MyLib
{
    class WebPageBitmap
    {
       
        WebBrowser MyBrowser;

        string URL;
        int Height;
        int Width;

        /// <summary>
        /// Scrollbars are turned off so they aren't painted into the captured image.
        /// </summary>
        public WebPageBitmap(string url, int width,int height)
        {
            Height = height;
            Width = width;
            URL = url;

            MyBrowser = new WebBrowser();
            MyBrowser.ScrollBarsEnabled = false;
            MyBrowser.Size = new Size(Width, Height);
        }

        /// <summary>
        /// Blocks by pumping the message loop with DoEvents until the page reports Complete. The
        /// browser can only load while messages are processed.
        /// </summary>
        public void GetIt()
        {
            MyBrowser.Visible=true;
            MyBrowser.Navigate(URL);

            while (MyBrowser.ReadyState != WebBrowserReadyState.Complete)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Arguments come height first, then width. The page is captured at full size and then
        /// stretched to the target without keeping its aspect ratio; for example, a 1024x768 page
        /// with DrawBitmap(150, 200) gives a 200x150 image.
        /// </summary>
        public Bitmap DrawBitmap(int theight, int twidth)
        {
            Bitmap image = new Bitmap(Width, Height);
            Rectangle bounds = new Rectangle(0, 0, Width, Height);
            MyBrowser.DrawToBitmap(image, bounds);

            Bitmap image2 = new Bitmap(twidth, theight, image.PixelFormat);
            Graphics g = Graphics.FromImage(image2);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;

            Rectangle bounds1 = new Rectangle(0, 0, twidth, theight);

            g.DrawImage(image,bounds1);

            try
            {
                return image2;
            }
            catch(Exception)
            {
                return null;
            }
            finally
            {
                // Only the intermediate full-size image and the browser are released; image2 goes
                // to the caller, who must dispose it.
                g.Dispose();
                image.Dispose();
                image=null;

                MyBrowser.Dispose();
                MyBrowser = null;

            }
        }

    }
}
