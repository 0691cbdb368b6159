/*
 * Immutable record pairing a DateOnly day with an integer count and a decimal VendaLiquida amount.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record VendaPdvByDayDTO(
    DateOnly Data,
    int QuantidadeCupom,
    decimal VendaLiquida
);
