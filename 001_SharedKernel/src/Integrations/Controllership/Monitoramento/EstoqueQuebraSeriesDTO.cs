/*
 * Positional records carrying one day's costs, with and without tax, as plain and average values;
 * the second record also keys each row by section id.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoqueQuebraByDayDTO(
    DateOnly Data,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);

public record EstoqueQuebraBySectionDayDTO(
    int SetorMercadologicoId,
    DateOnly Data,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
