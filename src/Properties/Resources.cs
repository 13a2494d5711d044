// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using GecoWebScraping;
using GecoWebScraping.Classi;
using GecoWebScraping.Classi.Dati;
using CodicePerDLL.Classi.Dati;
using MessaggiTrayGeco.ClassiDati;
using TMaxNamedPipes;
using TestScrapingLauncher;
using TestScrapingLauncher.Classi;
using TestScrapingLauncher.Classi.API;
using TestScrapingLauncher.Classi.Interfacce;
using TestScrapingLauncher.Classi.Operazioni;
using TestScrapingLauncher.Controlli;
using TestScrapingLauncher.Forms;
using TestScrapingLauncher.Forms.Controlli;
using Microsoft.Web.WebView2.WinForms;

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
