/*
 * Immutable record holding four decimal cost figures for one sector id on one DateOnly day;
 * equality is by value.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoquePerdaBySectionDayDTO(
	int SetorMercadologicoId,
	DateOnly Data,
	decimal CustoComImposto,
	decimal CustoSemImposto,
	decimal CustoMedioComImposto,
	decimal CustoMedioSemImposto
);
