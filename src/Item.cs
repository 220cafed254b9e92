/*
 * Describes one desktop entry by label and file path, with a random ID for each instance; the icon
 * is built only while the file exists.
 */
namespace DesktopIconsLight.Model
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Security.AccessControl;
    using System.Security.Principal;
    using System.IO;

    internal interface ItemAbstract
    {
        string Label { get; set; }
        string Path { get; set; }

        bool refresh();
    }

    public class Item : ItemAbstract
    {
        string _id = "";

        public Item()
        {
            // Only the part of the random file name before its dot is kept as the ID.
            _id = System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetRandomFileName());
        }
        
        public String Label { get; set; }
        public String Path { get; set; }
        /// <summary>
        /// Get-only, so XmlSerializer does not write it, and every deserialized Item gets a new ID.
        /// </summary>
        public String ID { get { return _id; } }
        
        public bool refresh()
        {
            return File.Exists(Path);
        }

        public Image getIcon()
        {
            // Stays null when the file is missing; otherwise the associated icon is scaled to a
            // 128 by 96 thumbnail.
            Image im = null;
            if (refresh())
            {
                Application.DoEvents();
                // Rescales the icons to make easier their manipulation
                im = Icon.ExtractAssociatedIcon(Path).ToBitmap().GetThumbnailImage(128, 96, new Image.GetThumbnailImageAbort(() => false), IntPtr.Zero);
            }
            return im;
        }
    }

    
}
