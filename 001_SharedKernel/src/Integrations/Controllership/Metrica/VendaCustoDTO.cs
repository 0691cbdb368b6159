namespace SharedKernel.Integrations.Controllership.Metrica;

/// <summary>
/// DTO para retorno da agregação de venda e custo.
/// </summary>
public record VendaCustoDTO(
    decimal VendaLiquida,
    decimal VendaComOferta,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
