/*
 * Immutable record of an integer key, a DateOnly day and an integer count.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Orcamento.Calculated.Store;

public record VendaQuantidadeCupomStoreByStorePeriodDTO(
    int    LojaId,
    DateOnly Data,
    int    QuantidadeCupom);
