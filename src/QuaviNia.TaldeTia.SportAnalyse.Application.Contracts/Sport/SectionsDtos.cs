/*
 * Section DTOs. A section belongs to a sport and a region and carries a required Name, an
 * IsCollect flag and a Level. Besides the single-section CRUD shapes there are batch requests that
 * pair one value with a list of ids and are answered with a Count. The paged request, in the Sport
 * namespace, filters by a nullable SportId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.TaldeTia.SportAnalyse.Sport.Admin.Dtos
{
    public class SectionsCreateRequestDto
    {
        public Guid SportId { get; set; }

        public Guid RegionId { get; set; }

        [Required]
        public string Name { get; set; }

        public bool IsCollect { get; set; }

        public int Level { get; set; }
    }

    public class SectionsDto : SectionsCreateRequestDto
    {
        public Guid Id { get; set; }
    }

    /// <summary>
    /// Pairs one IsCollect value with a list of section ids for a single batch call.
    /// </summary>
    public class SectionsUpdateIsCollectRequestDto
    {
        public List<Guid> Ids { get; set; }

        public bool IsCollect { get; set; }
    }

    public class SectionsUpdateLevelRequestDto
    {
        public List<Guid> Ids { get; set; }

        public int Level { get; set; }
    }

    public class SectionsUpdateIsCollectResponseDto
    {
        public int Count { get; set; }
    }

    public class SectionsUpdateLevelResponseDto : SectionsUpdateIsCollectResponseDto { }
    public class SectionsUpdateRequestDto : SectionsCreateRequestDto { }
    public class SectionsCreateResponseDto : SectionsDto { }
}

namespace QuaviNia.TaldeTia.SportAnalyse.Sport
{
    public class SectionsPageRequestDto : PagedResultRequestDto
    {
        public Guid? SportId { get; set; }
    }

    public class SectionsPageResponseDto : SectionsDto { }
}
