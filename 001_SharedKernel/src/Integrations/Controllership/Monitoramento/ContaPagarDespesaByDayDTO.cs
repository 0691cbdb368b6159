/*
 * Immutable positional record pairing a DateOnly with one decimal ValorBruto value.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record ContaPagarDespesaByDayDTO
(
    DateOnly Data
    , decimal ValorBruto
);
