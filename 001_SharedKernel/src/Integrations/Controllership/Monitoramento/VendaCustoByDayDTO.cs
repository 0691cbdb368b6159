/*
 * Immutable record of one DateOnly Data with six decimal amounts, VendaLiquida through
 * CustoMedioSemImposto.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record VendaCustoByDayDTO(DateOnly Data, decimal VendaLiquida, decimal VendaComOferta, decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);
