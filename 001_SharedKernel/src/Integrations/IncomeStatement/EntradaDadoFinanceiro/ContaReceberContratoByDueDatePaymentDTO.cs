/*
 * Value-equality record: a long and an int key, a date and three decimal amounts, without a note.
 */
namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoFinanceiro;

public record ContaReceberContratoByDueDatePaymentDTO(
    long Id,
    int PessoaId,
    DateOnly Data,
    decimal ValorBruto,
    decimal ValorAbatimento,
    decimal ValorAcrescimo
);
