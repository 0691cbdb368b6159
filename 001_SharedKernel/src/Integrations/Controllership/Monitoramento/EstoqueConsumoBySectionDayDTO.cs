/*
 * Holds the same four decimal cost figures as the per-day record, with SetorMercadologicoId placed
 * before Data as an extra key.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record EstoqueConsumoBySectionDayDTO(
    int SetorMercadologicoId,
    DateOnly Data,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto);
