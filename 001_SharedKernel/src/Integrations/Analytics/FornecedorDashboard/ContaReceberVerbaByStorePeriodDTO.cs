/*
 * Positional record with value equality, holding a PessoaId and a decimal ValorTotal.
 */
namespace SharedKernel.Integrations.Analytics.FornecedorDashboard;

public record ContaReceberVerbaByStorePeriodDTO
(
    int PessoaId,
    decimal ValorTotal
);
