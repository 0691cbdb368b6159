/*
 * Matches SetorEstoquePerdaByStorePeriodDTO field for field, yet is a separate record type that
 * cannot stand in for it.
 */
namespace SharedKernel.Integrations.Analytics.SetorMercadologicoDashboard;

public record SetorEstoqueQuebraByStorePeriodDTO(int LojaId, decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);
