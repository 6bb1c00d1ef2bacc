/*
 * Loads the image file named by the first argument and writes it as a JPEG to the path given by
 * the second.
 */
using System.Drawing;

namespace giftojpg {
    class Program {
        static void Main(string[] args) {
            // Expected arguments: <inputPath> <jpgPath>
            string inPath  = args[0];
            string jpgPath = args[1];
            // Disposing the image after saving releases the input file, which Image.FromFile keeps
            // locked while the image exists.
            using (Image img = Image.FromFile(inPath))
                img.Save(jpgPath, System.Drawing.Imaging.ImageFormat.Jpeg);
        }
    }
}
