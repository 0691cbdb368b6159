/*
 * Carries a LojaId with Banco, Agencia, Conta and a decimal Saldo as one immutable record.
 */
namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

public record FluxoFinanceiroConciliacaoBancariaQueryDTO(int LojaId, string Banco, string Agencia, string Conta, decimal Saldo);
