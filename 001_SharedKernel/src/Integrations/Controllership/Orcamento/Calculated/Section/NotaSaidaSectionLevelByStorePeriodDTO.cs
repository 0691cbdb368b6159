namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Section;

/// <summary>
/// Valores de saída de mercadorias agrupados por Loja e Seção (Setor Mercadológico).
/// </summary>
public record NotaSaidaSectionLevelByStorePeriodDTO(
    int LojaId,
    int SetorMercadologicoId,
    int SetorMercadologicoNivel,
    decimal ValorTotal
);
