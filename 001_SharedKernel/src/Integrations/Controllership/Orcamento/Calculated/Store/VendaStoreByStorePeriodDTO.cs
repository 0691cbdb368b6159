/*
 * Immutable record of an integer key, a DateOnly day and a decimal amount.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Store;

public record VendaStoreByStorePeriodDTO(
    int  LojaId,
    DateOnly Data,
    decimal VendaLiquida);
