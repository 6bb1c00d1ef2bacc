using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

//usage ./jpgcheck.exe <path to image>
//this will check the size of a file and then create a new resized copy.  this method saves to original image path
namespace jpgconv
{
    class Program   {
        private static string path;
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                path = args[0];
                convert();
            }
        }
        private static void convert() 
        {

            if (File.Exists(path))
            {
                FileInfo checker = new FileInfo(path);
                // Only files over 1048576 bytes (one megabyte) are shrunk; smaller or missing
                // files are left untouched and nothing is printed.
                if (checker.Length > 1048576)
                {
                    Image original = Image.FromFile(path);
                    // Each side is scaled by 0.75 and truncated, so 1001x800 becomes 750x600.
                    Bitmap resized = new Bitmap(original, (int)(original.Width * 0.75), (int)(original.Height * 0.75));
                    // Image.FromFile keeps the source file locked until disposed, so the original
                    // must be released before Save can overwrite the same path.
                    original.Dispose();
                    resized.Save(path, ImageFormat.Jpeg);
                    Console.WriteLine("Completed");
                }
            }
           
        }
    }
} //end namespace
