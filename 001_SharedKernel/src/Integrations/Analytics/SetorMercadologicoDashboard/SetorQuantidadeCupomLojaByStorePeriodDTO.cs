/*
 * Immutable record pairing a LojaId with an integer QuantidadeCupom, compared by value.
 */
namespace SharedKernel.Integrations.Analytics.SetorMercadologicoDashboard;

public record SetorQuantidadeCupomLojaByStorePeriodDTO(int LojaId, int QuantidadeCupom);
