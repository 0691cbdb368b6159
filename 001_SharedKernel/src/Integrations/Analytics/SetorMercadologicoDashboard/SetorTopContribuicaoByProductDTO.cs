/*
 * Immutable record with a product id, description, quantity and total, compared by value.
 */
namespace SharedKernel.Integrations.Analytics.SetorMercadologicoDashboard;

public record SetorTopContribuicaoByProductDTO(int ProdutoId, string Descricao, decimal Quantidade, decimal ValorTotal);
