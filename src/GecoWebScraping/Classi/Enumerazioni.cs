/*
 * Declares the enumerations for login and user kinds, operations, outcomes, errors, file formats,
 * log levels and service state. Several enums give one value many spellings: a member assigned
 * from another member is an alias with the same number, so the two compare equal. For such a
 * value, Enum.ToString may return any of its names, so code should compare values and not names.
 */
namespace GecoWebScraping.Classi
{
    public enum AccediCome_Enum
    {
        Amministratore,
        DelegatoAdAssembleaAlCondominio,
        Fornitore,
        ProprietarioAdUnità
    }

    public enum CModalitaLancioOperazioneEnum
    {
        Asincrona,
        Sincrona
    }

    public enum EnumBrandSoftware
    {
        TMaxLab,
        Gartevia
    }

    /// <summary>
    /// Esito di un'operazione. I file usano più grafie per lo stesso esito: sono alias con lo stesso valore.
    /// L'ordine conta: fino a OK è successo, oltre OK ci sono avvisi, da KO in su errori.
    /// </summary>
    public enum EsitoOperazioneEnum
    {
        /// <summary>
        /// All ten names on this line and the next share the value 0, so a default-initialised
        /// EsitoOperazioneEnum reads as success, and OK, Ok and Effettuato compare equal.
        /// </summary>
        tuttoOK = 0, noErr = tuttoOK, Effettuato = tuttoOK, pronto = tuttoOK, dati_completi = tuttoOK,
        successo = tuttoOK, Successo = tuttoOK, ok = tuttoOK, Ok = tuttoOK, OK = tuttoOK,
        warning = 1, WARNING = warning, avviso = warning, AVVISI = warning, Avviso = warning,
        /// <summary>
        /// The seven names on this line share the value 2, so KO and Errore are the same value as
        /// ErroreGestito.
        /// </summary>
        ErroreGestito = 2, ERROR = ErroreGestito, ERRORE = ErroreGestito, ERRORI = ErroreGestito, errore = ErroreGestito, KO = ErroreGestito, Errore = ErroreGestito,
        nonDefinito = 3, NonDefinito = nonDefinito,
        esecuzione = 4, Avviato = esecuzione,
        Annullata = 5,
        NonEseguito = 6,
        NessunRisultatoTrovato = 7
    }

    public enum FormatoFile
    {
        Pdf,
        CSV,
        XLSX
    }

    public enum GruppiTicketEnum
    {
        TCK_QUAVITO_CAF,
        TCK_QUAVITO_SGR
    }

    public enum InstallType
    {
        NotInstalled,
        WebView2
    }

    public enum LogEntryType
    {
        Error
    }

    /// <summary>
    /// There are no explicit values, so the levels run from BASSA = 0 to MASSIMA = 5. FrmEdge logs
    /// page and field problems at BASSA and browser start-up failures at MASSIMA.
    /// </summary>
    public enum LogGravitaEnum
    {
        BASSA,
        NORMALE,
        NELLAMEDIA,
        ALTA,
        ALTA_PER_ESTRAZIONI,
        MASSIMA
    }

    public enum OperazioniDisponibiliEnum
    {
        nonDefinito,
        associaSDIAssocia,
        associaSDIVerifica,
        attivazioneDeleghe,
        attivazioneSoggettiFiscali,
        cambiaPassword,
        ced,
        cedFiscale,
        certificazioniAU,
        downloadDurc,
        downloadFattureElettroniche,
        downloadTributiF24,
        durcDaInail,
        duvri,
        file770toCsv,
        h24,
        importaDatiDaCLPC,
        inviaRichiestaAttivazioneServizi,
        invioFileLavoriStraordinari,
        invioModelloA56,
        invioTelematico770,
        invioTelematicoCU,
        pec,
        postalizzazione,
        privacy,
        rilevatorePresenze,
        segnalaErrore,
        verificaCatasto,
        verificaDurc,
        verificheCatastoGeco,
        vmeet
    }

    public enum OrigineRichiestaDurcEnum
    {
        Api,
        Csv
    }

    /// <summary>
    /// Numbering starts at 1, so default(PrioritaTicketEnum) is 0, which names no member.
    /// </summary>
    public enum PrioritaTicketEnum
    {
        Base = 1,
        Media = 2
    }

    /// <summary>
    /// This tuttoOK is a member of a separate enum type, distinct from EsitoOperazioneEnum.tuttoOK
    /// despite the shared name.
    /// </summary>
    public enum StatoScadenzaServizioEnum
    {
        tuttoOK,
        inScadenza,
        scadutoInTolleranza,
        scaduto,
        sospeso,
        nonAttivo
    }

    public enum TipoErroreEnum
    {
        /// <summary>
        /// Seven names share the value 0, including the spelling NessunErore as it stands.
        /// </summary>
        Nessuno = 0, NESSUNO = Nessuno, nessuno = Nessuno, NessunErrore = Nessuno, NessunErore = Nessuno, None = Nessuno, none = Nessuno,
        NonDefinito = 1, nonDefinito = NonDefinito,
        Generico = 2, errore = Generico,
        /// <summary>
        /// The portal methods of FrmEdge report this value together with an Errore outcome.
        /// </summary>
        ErroreLoginPortale = 3,
        LicenzaInsufficiente = 4,
        PAGINA_NON_TROVATA = 5,
        PortaleNonDisponibilePerMaintenance = 6,
        Verificato = 7
    }

    public enum TipoFatturazioneEnum
    {
        fatturaAlloStudio,
        fatturaAlCondominio
    }

    public enum TipoFileF24Enum
    {
        tutti,
        versamenti,
        compensazioni
    }

    public enum TipoFileFiscaleEnum
    {
        invioTelematicoDocumenti,
        invioTelematicoDocumentiEsteri,
        invioTelematicoMultiplo,
        invioTelematicoRiepilogativo,
        CU
    }

    public enum TipologiaUtenza_Enum
    {
        NonSpecificato = 0,
        /// <summary>
        /// Five names map to amm = 1, while NonSpecificato = 0 is what an unset field holds.
        /// </summary>
        amm = 1, ammcondominio = amm, amministratore = amm, AmministratoreCondominio = amm, Gestionale = amm,
        caf = 2, CafCommercialista = caf, Intermediario = caf,
        azDel = 3, AmmDelegatoLiberoProfessionistaFornitore = azDel
    }

    public enum TipoLoginEnum
    {
        /// <summary>
        /// Credenziali = 0 is the default, so a login type that is not set means credentials
        /// without SPID.
        /// </summary>
        Credenziali = 0, nessunoSpid = Credenziali,
        SPID = 1, ConSpid = SPID,
        NoDelega = 2
    }

    public enum TipoResponsabilePrivacy_Enum
    {
        /// <summary>
        /// Esterno, Principale and resp_protez_dati_esterno are all 0.
        /// </summary>
        Esterno = 0, Principale = Esterno, resp_protez_dati_esterno = Esterno,
        Interno = 1,
        Titolare = 2,
        altro = 3, Altro = altro
    }

    public enum TipoSottoOperazionePrivacyEnum
    {
        areariservata,
        inviodati,
        /// <summary>
        /// trasmetti takes the value of inviodati (1), and a member without an explicit value is
        /// the previous member plus one. So annulla is 2, not 3.
        /// </summary>
        trasmetti = inviodati,
        annulla
    }
}
