/*
 * Two immutable positional records carry consumption rows; one is keyed by Id and Motivo, the
 * other by ProdutoId with Descricao, Volume and Quantidade, and both hold four decimal cost
 * values.
 */
namespace SharedKernel.Integrations.Analytics.EstoqueDashboard;

/// <summary>
/// As a record, two instances are equal only when all six values match.
/// </summary>
public record EstoqueConsumoMotivoByStoreSectionPeriodDTO(
    int Id,
    string Motivo,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);

/// <summary>
/// Volume is a string, while Quantidade is a decimal, so fractional amounts are allowed.
/// </summary>
public record EstoqueConsumoProdutoByStoreSectionPeriodDTO(
    int ProdutoId,
    string Descricao,
    string Volume,
    decimal Quantidade,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
