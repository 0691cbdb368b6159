/*
 * Immutable row for one ProdutoId, with the text fields Descricao and Embalagem and five decimal
 * amounts.
 */
namespace SharedKernel.Integrations.Analytics.CompraDashboard;

public record NotaEntradaSaidaByStorePeriodCrossDTO(int ProdutoId, string Descricao, string Embalagem,
    decimal ValorEntrada, decimal ValorSaida, decimal CustoComImposto, decimal ValorVenda, decimal Devolucao);
