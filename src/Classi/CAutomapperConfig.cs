/*
 * Builds an AutoMapper configuration from a single profile that maps six domain types to their DTO
 * counterparts and back again. Callers get the whole setup from getAutomapperConf, and each call
 * builds a new configuration.
 */
using AutoMapper;
using GecoWebScraping.Classi;
using TestScrapingLauncher.Classi.Automapper.Dto;

namespace TestScrapingLauncher.Classi
{
    #region Core

    /// <summary>
    /// Classe per la configurazione delle mappatur di Automapper.
    /// Qui dentro including tutti i profile registrati manualmente
    /// </summary>
    public static class CAutomapperConfig
    {
        /// <summary>
        /// Each call builds a new MapperConfiguration, so callers that need it more than once
        /// should keep the result.
        /// </summary>
        public static MapperConfiguration getAutomapperConf()
        {
            return new MapperConfiguration(cfg =>
            {
                cfg.AddProfile<CConfigurazioniMapping>();
            });

        }
    }

    #endregion

    public class CConfigurazioniMapping : Profile
    {
        /// <summary>
        /// Each pair is registered in both directions so a DTO can be turned back into its domain
        /// object; without the reverse line, mapping that way fails. AutoMapper matches members by
        /// name by convention.
        /// </summary>
        public CConfigurazioniMapping() {
            CreateMap<CConfigurazione, CConfigurazioneDTO>();
            CreateMap<CConfigurazioneProfiloCaronte, CConfigurazioneProfiloDTO>();
            CreateMap<CUltimiParametriLancio, CUltimiParametriLancioDTO>();
            CreateMap<CSoggettoFiscale, CCondominioDTO>();
            CreateMap<GecoWebScraping.Classi.Dati.CDurcFornitori, CDurcFornitoriDTO>();
            CreateMap<CodicePerDLL.Classi.Dati.CResponsabilePrivacy, CResponsabilePrivacyDTO>();


            CreateMap<CConfigurazioneDTO, CConfigurazione>();
            CreateMap<CConfigurazioneProfiloDTO, CConfigurazioneProfiloCaronte>();
            CreateMap<CUltimiParametriLancioDTO, CUltimiParametriLancio>();
            CreateMap<CCondominioDTO, CSoggettoFiscale>();
            CreateMap<CDurcFornitoriDTO, GecoWebScraping.Classi.Dati.CDurcFornitori>();
            CreateMap<CResponsabilePrivacyDTO, CodicePerDLL.Classi.Dati.CResponsabilePrivacy>();

        }
    }
}
