/*
 * Positional record of a LojaId with six decimal amounts; generated equality compares all seven
 * properties.
 */
namespace SharedKernel.Integrations.Analytics.LojaDashboard;

public record VendaCustoOfertaByStorePeriodDTO
(
    int LojaId,
    decimal VendaLiquida,
    decimal VendaComOferta,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
