namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

/// <summary>
/// Recebimentos de créditos rotativos agrupados por loja e pela data de pagamento da parcela.
/// </summary>
public record FluxoFinanceiroReceberCreditoRotativoPagamentoQueryDTO(
    int LojaId,
    DateOnly Data,
    decimal Valor,
    decimal ValorDesconto,
    decimal ValorJuros,
    decimal ValorMulta,
    decimal ValorRecebido
);
