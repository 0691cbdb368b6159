/*
 * Carries the same four decimal cost figures as the sector records, keyed instead by LojaId and a
 * DateOnly day.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoquePerdaByStoreDayDTO(
	int LojaId,
	DateOnly Data,
	decimal CustoComImposto,
	decimal CustoSemImposto,
	decimal CustoMedioComImposto,
	decimal CustoMedioSemImposto
);
