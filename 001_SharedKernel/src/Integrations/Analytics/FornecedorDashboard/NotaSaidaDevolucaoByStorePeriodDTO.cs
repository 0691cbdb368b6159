/*
 * Immutable positional record that pairs an int PessoaId with a decimal ValorTotal and compares by
 * value.
 */
namespace SharedKernel.Integrations.Analytics.FornecedorDashboard
{
    public record NotaSaidaDevolucaoByStorePeriodDTO(
        int PessoaId,
        decimal ValorTotal);
}
