/*
 * Plain persistence classes for the sport catalogue, matches and their analysis results, VIP cards
 * and orders. Each carries only scalar properties and links to others by Guid ids such as
 * SectionId, MatchId or CompanyId rather than by object references. OrdersAppService reads and
 * writes Orders, VipCards and UserVipCards through Db.
 */
using System;
using QuaviNia.TaldeTia.SportAnalyse.Enum;

namespace QuaviNia.TaldeTia.SportAnalyse;

/// <summary>
/// Shared base: every class below derives from it, so every row is keyed by a Guid Id.
/// </summary>
public abstract class Entity
{
    public Guid Id { get; set; }
}

public class Sports : Entity
{
    public string Name { get; set; }
}

public class Regions : Entity
{
    public string Name { get; set; }
}

public class Companies : Entity
{
    public string Name { get; set; }
}

public class SourceSites : Entity
{
    public string Name { get; set; }

    public string Url { get; set; }
}

public class SourceSiteCompanies : Entity
{
    public Guid SourceSiteId { get; set; }

    public Guid CompanyId { get; set; }

    public string Name { get; set; }
}

public class Sections : Entity
{
    public Guid SportId { get; set; }

    public Guid RegionId { get; set; }

    public string Name { get; set; }

    public bool IsCollect { get; set; }

    public int Level { get; set; }
}

public class SectionConfigs : Entity
{
    public Guid SectionId { get; set; }

    public PlayType PlayType { get; set; }

    public string Result { get; set; }
}

public class SectionConfigMulty : Entity
{
    public Guid SectionId { get; set; }

    public Guid CompanyId { get; set; }

    public PlayType PlayType { get; set; }
}

public class SectionSeasonRounds : Entity
{
    public Guid SectionId { get; set; }

    public string Season { get; set; }

    public int Round { get; set; }
}

public class Matches : Entity
{
    public Guid SectionId { get; set; }

    public string HomeTeam { get; set; }

    public string AwayTeam { get; set; }

    public DateTime StartTime { get; set; }

    public int? HomeScore { get; set; }

    public int? AwayScore { get; set; }
}

public class MatchEvents : Entity
{
    public Guid MatchId { get; set; }

    public int Minute { get; set; }

    public string Type { get; set; }

    public string Content { get; set; }
}

public class MatchSummaryDatas : Entity
{
    public Guid MatchId { get; set; }

    public PlayType PlayType { get; set; }

    public SummarySource Source { get; set; }

    public string Result { get; set; }
}

public class MatchSummaryDataMulty : Entity
{
    public Guid MatchId { get; set; }

    public Guid CompanyId { get; set; }

    public PlayType PlayType { get; set; }

    public string Result { get; set; }
}

public class CollectMatches : Entity
{
    public Guid UserId { get; set; }

    public Guid MatchId { get; set; }
}

public class VipCardGroups : Entity
{
    public string Name { get; set; }
}

/// <summary>
/// Price is copied into an order's Amount when a vip-card order is created, and Days is added to
/// the buyer's expiry when that order is paid.
/// </summary>
public class VipCards : Entity
{
    public Guid GroupId { get; set; }

    public Guid ChannelId { get; set; }

    public string Name { get; set; }

    public decimal Price { get; set; }

    public int Days { get; set; }
}

/// <summary>
/// PayAsync reuses the first row with the same UserId and VipCardId, or adds one, and then moves
/// ExpireTime forward by the card's Days.
/// </summary>
public class UserVipCards : Entity
{
    public Guid UserId { get; set; }

    public Guid VipCardId { get; set; }

    public DateTime ExpireTime { get; set; }
}

/// <summary>
/// Status starts as Unpaid and PayTime as null when InsertAsync creates the order, and PayAsync
/// switches both. Amount is multiplied by 100 and truncated before it goes to a payment provider.
/// </summary>
public class Orders : Entity
{
    public Guid UserId { get; set; }

    public OrderCategory Category { get; set; }

    public Guid? VipCardId { get; set; }

    public decimal Amount { get; set; }

    public OrderStatus Status { get; set; }

    public DateTime? PayTime { get; set; }
}
