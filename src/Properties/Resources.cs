using System.Drawing;

namespace TestScrapingLauncher.Properties
{
    /// <summary>
    /// Icone del programma: immagini segnaposto vuote della dimensione indicata dal nome.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Each read builds a new Bitmap. The caller owns it and must dispose it, and two reads are
        /// never the same object.
        /// </summary>
        public static Bitmap icons8_error_32 => new Bitmap(32, 32);
        public static Bitmap icons8_error_32_1 => new Bitmap(32, 32);
        public static Bitmap icons8_error_64 => new Bitmap(64, 64);
        public static Bitmap icons8_eye_16 => new Bitmap(16, 16);
        public static Bitmap icons8_file_24 => new Bitmap(24, 24);
        public static Bitmap icons8_ok_30 => new Bitmap(30, 30);
        public static Bitmap icons8_ok_64__1_ => new Bitmap(64, 64);
        public static Bitmap icons8_question_64 => new Bitmap(64, 64);
        public static Bitmap icons8_warning_64 => new Bitmap(64, 64);
    }
}
