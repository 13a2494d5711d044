/*
 * Event arguments with only a Cancel flag, false until something sets it.
 */
using System;

namespace GecoWebScraping.Classi
{
    public class BeforeChoosingSubjectsEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
}
