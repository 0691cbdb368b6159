namespace SharedKernel.Integrations.Controllership.Metrica;

/// <summary>
/// DTO para margens de venda (bruta e líquida)
/// </summary>
public record MargemDTO(
    decimal ValorSellOut,
    decimal MargemBruta,
    decimal MargemBrutaComSellOut,
    decimal MargemLiquida,
    decimal MargemLiquidaComSellOut
);
