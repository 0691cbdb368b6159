namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Section;

/// <summary>
/// Quantidade de cupons fiscais por Loja, Seção (Setor Mercadológico) e dia em um período.
/// </summary>
public record VendaQuantidadeCupomSectionByStorePeriodDTO(
    int LojaId,
    int SetorMercadologicoId,
    int SetorMercadologicoNivel,
    DateOnly Data,
    int QuantidadeCupom
);
