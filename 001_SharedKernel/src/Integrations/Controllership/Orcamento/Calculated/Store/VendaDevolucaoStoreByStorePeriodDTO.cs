namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Store;

/// <summary>
/// DTO para Vendas Devolução por Loja.
/// </summary>
public record VendaDevolucaoStoreByStorePeriodDTO(
    int LojaId,
    decimal ValorTotal
);
