/*
 * Immutable record of an integer LojaId, a date and three decimal amounts; two instances are equal
 * when every field matches.
 */
namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoFinanceiro;

public record ContaReceberCreditoRotativoByDueDatePaymentDTO
(
    int LojaId, 
    DateOnly Data,
    decimal ValorBruto,
    decimal ValorAbatimento,
    decimal ValorAcrescimo 
);
