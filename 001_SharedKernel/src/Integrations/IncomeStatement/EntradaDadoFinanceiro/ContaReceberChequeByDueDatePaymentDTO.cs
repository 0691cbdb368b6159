/*
 * Same fields as the previous record but a distinct type, so instances never compare equal.
 */
namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoFinanceiro;

public record ContaReceberChequeByDueDatePaymentDTO(
    int LojaId,
    DateOnly Data,
    decimal ValorBruto,
    decimal ValorAbatimento,
    decimal ValorAcrescimo,
    string Observacao
);
