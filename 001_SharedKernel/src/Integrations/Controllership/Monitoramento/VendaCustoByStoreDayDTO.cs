/*
 * Per-store, per-day forms of the sale and cost records; the System DateOnly holds the day with no
 * time part.
 */
using System;

namespace SharedKernel.Integrations.Controllership.Monitoramento;

public record VendaCustoByStoreDayDTO(int LojaId, DateOnly Data, decimal VendaLiquida, decimal VendaComOferta,
    decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);

/// <summary>
/// Omits VendaComOferta; otherwise matches VendaCustoByStoreDayDTO.
/// </summary>
public record VendaCustoByStoreDayResumeDTO(int LojaId, DateOnly Data, decimal VendaLiquida,
    decimal CustoComImposto, decimal CustoSemImposto, decimal CustoMedioComImposto, decimal CustoMedioSemImposto);
