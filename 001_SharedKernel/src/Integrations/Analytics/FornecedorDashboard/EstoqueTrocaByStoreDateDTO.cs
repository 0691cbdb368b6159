/*
 * Positional record wrapping a single decimal Saldo, compared by value.
 */
namespace SharedKernel.Integrations.Analytics.FornecedorDashboard;

public record EstoqueTrocaByStoreDateDTO
(
    decimal Saldo
);
