/*
 * Immutable record carrying a LojaId and four decimal cost values, compared by value.
 */
namespace SharedKernel.Integrations.Analytics.SetorMercadologicoDashboard;

public record SetorEstoquePerdaByStorePeriodDTO(int LojaId, decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);
