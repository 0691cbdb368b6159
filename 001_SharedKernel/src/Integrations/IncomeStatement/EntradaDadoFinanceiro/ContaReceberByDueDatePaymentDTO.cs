/*
 * Value-equality record: one int key, a date, three decimal amounts and a note.
 */
namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoFinanceiro;

public record ContaReceberByDueDatePaymentDTO(
    int LojaId,
    DateOnly Data,
    decimal ValorBruto,
    decimal ValorAbatimento,
    decimal ValorAcrescimo,
    string Observacao
);
