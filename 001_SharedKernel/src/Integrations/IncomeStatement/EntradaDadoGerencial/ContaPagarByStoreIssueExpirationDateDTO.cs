/*
 * Declares two immutable positional records that only carry data, with value-based equality and no
 * logic.
 */
namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoGerencial;

/// <summary>
/// Money amounts use decimal, avoiding binary rounding, and Data is a DateOnly with no time or time
/// zone.
/// </summary>
public record ContaPagarByStoreIssueExpirationDateDTO(
    long Id,
    int LojaId,
    int PessoaId,
    int TipoMovimentoId,
    string NumeroDocumento,
    string Parcela,
    DateOnly Data,
    decimal Rateio,
    decimal ValorBruto,
    decimal ValorAbatimento,
    decimal ValorAcrescimo,
    string Observacao);


/// <summary>
/// Equality compares all seven components, Observacao included.
/// </summary>
public record EstoqueConsumoByStoreDateDTO(
    int LojaId,
    DateOnly Data,
    decimal ConsumoComImposto,
    decimal ConsumoSemImposto,
    decimal ConsumoMedioComImposto,
    decimal ConsumoMedioSemImposto,
    string Observacao);
