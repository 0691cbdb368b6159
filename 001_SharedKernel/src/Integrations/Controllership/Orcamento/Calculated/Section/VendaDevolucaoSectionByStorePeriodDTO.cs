namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Section;

/// <summary>
/// Devoluções de venda agrupadas por Loja e Seção (Setor Mercadológico) em um período.
/// </summary>
public record VendaDevolucaoSectionByStorePeriodDTO(
    int LojaId,
    int SetorMercadologicoId,
    int SetorMercadologicoNivel,
    decimal ValorTotal
);
