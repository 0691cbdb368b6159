/*
 * Same shape as the per-day margin record with a leading int section id; instances are equal only
 * when all seven values match.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record MargemBySectionDayDTO(int SetorMercadologicoId, DateOnly Data, decimal ValorSellOut, decimal MargemBruta, decimal MargemBrutaComSellOut, decimal MargemLiquida, decimal MargemLiquidaComSellOut);
