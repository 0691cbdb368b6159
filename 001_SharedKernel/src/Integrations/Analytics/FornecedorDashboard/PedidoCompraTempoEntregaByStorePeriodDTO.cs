/*
 * Immutable positional record that pairs an int PessoaId with an int TempoEntrega; instances with
 * equal fields compare equal.
 */
namespace SharedKernel.Integrations.Analytics.FornecedorDashboard
{
    public record PedidoCompraTempoEntregaByStorePeriodDTO(
        int PessoaId,
        int TempoEntrega);
}
