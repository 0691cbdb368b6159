namespace SharedKernel.Integrations.Analytics.ProdutoDashboard;

/// <summary>
/// DTO que representa informações de venda de um produto em uma loja específica.
/// </summary>
public record VendaProdutoByStoreSectionPeriodDTO(
    int ProdutoId,
    string Descricao,
    string Volume,
    decimal Quantidade,
    decimal VendaLiquida,
    int QuantidadeDiasVendido,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);

/// <summary>
/// DTO que representa a quantidade de cupons de venda de um produto em uma loja específica.
/// </summary>
public record VendaProdutoCupomByStoreSectionPeriodDTO(
    int ProdutoId,
    int QuantidadeCupom
);
