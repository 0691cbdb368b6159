namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Store;

/// <summary>
/// Calculado em conta Controllership: Notas de Saída por loja.
/// </summary>
public record NotaSaidaStoreByStorePeriodDTO(
    int LojaId,
    decimal ValorTotal
);
