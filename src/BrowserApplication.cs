/*
 * Holds an application's name, executable path and display strings, and turns the executable's
 * associated icon into a WPF image. Each ImageSource read extracts a fresh Icon, converts it to a
 * GDI+ bitmap, PNG-encodes that into memory and decodes it as a BitmapFrame.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Drawing;
using System.IO;

using System.Windows.Media.Animation;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using System.Windows.Markup;

namespace CMS_WS_Windows_Player
{
    public class BrowserApplication
    {
        public string Name { get; set; }
        public string Executable { get; set; }
        public string Exefile { get; set; }
        public string DisplayName { get; set; }
        public string DisplaySource { get; set; }

        public Icon Icon
        {
            get
            {
                // Nothing is cached, so every read opens the file at Executable again and returns
                // a new Icon that the caller must dispose.
                return Icon.ExtractAssociatedIcon(Executable);
            }
        }

        public System.Windows.Media.ImageSource ImageSource
        {
            get
            {
                // The icon and bitmap are disposed once the PNG bytes are in the stream.
                using (Icon icon = this.Icon)
                using (Bitmap bmp = icon.ToBitmap())
                {
                    System.IO.MemoryStream stream = new System.IO.MemoryStream();
                    bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    return BitmapFrame.Create(stream);
                }
            }
        }

        public BrowserApplication()
        {

        }
    }
}
