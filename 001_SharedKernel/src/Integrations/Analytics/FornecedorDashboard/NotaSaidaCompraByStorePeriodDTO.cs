/*
 * Immutable positional record holding only a PessoaId and a decimal ValorTotal, with no Nome.
 */
namespace SharedKernel.Integrations.Analytics.FornecedorDashboard;

public record NotaSaidaCompraByStorePeriodDTO(
    int PessoaId,
    decimal ValorTotal);
