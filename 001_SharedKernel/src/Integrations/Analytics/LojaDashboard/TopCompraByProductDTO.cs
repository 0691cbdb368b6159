/*
 * Record holding ProdutoId, Descricao text, and decimal Quantidade and ValorTotal, so the quantity
 * can be fractional.
 */
namespace SharedKernel.Integrations.Analytics.LojaDashboard;

public record TopCompraByProductDTO(
    int ProdutoId,
    string Descricao,
    decimal Quantidade,
    decimal ValorTotal);
