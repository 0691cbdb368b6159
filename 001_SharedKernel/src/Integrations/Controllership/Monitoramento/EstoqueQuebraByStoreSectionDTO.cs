/*
 * Immutable positional record that pairs two int keys with four decimal cost amounts; two
 * instances are equal only when all six values match.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoqueQuebraByStoreSectionDTO(int LojaId, int SetorMercadologicoId, decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);
