/*
 * Service areas as short codes, all implicitly numbered: None is 0, Unknown is 1, and the rest
 * count on from Account at 2.
 */
namespace SharedKernel.Domain.Enums;

public enum EServiceType : short
{
    None = 0,
    Unknown,

    Account,
    Network,
    Bussines,
    Store,
    User,
    AccountGroup,
    ChartOfAccounts,
    Person,
    MovementType,
    UserGroup,
    MarketSector,
    Parameter,
    DataEntry,
    DataEntryManagement,
    DataEntryFinancial,
    ManagementStatement,
    FinancialStatement,
    Post,
    Feed,
    Task,
    TaskBoard,
    Budget,
    AnalysisStore,
    AnalysisSupplier,
    AnalysisSector,
    AnalysisBuy,
    AnalysisStockLoss,
    AnalysisSalesOffer,
    StoreIndicator,
    SectorIndicator,
    PurchaseLimit,
    Metric,
    CommercialMonitoring,
    CashFlow,
    CommentPost,
    RealTime,
    FloatingPurchaseLimit,
    /// <summary>
    /// The budget day and section entries end the list at 39 to 41; new members go after them so
    /// earlier codes stay the same.
    /// </summary>
    BudgetDay,
    BudgetSectionDay,
    BudgetSectionMonth
}
