using System.Drawing;
using System.IO;

namespace PdfEditer
{
    public class IOs
    {
        public static bool zhuce = false;

        public static string AppPath = System.Windows.Forms.Application.StartupPath;
        public static string ImgPath = AppPath+@"\Img";
        /// <summary>
        /// The program's own folder; a save over the open file is written here first.
        /// </summary>
        public static string RootPath = AppPath;
        /// <summary>
        /// Relative to the current drive root, not to AppPath; the folder is deleted recursively
        /// each time a file is opened.
        /// </summary>
        public static string TempPath = @"\Temp";

        static string[] ImgTpyes = new string[]{".bmp",".png",".tiff",".tif",".gif",".jpg" ,".emf",".exif",".ico",".icon" };
        /// <summary>
        /// Tries each extension in order and returns the first image file found, or null if none
        /// exist.
        /// </summary>
        public static Bitmap GetImg(string name)
        {
            string path;
            for (int i = 0; i < ImgTpyes.Length; i++)
            {
                // The file is the name with the extension, such as welcome.png, inside ImgPath.
                path = ImgPath  + @"\" + name + ImgTpyes[i];
                if (File.Exists(path))
                    return new Bitmap(path);
            }
            return null;
        }
        public static Bitmap GetImgPage()
        {
            return IOs.GetImg("page");
        }
        public static Bitmap GetImgWelcome()
        {
            return IOs.GetImg("welcome");
        }
    }
}
