namespace SharedKernel.Integrations.Controllership.Monitoramento;

/// <summary>
/// Positional record with value equality over all eight fields, so two instances for the same
/// section id and date are equal only when every decimal amount also matches.
/// </summary>
public record VendaCustoBySectionDayDTO(
    int SetorMercadologicoId,
    DateOnly Data,
    decimal VendaLiquida,
    decimal VendaComOferta,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);

/// <summary>
/// Same fields as the per-day record above but without VendaComOferta, so converting between the
/// two drops that amount.
/// </summary>
public record VendaCustoBySectionDayResumeDTO(
    int SetorMercadologicoId,
    DateOnly Data,
    decimal VendaLiquida,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);

/// <summary>
/// Carries the section description in place of a date, so one instance holds amounts per section
/// with no day attached.
/// </summary>
public record VendaCustoBySectionDTO(
    int SetorMercadologicoId,
    string SetorMercadologicoDescricao,
    decimal VendaLiquida,
    decimal VendaComOferta,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);

/// <summary>
/// Matches the record above except that VendaComOferta is left out.
/// </summary>
public record VendaCustoBySectionResumeDTO(
    int SetorMercadologicoId,
    string SetorMercadologicoDescricao,
    decimal VendaLiquida,
    decimal CustoComImposto,
    decimal CustoSemImposto,
    decimal CustoMedioComImposto,
    decimal CustoMedioSemImposto
);
