using GecoWebScraping.Classi;
using MessaggiTrayGeco;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace TestScrapingLauncher.Classi
{
    /// <summary>
    /// Process-wide singleton reached through Session; the private constructor keeps every caller
    /// on the same settings, theme and service lists.
    /// </summary>
    public sealed class AppCaronte
    {
        /// <summary>
        /// Created eagerly on type initialization, so Session never returns null and needs no
        /// locking.
        /// </summary>
        private static readonly AppCaronte instance = new AppCaronte();

        public CConfigurazione settings;
        public List<CServizio> AnagraficaServizi = new List<CServizio>();

        public List<CPostalizzazioneConfig> ListaUrlPostalizzazione = new List<CPostalizzazioneConfig>();

        public bool attivaGestioneLicenze = true;

        // Costruttore privato
        private AppCaronte()
        {
        }

        public static AppCaronte Session
        {
            get { return instance; }
        }

        public string PathImmagini
        {
            get
            {
                string basePath = Path.GetDirectoryName(Application.ExecutablePath);
                return Path.Combine(Path.Combine(basePath, "Dati", "temi"), "immagini");
            }
        }

        public string PathIcone
        {
            get
            {
                string basePath = Path.GetDirectoryName(Application.ExecutablePath);
                return Path.Combine(Path.Combine(basePath, "Dati", "temi"), "immagini", "icone");
            }
        }

        public EnumBrandSoftware Brand
        {
            get
            {
                // Throws if tema is still null, so GestioneDistributore must have loaded tema.json
                // before Brand is read. Only this exact theme name, ignoring case, selects
                // Gartevia; any other name falls to TMaxLab.
                if (tema.nome.Equals("QuiCondominioHub", StringComparison.InvariantCultureIgnoreCase))
                {
                    return EnumBrandSoftware.Gartevia;
                }
                else
                {
                    return EnumBrandSoftware.TMaxLab;
                }
            }

        }

        public CTema tema { get; set; }

        public Icon applicationIcon { get; set; }

        public CComunicazioni GestoreComunicazioni { get; set; }

        public void Inizializzazioni()
        {
            // Fills the list only when it is empty, so calling this again keeps the first result
            // even if the brand has changed since. Brand must already be resolvable here.
            if (ListaUrlPostalizzazione == null || ListaUrlPostalizzazione.Count == 0)
            {
                ListaUrlPostalizzazione = new List<CPostalizzazioneConfig>();

                // The NonDefinito entry always comes first, so it can serve as the default choice
                // in a list bound to these entries.
                ListaUrlPostalizzazione.Add(new CPostalizzazioneConfig()
                {
                    Codice = PostalizzatoreEnum.NonDefinito,
                    Url = "",
                    Descrizione = "Non definito"
                });


                //Presente solo in TMAX
                if (Session.Brand == EnumBrandSoftware.TMaxLab)
                {
                    // Entry order depends on brand: TMaxLab gets three entries, Gartevia gets two,
                    // so list positions are not stable across brands.
                    ListaUrlPostalizzazione.Add(new CPostalizzazioneConfig()
                    {
                        Codice = PostalizzatoreEnum.Multidialogo,
                        Url = "https://go2.multidialogo.it/",
                        Descrizione = "Multidialogo"
                    });
                }

                ListaUrlPostalizzazione.Add(new CPostalizzazioneConfig()
                {
                    Codice = PostalizzatoreEnum.DocumentiPostali,
                    Url = "https://clienti.documentipostali.it/#/auth/login",
                    Descrizione = "Documenti postali"
                });

            }
        }

        public bool EseguitoDaLauncher
        {
            get
            {
                // Both launcher parameters must be non-empty. A name without a client id still
                // counts as a standalone run.
                return !string.IsNullOrEmpty(NPName) && !string.IsNullOrEmpty(NPClientID);
            }
        }

        public bool EseguitoInDebugVisualStudio
        {
            get
            {

                // Verifica se cè un debugger allegato
                return System.Diagnostics.Debugger.IsAttached;
            }
        }

        #region Parametri launcher

        public string NPName { get; set; }

        public string NPClientID { get; set; }

        public string CanaleComunicazioneTest
        {
            get
            {
                // Named pipe channel used when not started by the launcher; it varies only by
                // brand.
                if (Brand == EnumBrandSoftware.Gartevia)
                {
                    // Se siamo montati come prototipo verifichiamo i messagi sul canale del prototipo per sviluppo
                    return "QLauncherNamedPipe_cdc7583e-04c8-433a-bfdf-57e64ec616e1";
                }
                else
                {
                    // Se siamo montati come prodotto verifichiamo i messagi sul canale del prodotto per sviluppo
                    return "TLauncherNamedPipe_cdc7583e-04c8-433a-bfdf-57e64ec616e1";
                }
            }
        }

        public string ClientIdTest
        {
            get
            {
                if (Brand == EnumBrandSoftware.Gartevia)
                {
                    // Se siamo montati come prototipo verifichiamo i messagi sul canale del prototipo per sviluppo

                    return "70e91331-4b90-4f37-b8f5-7cdb73e676e7";
                }
                else
                {
                    // Se siamo montati come prodotto verifichiamo i messagi sul canale del prodotto per sviluppo

                    return "b1a7f2ac-6bf7-4eeb-b92d-1c5a173e5c3b";
                }
            }
        }

        #endregion

        #region Access images

        /// <summary>
        /// Scales height by the width ratio, truncating. Example: 200x100 at width 50 gives 25. A
        /// zero original width gives a division by zero, and the cast of the result is unchecked.
        /// </summary>
        private int GetAltezzaProporzionale(Size pSizeOriginale, int pLarghezzaDesiderata)
        {
            return (int)((double)pLarghezzaDesiderata / pSizeOriginale.Width * pSizeOriginale.Height);
        }

        public void CaricaPictureBox(RadPictureBox pPictureBox, string pFileImmagine)
        {
            try
            {
                int larghezzaDesiderata = pPictureBox.Width;//imposto la dimensione della picturebox delle immagini

                //Path del file svg della picturebox
                string filePathSVG = Path.Combine(PathImmagini, pFileImmagine + ".svg");
                string filePathPNG = Path.Combine(PathImmagini, pFileImmagine + ".png");
                // SVG takes precedence over PNG when both files exist.
                if (File.Exists(filePathSVG))
                {
                    RadSvgImage image = RadSvgImage.FromFile(filePathSVG);

                    // Set the size of the SVG image while preserving the original aspect ratio
                    image.Size = new Size(larghezzaDesiderata, GetAltezzaProporzionale(image.Size, larghezzaDesiderata));

                    pPictureBox.SvgImage = image;
                }
                else if (File.Exists(filePathPNG))
                {
                    // originalImage is disposed once scaled, which releases the file.
                    using System.Drawing.Image originalImage = System.Drawing.Image.FromFile(filePathPNG);

                    // Calcola l'altezza proporzionale basata sulla larghezza desiderata e il rapporto d'aspetto originale
                    int altezzaProporzionale = GetAltezzaProporzionale(originalImage.Size, larghezzaDesiderata);

                    Image image = new Bitmap(originalImage, new Size(larghezzaDesiderata, altezzaProporzionale));

                    pPictureBox.Image = image;

                }
                else
                {
                    // A missing image hides the control entirely, so the layout collapses around
                    // it. The message appears only in debug mode.
                    if (CIstanzaScraping.modalitaDebug)
                    {
                        CUtility.CaronteMessageBox("Errore durante caricamento immagine \"" + pFileImmagine + "\" non è stato trovato né il file .svg né il file .png", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    pPictureBox.Visible = false;
                    pPictureBox.PictureBoxElement.Visibility = Telerik.WinControls.ElementVisibility.Collapsed;
                }
            }
            catch (Exception exc)
            {
                // Errors are swallowed outside debug mode, and the picture box keeps whatever it
                // showed before.
                if (CIstanzaScraping.modalitaDebug)
                {
                    CUtility.CaronteMessageBox("Errore durante caricamento immagine " + pFileImmagine + " " + exc.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        public void CaricaIcona(Telerik.WinControls.UI.RadButton pBottone, string pFileIcona)
        {
            try
            {
                //Path del file svg della picturebox
                string filePathSVG = Path.Combine(PathIcone, pFileIcona + ".svg");
                string filePathPNG = Path.Combine(PathIcone, pFileIcona + ".png");
                // Unlike CaricaPictureBox, a missing icon leaves the button unchanged and visible,
                // with no message. An SVG keeps its native size, while a PNG is stretched to the
                // button size without keeping proportions.
                if (File.Exists(filePathSVG))
                {
                    RadSvgImage image = RadSvgImage.FromFile(filePathSVG);

                    pBottone.SvgImage = image;
                }
                else if (File.Exists(filePathPNG))
                {
                    using System.Drawing.Image originalImage = System.Drawing.Image.FromFile(filePathPNG);

                    // Crea una semplice immagine dal percorso
                    Image image = new Bitmap(originalImage, new Size(pBottone.Width, pBottone.Height));

                    pBottone.Image = image;

                }
            }
            catch (Exception exc)
            {
                if (CIstanzaScraping.modalitaDebug)
                {
                    CUtility.CaronteMessageBox("Errore durante caricamento immagine " + pFileIcona + " " + exc.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Returns null on any failure, so callers must check the result. The name is combined as
        /// given, with no extension added.
        /// </summary>
        public Icon CaricaIco(string pFileIco)
        {
            Icon icona = null;
            try
            {
                icona = new Icon(Path.Combine(PathImmagini, pFileIco));
            }
            catch (Exception exc)
            {
                if (CIstanzaScraping.modalitaDebug)
                {
                    CUtility.CaronteMessageBox("Errore durante caricamento ico " + pFileIco + " " + exc.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return icona;
        }

        #endregion

        public void GestioneDistributore()
        {
            // Leggere il file JSON
            string pathtema = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Dati", "temi"), "tema.json");
            if (File.Exists(pathtema))
            {
                // Without tema.json, tema stays null and the theme step below, as well as Brand,
                // will throw.
                Session.tema = JsonConvert.DeserializeObject<CTema>(File.ReadAllText(pathtema));
            }
            //look path
            string looktema = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Dati", "temi"), "tema.tssp");
            // Verifica se il file esiste
            if (File.Exists(looktema))
            {
                // Carica il pacchetto dei temi

                ThemeResolutionService.LoadPackageFile(looktema);

                // Salva la scelta del tema nelle impostazioni dell'applicazione

                Telerik.WinControls.ThemeResolutionService.ApplicationThemeName = Session.tema.nome_tema_telerik;
                // Colors are read only after the package is loaded and the theme name applied, so
                // they come from the active theme.
                Session.tema.InizializzaColoriDaTema();

            }
            else
            {
                // Only a message is shown here; execution continues with the default theme.
                MessageBox.Show("Non è stato trovato il file tema.tssp nella cartella temi, il programma verrà chiuso");
            }
            string iconatema = Path.Combine(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Dati", "temi"), "IconaApplicazione.ico");

            // Throws if IconaApplicazione.ico is missing, because this load has no try/catch
            // unlike CaricaIco.
            applicationIcon = new Icon(iconatema);

            CIstanzaScraping.nomeProdotto = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
        }

        #region Version and Brand

        /// <summary>
        /// Versione dell'applicazione
        /// </summary>
        public static Version getVersioneApplicazione()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        }

        #endregion

        #region Tema RAD
        /// <summary>
        /// Depth-first and recursive, so matches nested inside other controls are included, parents
        /// before children.
        /// </summary>
        public List<T> GetControlsOfType<T>(Control control) where T : Control
        {
            var controls = new List<T>();
            foreach (Control ctl in control.Controls)
            {
                if (ctl is T)
                    controls.Add((T)ctl);
                controls.AddRange(GetControlsOfType<T>(ctl));

            }

            return controls;
        }

        /// <summary>
        /// A quanto pare se lasciamo il tema direttamente sugli UC telerik non applica alcune impostazioni (es. per le icone)
        /// Di conseguenza modifico lì dove esiste il radpanel e applico le stesse caratteristiche
        /// </summary>
        /// <param name="pForm"></param>
        public void CambiaTemaSuUcBase(Control pForm)
        {
            var radpanels = GetControlsOfType<RadPanel>(pForm);
        }



        /// <summary>
        /// Converte un'immagine in un'icona.
        /// </summary>
        /// <param name="image">Immagine da convertire</param>
        /// <param name="preserveAspectRatio">Impostare su true per mantenere le proporzioni rispetto alla dimensione dell'icona richiesta (impostazione predefinita: false)</param>
        /// <returns>Icona</returns>
        public static Icon ConvertToIcon(Image image, bool preserveAspectRatio = false)
        {
            Icon realicon = null;
            // Round-trips the image through PNG to reuse the stream overload. The icon size is the
            // image width, so non-square images are squared unless preserveAspectRatio is set.
            using (MemoryStream imagemem = new MemoryStream())
            {
                // Convert image to PNG binary.
                image.Save(imagemem, System.Drawing.Imaging.ImageFormat.Png);
                imagemem.Seek(0, SeekOrigin.Begin);

                MemoryStream iconmem = new MemoryStream();
                int size = image.Size.Width; // Dimensione dell'icona pari alla larghezza dell'immagine
                if (!ConvertToIcon(imagemem, iconmem, size, preserveAspectRatio))
                    return null;

                // The icon is built from a fresh copy of the ICO bytes rather than from iconmem
                // itself.
                using (MemoryStream mem = new MemoryStream(iconmem.ToArray()))
                    realicon = new Icon(mem);
            }
            return realicon;
        }

        /// <summary>
        /// Converte un'immagine in un formato ICO supportato da Windows e lo salva come file.
        /// </summary>
        /// <param name="inputPath">Percorso del file immagine da convertire in un'icona.</param>
        /// <param name="outputPath">Percorso dell'icona da salvare.</param>
        /// <param name="size">Dimensioni dell'icona da salvare.</param>
        /// <param name="preserveAspectRatio">Impostare su true per preservare l'aspetto rispetto alla dimensione richiesta.</param>
        /// <returns>Inidica se la conversione ha avuto esito positivo oppure se è fallita.</returns>
        public static bool ConvertToIcon(string inputPath, string outputPath, int size = 16, bool preserveAspectRatio = false)
        {
            // Create truncates an existing output file, so no old bytes remain after the new icon.
            using (FileStream inputStream = new FileStream(inputPath, FileMode.Open))
            using (FileStream outputStream = new FileStream(outputPath, FileMode.Create))
            {
                return ConvertToIcon(inputStream, outputStream, size, preserveAspectRatio);
            }
        }

        /// <summary>
        /// Converte un'immagine in un formato ICO supportato da Windows.
        /// </summary>
        /// <param name="input">Stream dell'immagine da convertire in un'icona.</param>
        /// <param name="output">Stream su cui salvare l'icona.</param>
        /// <param name="size">Dimensioni dell'icona da salvare.</param>
        /// <param name="preserveAspectRatio">Impostare su true per preservare l'aspetto rispetto alla dimensione richiesta.</param>
        /// <returns>Inidica se la conversione ha avuto esito positivo oppure se è fallita.</returns>
        public static bool ConvertToIcon(Stream input, Stream output, int size = 16, bool preserveAspectRatio = false)
        {
            // The cast throws for a non-bitmap image, and FromStream throws on invalid data, so
            // failures surface as exceptions rather than a false return.
            using System.Drawing.Bitmap inputBitmap = (System.Drawing.Bitmap)System.Drawing.Image.FromStream(input);
            if (inputBitmap != null)
            {
                int width, height;
                if (preserveAspectRatio)
                {
                    width = size;
                    // Example: a 100x50 image at size 32 gives height 16.
                    height = (int)((double)inputBitmap.Height / inputBitmap.Width * size);
                }
                else
                {
                    width = height = size;
                }
                using System.Drawing.Bitmap scaledBMp = new System.Drawing.Bitmap(inputBitmap, new System.Drawing.Size(width, height));
                if (scaledBMp != null)
                {
                    using (MemoryStream scaledStream = new MemoryStream())
                    {
                        scaledBMp.Save(scaledStream, System.Drawing.Imaging.ImageFormat.Png);
                        BinaryWriter iconWriter = new BinaryWriter(output);
                        if (output != null && iconWriter != null)
                        {
                            // Scrittura intestazioni ICO.
                            iconWriter.Write((byte)0);
                            iconWriter.Write((byte)0);
                            iconWriter.Write((short)1);
                            iconWriter.Write((short)1);

                            // Scrittura voce icona (0 vale 256 o più pixel).
                            iconWriter.Write((byte)(width >= 256 ? 0 : width));
                            iconWriter.Write((byte)(height >= 256 ? 0 : height));
                            // Colour count 0 and a reserved byte follow, then planes 0 and 32 bits
                            // per pixel.
                            iconWriter.Write((byte)0);
                            iconWriter.Write((byte)0);
                            iconWriter.Write((short)0);
                            iconWriter.Write((short)32);
                            // PNG payload length, then its offset: a 6-byte header plus one
                            // 16-byte entry gives 22.
                            iconWriter.Write((int)scaledStream.Length);
                            iconWriter.Write(6 + 16);

                            // Scrittura immagine.
                            iconWriter.Write(scaledStream.ToArray());
                            iconWriter.Flush();
                            return true;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        #endregion

        #region Messaggi launcher


        /// <summary>
        /// Restituisce la descrizione del servizio indicato
        /// </summary>
        /// <param name="pCodiceServizio"></param>
        /// <returns></returns>
        public string getDescrizioneServizio(string pCodiceServizio)
        {
            string descrizioneServizio = "";
            try
            {
                // Matches the code with ordinal equality, which is case-sensitive; the first match
                // wins when there are duplicates.
                CServizio srv = AnagraficaServizi.Where(x => x.codice == pCodiceServizio).FirstOrDefault();
                if (srv != null)
                {
                    descrizioneServizio = srv.ToString();
                }
                else
                {
                    // Unknown codes fall back to the code itself, so the caller always gets a
                    // displayable string.
                    descrizioneServizio = pCodiceServizio;
                }
            }
            catch (Exception e)
            {
                if (CIstanzaScraping.modalitaDebug)
                {
                    CUtility.CaronteMessageBox("Errore durante recupero descrizione servizio " + pCodiceServizio + " " + e.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                descrizioneServizio = pCodiceServizio;
            }

            return descrizioneServizio;
        }

        #endregion



    }
}
