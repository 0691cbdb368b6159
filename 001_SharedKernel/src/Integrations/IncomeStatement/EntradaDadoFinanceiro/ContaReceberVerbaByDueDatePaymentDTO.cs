/*
 * Same fields as ContaReceberVendaPrazoByDueDatePaymentDTO, except a long Id replaces
 * TipoMovimentoId; instances compare by value.
 */
namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoFinanceiro;

public record ContaReceberVerbaByDueDatePaymentDTO(
   long Id,
   int LojaId,
   int PessoaId,
   DateOnly Data,
   decimal ValorBruto,
   decimal ValorAbatimento,
   decimal ValorAcrescimo,
   string Observacao);
