/*
 * Enumerations with explicit integer values for play types, summary sources, order categories and
 * order payment status.
 */
namespace QuaviNia.TaldeTia.SportAnalyse.Enum;

public enum PlayType
{
    WinDrawLose = 1,
    Handicap = 2,
    Score = 3,
    TotalGoals = 4,
    HalfFull = 5
}

public enum SummarySource
{
    Collect = 1,
    OnlyAdmin = 2
}

public enum OrderCategory
{
    VipCard = 1,
    Reward = 2,
    Recharge = 3
}

public enum OrderStatus
{
    Unpaid = 0,
    Paid = 1
}
