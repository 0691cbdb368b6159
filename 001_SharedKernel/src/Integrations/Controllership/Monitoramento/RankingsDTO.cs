namespace SharedKernel.Integrations.Controllership.Monitoramento;

/// <summary>DTO for margin ranking by section</summary>
public record MargemBySectionDTO(
    int SetorMercadologicoId,
    decimal ValorSellOut,
    decimal MargemBruta,
    decimal MargemBrutaComSellOut,
    decimal MargemLiquida,
    decimal MargemLiquidaComSellOut
);

/// <summary>DTO for margin ranking by store</summary>
public record MargemByStoreDTO(
    int LojaId,
    decimal ValorSellOut,
    decimal MargemBruta,
    decimal MargemBrutaComSellOut,
    decimal MargemLiquida,
    decimal MargemLiquidaComSellOut
);

/// <summary>DTO for margin ranking by store day</summary>
public record MargemByStoreDayDTO(
    int LojaId,
    DateOnly Data,
    decimal ValorSellOut,
    decimal MargemBruta,
    decimal MargemBrutaComSellOut,
    decimal MargemLiquida,
    decimal MargemLiquidaComSellOut
);

/// <summary>DTO for margin ranking by store and section</summary>
public record MargemByStoreSectionDTO(
    int LojaId,
    int SetorMercadologicoId,
    decimal ValorSellOut,
    decimal MargemBruta,
    decimal MargemBrutaComSellOut,
    decimal MargemLiquida,
    decimal MargemLiquidaComSellOut
);

/// <summary>DTO for entry invoice by day</summary>
public record NotaEntradaByDayDTO(
    DateOnly Data,
    decimal ValorTotal
);
