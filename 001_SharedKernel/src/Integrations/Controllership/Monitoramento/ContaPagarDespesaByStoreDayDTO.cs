/*
 * The same shape as ContaPagarDespesaByDayDTO, with an int LojaId added first.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record ContaPagarDespesaByStoreDayDTO
(
    int LojaId
    , DateOnly Data
    , decimal ValorBruto
);
