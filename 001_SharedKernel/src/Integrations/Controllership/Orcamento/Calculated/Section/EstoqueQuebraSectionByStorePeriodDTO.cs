namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Section;

/// <summary>
/// Custo de estoque agrupado por Loja e Seção (Setor Mercadológico) em um período.
/// </summary>
public record EstoqueQuebraSectionByStorePeriodDTO(
    int LojaId,
    int SetorMercadologicoId,
    int SetorMercadologicoNivel,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
