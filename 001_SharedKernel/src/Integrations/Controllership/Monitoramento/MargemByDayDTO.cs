/*
 * Positional record that keys five decimal amounts by a DateOnly date, which is why System is
 * imported.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record MargemByDayDTO(DateOnly Data, decimal ValorSellOut, decimal MargemBruta, decimal MargemBrutaComSellOut, decimal MargemLiquida, decimal MargemLiquidaComSellOut);
