/*
 * Matches VendaStoreSectionByStorePeriodDTO field for field, adding a DateOnly Data.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Section;

public record VendaStoreSectionDateByStorePeriodDTO(
    int LojaId,
    int SetorMercadologicoId,
    int SetorMercadologicoNivel,
    DateOnly Data,
    decimal VendaLiquida,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
