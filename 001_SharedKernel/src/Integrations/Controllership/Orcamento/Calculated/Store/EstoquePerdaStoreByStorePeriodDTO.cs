namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Store;

/// <summary>Calculado em conta Controllership → Estoque → PERDAS por loja.</summary>
public record EstoquePerdaStoreByStorePeriodDTO(
    int LojaId,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
