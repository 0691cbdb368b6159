/*
 * Immutable record pairing a LojaId with decimal ValorTotal and CustoComImposto values.
 */
namespace SharedKernel.Integrations.Analytics.SetorMercadologicoDashboard;

public record SetorNotaEntradaByStorePeriodDTO(int LojaId, decimal ValorTotal, decimal CustoComImposto);
