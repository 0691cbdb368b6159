/*
 * Immutable record pairing a sector id and description with four decimal cost figures, compared by
 * value.
 */
namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoquePerdaBySectionDTO(
	int SetorMercadologicoId,
	string SetorMercadologicoDescricao,
	decimal CustoComImposto,
	decimal CustoSemImposto,
	decimal CustoMedioComImposto,
	decimal CustoMedioSemImposto
);
