/*
 * Immutable positional record carrying a PessoaId and Nome with two decimal amounts, ValorTotal
 * and CustoComImposto.
 */
namespace SharedKernel.Integrations.Analytics.FornecedorDashboard;

public record NotaEntradaCompraByStorePeriodDTO(
    int PessoaId,
    string Nome,
    decimal ValorTotal,
    decimal CustoComImposto);
