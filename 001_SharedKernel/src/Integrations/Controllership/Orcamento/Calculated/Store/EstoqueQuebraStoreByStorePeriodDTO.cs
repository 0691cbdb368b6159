namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Store;

/// <summary>Calculado em conta Controllership → Estoque → QUEBRAS por loja.</summary>
public record EstoqueQuebraStoreByStorePeriodDTO(
    int LojaId,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
