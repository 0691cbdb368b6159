namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Store;

/// <summary>
/// Calculado em conta Controllership: Notas de Entrada por loja.
/// </summary>
public record NotaEntradaStoreByStorePeriodDTO(
    int LojaId,
    decimal ValorTotal,
    decimal CustoComImposto
);
