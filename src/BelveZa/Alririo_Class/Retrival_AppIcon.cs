using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BelveZa.Alririo_Class
{
    /// <summary>
    /// The icon of an executable (the icon Explorer shows for the file), as a WPF image.
    /// </summary>
    public class Retrival_AppIcon
    {
        /// <summary>
        /// The file's icon, frozen so it can be used on any thread; null when the file cannot be
        /// read (missing, or access denied).
        /// </summary>
        public ImageSource Icon { get; private set; }

        public Retrival_AppIcon(string path)
        {
            try
            {
                using (System.Drawing.Icon icon = System.Drawing.Icon.ExtractAssociatedIcon(path))
                {
                    if (icon != null)
                    {
                        BitmapSource bitmap = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                        bitmap.Freeze();
                        Icon = bitmap;
                    }
                }
            }
            catch (ArgumentException)
            {
            }
            catch (System.IO.IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
