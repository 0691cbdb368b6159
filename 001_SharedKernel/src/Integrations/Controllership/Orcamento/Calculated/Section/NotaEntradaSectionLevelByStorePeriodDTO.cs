namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Section;

/// <summary>
/// Valores de entrada de mercadorias agrupados por Loja e Seção (Setor Mercadológico).
/// </summary>
public record NotaEntradaSectionLevelByStorePeriodDTO(
    int LojaId,
    int SetorMercadologicoId,
    int SetorMercadologicoNivel,
    decimal ValorTotal,
    decimal CustoComImposto
);
