/*
 * Holds one immutable row of payment fields per record, compared by value across all fields.
 */
namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

/// <summary>
/// NumeroDocumento and NumeroParcela are nullable, so a row may lack them, and TipoPagamento is a
/// single char.
/// </summary>
public record FluxoFinanceiroFornecedorPagamentoQueryDTO(
    int Id,
    int LojaId,
    int PessoaId,
    string Nome,
    char TipoPagamento,
    int TipoId,
    string Descricao,
    int? NumeroDocumento,
    int? NumeroParcela,
    DateOnly Data,
    decimal ValorParcela,
    decimal ValorAbatimento,
    decimal ValorAcrescimo,
    decimal ValorLiquido,
    string Observacao
);
