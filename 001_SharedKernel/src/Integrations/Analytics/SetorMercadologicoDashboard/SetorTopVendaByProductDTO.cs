/*
 * Positional record with value equality holding a product id, description, quantity and total
 * amount.
 */
namespace SharedKernel.Integrations.Analytics.SetorMercadologicoDashboard;

public record SetorTopVendaByProductDTO(int ProdutoId, string Descricao, decimal Quantidade, decimal ValorTotal);
