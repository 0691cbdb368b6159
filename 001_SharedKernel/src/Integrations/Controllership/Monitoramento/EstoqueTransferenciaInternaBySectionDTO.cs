/*
 * Positional record keyed by an origin and a destination section id, carrying four decimal cost
 * amounts and comparing by value.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoqueTransferenciaInternaBySectionDTO(int SetorMercadologicoOrigemId, int SetorMercadologicoDestinoId, decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);
