/*
 * Holds one dated row of four decimal cost figures, keyed only by Data.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoqueConsumoByDayDTO(
    DateOnly Data,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
