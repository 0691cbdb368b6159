namespace SharedKernel.Integrations.Controllership.Metrica;

/// <summary>
/// DTO representando dados de estoque para quebra.
/// </summary>
public record EstoqueQuebraDTO(
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
