/*
 * Immutable record of a long Id, PessoaId, a date, three decimal amounts and an Observacao string,
 * compared by value.
 */
namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoFinanceiro;

public record ContaReceberConvenioByDueDatePaymentDTO
(
    long Id,
    int PessoaId,
    DateOnly Data,
    decimal ValorBruto,
    decimal ValorAbatimento,
    decimal ValorAcrescimo,
    string Observacao
);
