/*
 * Record with ProdutoId, Descricao, decimal Quantidade and ValorTotal, each exposed as an
 * init-only property.
 */
namespace SharedKernel.Integrations.Analytics.LojaDashboard;

public record TopVendaByProductDTO(
    int ProdutoId,
    string Descricao,
    decimal Quantidade,
    decimal ValorTotal);
