/*
 * Immutable positional record that pairs a LojaId with an integer QuantidadeDia, compared by
 * value.
 */
namespace SharedKernel.Integrations.Controllership.Orcamento;

public record VendaQuantidadeDiaByStorePeriodDTO(int LojaId, int QuantidadeDia);
