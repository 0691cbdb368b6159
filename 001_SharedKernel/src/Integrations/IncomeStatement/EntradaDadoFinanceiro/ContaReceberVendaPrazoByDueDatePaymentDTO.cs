/*
 * Immutable record carrying LojaId, PessoaId, TipoMovimentoId and a DateOnly Data, plus three
 * decimal amounts and an Observacao string.
 */
namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoFinanceiro;

public record ContaReceberVendaPrazoByDueDatePaymentDTO(
   int LojaId,
   int PessoaId,
   int TipoMovimentoId,
   DateOnly Data,
   decimal ValorBruto,
   decimal ValorAbatimento,
   decimal ValorAcrescimo,
   string Observacao);
