namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

/// <summary>
/// Recebimentos em cheque agrupados por loja e pela data de pagamento.
/// </summary>
public record FluxoFinanceiroReceberChequePagamentoQueryDTO(
    int LojaId,
    DateOnly Data,
    decimal Valor,
    decimal ValorDesconto,
    decimal ValorJuros,
    decimal ValorMulta
);
