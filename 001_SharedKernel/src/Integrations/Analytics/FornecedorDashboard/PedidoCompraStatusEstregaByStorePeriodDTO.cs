/*
 * Immutable positional record holding PessoaId, a decimal ValorTotal, an int TipoPedido and a long
 * Quantidade, with value equality.
 */
namespace SharedKernel.Integrations.Analytics.FornecedorDashboard
{
    public record PedidoCompraStatusEstregaByStorePeriodDTO(
        int PessoaId,
        decimal ValorTotal,
        int TipoPedido,
        long Quantidade);
}
