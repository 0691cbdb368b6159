/*
 * Immutable record pairing an int store id with six decimal amounts; two instances with equal
 * fields compare equal.
 */
namespace SharedKernel.Integrations.Analytics.SetorMercadologicoDashboard;

public record SetorVendaCustoByStorePeriodDTO(int LojaId, decimal VendaLiquida, decimal VendaComOferta, decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);
