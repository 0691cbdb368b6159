/*
 * Immutable record holding ProdutoId, Descricao, Quantidade, ValorTotal, four cost fields,
 * PrecoMinimo, PrecoMedio, PrecoMaximo and an integer DiaEfetivoVenda, compared by value with
 * Descricao included.
 */
namespace SharedKernel.Integrations.Analytics.OfertaDashboard
{
    public record OfertaVendaCustoByStoreSectionPeriodDTO(
        int ProdutoId,
        string Descricao,
        decimal Quantidade,
        decimal ValorTotal,
        decimal CustoComImposto,
        decimal CustoSemImposto,
        decimal CustoMedioComImposto,
        decimal CustoMedioSemImposto,
        decimal PrecoMinimo,
        decimal PrecoMedio,
        decimal PrecoMaximo,
        int DiaEfetivoVenda
    );
}
