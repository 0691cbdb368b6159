/*
 * Same shape as VendaCustoByDayDTO minus VendaComOferta, leaving five decimal amounts per Data.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record VendaCustoByDayResumeDTO(DateOnly Data, decimal VendaLiquida, decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);
