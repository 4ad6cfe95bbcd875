/*
 * Service contracts for the sport catalogue, matches and their results, split by caller. Admin
 * interfaces carry create, select, update and delete, while App and Public interfaces mostly
 * expose paged or single reads over the same DTOs. They are spread over the Sport, Sport.Admin,
 * Sport.App, Sport.Public and Matchs namespaces, so a caller imports the namespace of the
 * interface it uses. Each extends ABP's IApplicationService, and each paged method takes a
 * PagedResultRequestDto subtype and returns a PagedResultDto.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviNia.TaldeTia.SportAnalyse.Enum;
using QuaviNia.TaldeTia.SportAnalyse.Sport;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.App.Dtos;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Dtos.Admin;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Public.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    /// <summary>
    /// Regions can only be paged through this contract.
    /// </summary>
    public interface IRegionsAdminAppService : IApplicationService
    {
        Task<PagedResultDto<RegionsPageResponseDto>> GetPageAsync(RegionsPageRequestDto input);
    }

    /// <summary>
    /// Company CRUD; UpdateAsync returns the create response type, which carries the same Id and
    /// Name as CompaniesDto.
    /// </summary>
    public interface ICompaniesAdminAppService : IApplicationService
    {
        Task<PagedResultDto<CompaniesPageResponseDto>> GetPageAsync(CompaniesPageRequestDto input);

        Task<CompaniesCreateResponseDto> InsertAsync(CompaniesCreateRequestDto input);

        Task<CompaniesCreateResponseDto> UpdateAsync(Guid id, CompaniesUpdateRequestDto input);

        Task<CompaniesDto> SelectAsync(Guid id);

        Task DeleteAsync(Guid id);
    }

    /// <summary>
    /// Besides single-section CRUD, two batch calls set IsCollect or Level on a list of section ids
    /// and each answers with a Count.
    /// </summary>
    public interface ISectionsAdminAppService : IApplicationService
    {
        Task<PagedResultDto<SectionsPageResponseDto>> GetPageAsync(SectionsPageRequestDto input);

        Task<SectionsCreateResponseDto> InsertAsync(SectionsCreateRequestDto input);

        Task<SectionsCreateResponseDto> UpdateAsync(Guid id, SectionsUpdateRequestDto input);

        Task<SectionsDto> SelectAsync(Guid id);

        Task DeleteAsync(Guid id);

        Task<SectionsUpdateIsCollectResponseDto> UpdateIsCollectAsync(SectionsUpdateIsCollectRequestDto input);

        Task<SectionsUpdateLevelResponseDto> UpdateLevelAsync(SectionsUpdateLevelRequestDto input);
    }

    /// <summary>
    /// The same paged section query as the admin contract, without any write methods.
    /// </summary>
    public interface ISectionsAppService : IApplicationService
    {
        Task<PagedResultDto<SectionsPageResponseDto>> GetPageAsync(SectionsPageRequestDto input);
    }

    /// <summary>
    /// Public counterpart with the identical paged section query.
    /// </summary>
    public interface ISectionsPublicAppService : IApplicationService
    {
        Task<PagedResultDto<SectionsPageResponseDto>> GetPageAsync(SectionsPageRequestDto input);
    }

    /// <summary>
    /// SelectAsync is overloaded: given a Guid it returns one config, and given a
    /// SectionConfigBySectionRequestDto it returns a list for that section. TestAsync also takes a
    /// section id and returns rows with Total and Hits counts.
    /// </summary>
    public interface ISectionConfigsAdminAppService : IApplicationService
    {
        Task<PagedResultDto<SectionConfigsPageDto>> GetPageAsync(SectionConfigsPageRequestDto input);

        Task<SectionConfigsCreateResponseDto> InsertAsync(SectionConfigsCreateDto input);

        Task<SectionConfigsDto> SelectAsync(Guid id);

        Task<List<SectionConfigsDto>> SelectAsync(SectionConfigBySectionRequestDto input);

        Task DeleteAsync(Guid id);

        Task<SectionConfigsCreateResponseDto> UpdateAsync(Guid id, SectionConfigsUpdateDto input);

        Task<List<SectionConfigsTestResponseDto>> TestAsync(SectionConfigsTestRequestDto input);
    }

    /// <summary>
    /// Read-only paged access to section configs.
    /// </summary>
    public interface ISectionConfigsPublicAppService : IApplicationService
    {
        Task<PagedResultDto<SectionConfigsPageDto>> GetPageAsync(SectionConfigsPageRequestDto input);
    }

    /// <summary>
    /// Company-specific section configs. Unlike the plain config contract, InsertAsync and
    /// UpdateAsync return no DTO, so a caller that needs the new Id has to query again.
    /// </summary>
    public interface ISectionConfigMultyAdminAppService : IApplicationService
    {
        Task<PagedResultDto<SectionConfigMultyPageDto>> GetPageAsync(SectionConfigMultyPageRequestDto input);

        Task InsertAsync(SectionConfigMultyCreateDto input);

        Task<SectionConfigMultyDto> SelectAsync(Guid id);

        Task<List<SectionConfigMultyDto>> SelectAsync(SectionConfigBySectionRequestDto input);

        Task DeleteAsync(Guid id);

        Task UpdateAsync(Guid id, SectionConfigMultyUpdateDto input);
    }

    /// <summary>
    /// Season and round CRUD per section; create and update both return the create response type.
    /// </summary>
    public interface ISectionSeasonRoundsAdminAppService : IApplicationService
    {
        Task<PagedResultDto<SectionSeasonRoundsPageResponseDto>> GetPageAsync(SectionSeasonRoundsPageRequestDto input);

        Task<SectionSeasonRoundsCreateResponseDto> InsertAsync(SectionSeasonRoundsCreateRequestDto input);

        Task<SectionSeasonRoundsCreateResponseDto> UpdateAsync(Guid id, SectionSeasonRoundsUpdateRequestDto input);

        Task<SectionSeasonRoundsDto> SelectAsync(Guid id);

        Task DeleteAsync(Guid id);
    }

    /// <summary>
    /// Statistics are read-only and paged, with nullable section and play type filters.
    /// </summary>
    public interface ISectionProbabilityStatisticsAppService : IApplicationService
    {
        Task<PagedResultDto<SectionProbabilityStatisticsPageResponseDto>> GetPageAsync(SectionProbabilityStatisticsPageRequestDto input);
    }

    /// <summary>
    /// Admins page matches, read one with its summary and per-company result lists, and change only
    /// StartTime and scores.
    /// </summary>
    public interface IMatchesAdminAppService : IApplicationService
    {
        Task<PagedResultDto<MatchesPageResponseDto>> GetPageAsync(MatchesPageRequestDto input);

        Task<MatchesResponseDto> SelectAsync(Guid id);

        Task<MatchesUpdateResponseDto> UpdateAsync(Guid id, MatchesUpdateRequestDto input);
    }

    /// <summary>
    /// SelectMultyDatasAsync returns the same MatchesResponseDto shape as SelectAsync for a match
    /// id.
    /// </summary>
    public interface IMatchesAppService : IApplicationService
    {
        Task<PagedResultDto<MatchesPageResponseDto>> GetPageAsync(MatchesPageRequestDto input);

        Task<MatchesResponseDto> SelectAsync(Guid id);

        Task<MatchesResponseDto> SelectMultyDatasAsync(Guid id);
    }

    /// <summary>
    /// Public callers get only the paged match list.
    /// </summary>
    public interface IMatchesPublicAppService : IApplicationService
    {
        Task<PagedResultDto<MatchesPageResponseDto>> GetPageAsync(MatchesPageRequestDto input);
    }

    /// <summary>
    /// UpdateAsync is overloaded by argument shape. One form sets Result and Source for a single
    /// play type of a match and returns a row with play type, Result and Source. The other takes a
    /// list of play type and Result pairs with no Source.
    /// </summary>
    public interface IMatchSummaryDatasAdminAppService : IApplicationService
    {
        Task<MatchSummaryDatasUpdateResponseDto> UpdateAsync(Guid matchId, PlayType type, MatchSummaryDatasUpdateRequestDto input);

        Task UpdateAsync(Guid matchId, List<MatchSummaryDatasAllUpdateRequestDto> input);

        Task<List<MatchesResponseDtoSummaryData>> SelectAsync(Guid matchId);
    }

    /// <summary>
    /// Per-company match results, paged.
    /// </summary>
    public interface IMatchSummaryDataMultyAppService : IApplicationService
    {
        Task<PagedResultDto<MatchSummaryDataMultyPageResponseDto>> GetPageAsync(MatchSummaryDataMultyPageRequestDto input);
    }

    /// <summary>
    /// Events are written for one match from a list.
    /// </summary>
    public interface IMatchEventsAdminAppService : IApplicationService
    {
        Task UpdateAsync(Guid matchId, MatchEventsUpdateDto input);
    }

    /// <summary>
    /// Public callers read a match's events as a plain list.
    /// </summary>
    public interface IMatchEventsPublicAppService : IApplicationService
    {
        Task<List<MatchEventsDto>> SelectAsync(Guid matchId);
    }
}

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin
{
    /// <summary>
    /// Sport CRUD, whose update returns SportsUpdateResponseDto rather than the create response.
    /// </summary>
    public interface ISportsAdminAppService : IApplicationService
    {
        Task<PagedResultDto<SportsPageResponseDto>> GetPageAsync(SportsPageRequestDto input);

        Task<SportsCreateResponseDto> InsertAsync(SportsCreateRequestDto input);

        Task<SportsUpdateResponseDto> UpdateAsync(Guid id, SportsUpdateRequestDto input);

        Task<SportsDto> SelectAsync(Guid id);

        Task DeleteAsync(Guid id);
    }

    /// <summary>
    /// Source site CRUD; update returns the create response type.
    /// </summary>
    public interface ISourceSitesAdminAppService : IApplicationService
    {
        Task<SourceSitesDto> SelectAsync(Guid id);

        Task<PagedResultDto<SourceSitesPageResponseDto>> GetPageAsync(SourceSitesPageRequestDto input);

        Task<SourceSitesCreateResponseDto> InsertAsync(SourceSitesCreateRequestDto input);

        Task<SourceSitesCreateResponseDto> UpdateAsync(Guid id, SourceSitesUpdateRequestDto input);

        Task DeleteAsync(Guid id);
    }

    /// <summary>
    /// Source-site-to-company links, with CRUD and a page filtered by source site.
    /// </summary>
    public interface ISourceSiteCompaniesAdminAppService : IApplicationService
    {
        Task<PagedResultDto<SourceSiteCompaniesPageResponseDto>> GetPageAsync(SourceSiteCompaniesPageRequestDto input);

        Task<SourceSiteCompaniesCreateResponseDto> InsertAsync(SourceSiteCompaniesCreateRequestDto input);

        Task<SourceSiteCompaniesCreateResponseDto> UpdateAsync(Guid id, SourceSiteCompaniesUpdateRequestDto input);

        Task<SourceSiteCompaniesDto> SelectAsync(Guid id);

        Task DeleteAsync(Guid id);
    }
}

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.App
{
    /// <summary>
    /// App callers get only the paged sport list.
    /// </summary>
    public interface ISportsAppService : IApplicationService
    {
        Task<PagedResultDto<SportsPageResponseDto>> GetPageAsync(SportsPageRequestDto input);
    }
}

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Public
{
    /// <summary>
    /// Public callers get the same paged sport list.
    /// </summary>
    public interface ISportsPublicAppService : IApplicationService
    {
        Task<PagedResultDto<SportsPageResponseDto>> GetPageAsync(SportsPageRequestDto input);
    }
}

namespace QuaviNia.TaldeTia.SportAnalyse.Matchs
{
    /// <summary>
    /// Collected matches. DeleteAsync is keyed by the match id rather than a record id and returns
    /// a CollectMatchesCreateResponseDto, while GetPageAsync returns match rows rather than
    /// collection records.
    /// </summary>
    public interface ICollectMatchesAppService : IApplicationService
    {
        Task<CollectMatchesCreateResponseDto> InsertAsync(CollectMatchesCreateRequestDto input);

        Task<CollectMatchesCreateResponseDto> DeleteAsync(Guid matchId);

        Task<PagedResultDto<MatchesPageResponseDto>> GetPageAsync(CollectMachesPageRequestDto input);
    }
}
