/*
 * Holds one ProdutoId with three decimal figures: SaldoEstoque, SaldoTroca and
 * QuantidadeVendaMedia.
 */
namespace SharedKernel.Integrations.Analytics.CompraDashboard;

public record EstoqueProdutoByStoreDateDTO(int ProdutoId, decimal SaldoEstoque, decimal SaldoTroca,
    decimal QuantidadeVendaMedia);
