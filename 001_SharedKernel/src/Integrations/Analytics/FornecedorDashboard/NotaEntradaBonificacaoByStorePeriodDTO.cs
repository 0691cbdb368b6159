/*
 * Immutable positional record pairing a PessoaId and Nome with a decimal ValorTotal, compared by
 * value.
 */
namespace SharedKernel.Integrations.Analytics.FornecedorDashboard;

public record NotaEntradaBonificacaoByStorePeriodDTO(
    int PessoaId,
    string Nome,
    decimal ValorTotal);
