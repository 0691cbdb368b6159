namespace SharedKernel.Integrations.Analytics.OfertaDashboard;

/// <summary>
/// DTO que representa as Ofertas relacionadas de um produto em uma loja específica.
/// </summary>
public record OfertaProdutoRelacionadoByStoreProductPeriodDTO(
    int ProdutoId,
    string Descricao,
    bool Oferta,
    decimal VendaLiquida,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto,
    int MaisVendido

);
