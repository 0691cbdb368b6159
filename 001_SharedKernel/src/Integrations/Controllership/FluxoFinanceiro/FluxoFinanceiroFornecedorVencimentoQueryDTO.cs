/*
 * Immutable positional record carrying one query row of ids, text, optional document and
 * installment numbers, a date and four amounts; nothing here computes them.
 */
namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

public record FluxoFinanceiroFornecedorVencimentoQueryDTO(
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
