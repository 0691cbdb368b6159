/*
 * Immutable value-equality record for one dated entry: four identifiers, two document strings,
 * three decimal amounts and a note.
 */
namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoFinanceiro;

public record ContaPagarByDueDatePaymentDTO(
    long Id,
    int LojaId,
    int PessoaId,
    int TipoMovimentoId,
    string NumeroDocumento,
    string Parcela,
    DateOnly Data,
    decimal ValorBruto,
    decimal ValorAbatimento,
    decimal ValorAcrescimo,
    string Observacao
);
