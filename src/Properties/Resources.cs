// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Drawing;

namespace TestScrapingLauncher.Properties
{
    public static class Resources
    {
        public static Bitmap icons8_error_32 { get; set; }
        public static Bitmap icons8_error_32_1 { get; set; }
        public static Bitmap icons8_error_64 { get; set; }
        public static Bitmap icons8_eye_16 { get; set; }
        public static Bitmap icons8_file_24 { get; set; }
        public static Bitmap icons8_ok_30 { get; set; }
        public static Bitmap icons8_ok_64__1_ { get; set; }
        public static Bitmap icons8_question_64 { get; set; }
        public static Bitmap icons8_warning_64 { get; set; }
    }
}
