/*
 * Immutable record with LojaId, PessoaId, a date, three decimal amounts and Observacao but no Id,
 * so only these field values tell instances apart.
 */
namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoFinanceiro;

public record ContaReceberOutraReceitaByDueDatePaymentDTO
(
    int LojaId,
    int PessoaId,
    DateOnly Data,
    decimal ValorBruto,
    decimal ValorAbatimento,
    decimal ValorAcrescimo,
    string Observacao
);
