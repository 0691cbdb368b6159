namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Store;

/// <summary>
/// DTO para Vendas Custo por Loja (Venda Líquida, Custo c/Imposto, Custo s/Imposto).
/// </summary>
public record VendaCustoStoreByStorePeriodDTO(
    int LojaId,
    decimal VendaLiquida,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
