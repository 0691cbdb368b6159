/*
 * Same fields as TopCompraByProductDTO, but a separate type, so record equality never matches the
 * two.
 */
namespace SharedKernel.Integrations.Analytics.LojaDashboard;

public record TopContribuicaoByProductDTO(
    int ProdutoId,
    string Descricao,
    decimal Quantidade,
    decimal ValorTotal);
