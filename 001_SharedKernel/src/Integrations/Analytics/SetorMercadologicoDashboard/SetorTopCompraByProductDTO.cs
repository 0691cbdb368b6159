/*
 * Immutable positional record carrying a product id, description, quantity and total value.
 */
namespace SharedKernel.Integrations.Analytics.SetorMercadologicoDashboard;

public record SetorTopCompraByProductDTO(int ProdutoId, string Descricao, decimal Quantidade, decimal ValorTotal);
