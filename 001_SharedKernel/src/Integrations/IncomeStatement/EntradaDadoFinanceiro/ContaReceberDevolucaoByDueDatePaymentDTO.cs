/*
 * Immutable record with a long Id, LojaId, PessoaId, a NumeroDocumento string, a date, three
 * decimal amounts and Observacao; equality compares every field.
 */
namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoFinanceiro;

public record ContaReceberDevolucaoByDueDatePaymentDTO
(
    long Id,
    int LojaId,
    int PessoaId,
    string NumeroDocumento,
    DateOnly Data,
    decimal ValorBruto,
    decimal ValorAbatimento,
    decimal ValorAcrescimo,
    string Observacao
);
