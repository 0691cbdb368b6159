/*
 * Combines the sector key and the DateOnly key, so each instance holds one sector's figures for
 * one date.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record VendaPdvBySectionDayDTO(
    int SetorMercadologicoId,
    DateOnly Data,
    int QuantidadeCupom,
    decimal VendaLiquida
);
