// Placeholder declarations generated from the build's missing symbols; each issue replaces its own with working code.
using System;
using GecoWebScraping.Classi;
using Microsoft.Web.WebView2.WinForms;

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
        Gartevia,
    TMaxLab
    }

    public enum EsitoOperazioneEnum
    {
        AVVISI,
    Annullata,
    Avviato,
    Avviso,
    ERROR,
    ERRORE,
    ERRORI,
    Effettuato,
    Errore,
    ErroreGestito,
    KO,
    NessunRisultatoTrovato,
    NonDefinito,
    NonEseguito,
    OK,
    Ok,
    Successo,
    WARNING,
    avviso,
    dati_completi,
    errore,
    esecuzione,
    noErr,
    nonDefinito,
    ok,
    pronto,
    successo,
    tuttoOK,
    warning
    }

    public enum FormatoFile
    {
        CSV,
    Pdf,
    XLSX
    }

    public enum GruppiTicketEnum
    {
        TCK_QUAVITO_CAF,
    TCK_QUAVITO_SGR
    }

    public enum InstallType
    {
        WebView2,
    NotInstalled
    }

    public enum LogEntryType
    {
        Error
    }

    public enum LogGravitaEnum
    {
        ALTA,
    ALTA_PER_ESTRAZIONI,
    BASSA,
    MASSIMA,
    NELLAMEDIA,
    NORMALE
    }

    public enum OperazioniDisponibiliEnum
    {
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
    nonDefinito,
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

    public enum PrioritaTicketEnum
    {
        Base,
    Media
    }

    public enum StatoScadenzaServizioEnum
    {
        inScadenza,
    nonAttivo,
    scaduto,
    scadutoInTolleranza,
    sospeso,
    tuttoOK
    }

    public enum TipoErroreEnum
    {
        ErroreLoginPortale,
    Generico,
    LicenzaInsufficiente,
    NESSUNO,
    NessunErore,
    NessunErrore,
    Nessuno,
    NonDefinito,
    None,
    PAGINA_NON_TROVATA,
    PortaleNonDisponibilePerMaintenance,
    Verificato,
    errore,
    nessuno,
    nonDefinito,
    none
    }

    public enum TipoFatturazioneEnum
    {
        fatturaAlCondominio,
    fatturaAlloStudio
    }

    public enum TipoFileF24Enum
    {
        compensazioni,
    tutti,
    versamenti
    }

    public enum TipoFileFiscaleEnum
    {
        CU,
    invioTelematicoDocumenti,
    invioTelematicoDocumentiEsteri,
    invioTelematicoMultiplo,
    invioTelematicoRiepilogativo
    }

    public enum TipologiaUtenza_Enum
    {
        AmmDelegatoLiberoProfessionistaFornitore,
    AmministratoreCondominio,
    CafCommercialista,
    Gestionale,
    Intermediario,
    NonSpecificato,
    amm,
    ammcondominio,
    amministratore,
    azDel,
    caf
    }

    public enum TipoLoginEnum
    {
        ConSpid,
    Credenziali,
    NoDelega,
    SPID,
    nessunoSpid
    }

    public enum TipoResponsabilePrivacy_Enum
    {
        Altro,
    Esterno,
    Interno,
    Principale,
    Titolare,
    altro,
    resp_protez_dati_esterno
    }

    public enum TipoSottoOperazionePrivacyEnum
    {
        annulla,
    areariservata,
    inviodati,
    trasmetti
    }
}
