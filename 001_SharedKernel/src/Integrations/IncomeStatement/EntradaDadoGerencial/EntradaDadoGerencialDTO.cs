/*
 * Immutable positional records carry per-store, per-date operational figures: stock loss and
 * breakage with and without tax, and entry and exit invoice headers. They hold no logic.
 */
using System;

namespace SharedKernel.Integrations.IncomeStatement.EntradaDadoGerencial;
#region Operacional

public record EstoquePerdaByStoreDateDTO(
    int LojaId,
    DateOnly Data,
    decimal PerdaComImposto,
    decimal PerdaSemImposto,
    decimal PerdaMedioComImposto,
    decimal PerdaMedioSemImposto,
    string Observacao
    );

public record EstoqueQuebraByStoreDateDTO(
    int LojaId,
    DateOnly Data,
    decimal QuebraComImposto,
    decimal QuebraSemImposto,
    decimal QuebraMedioComImposto,
    decimal QuebraMedioSemImposto,
    string Observacao
    );

/// <summary>
/// This record has the same fields as the exit invoice record, but it is a separate type, so an
/// entry and an exit never compare equal even with identical values.
/// </summary>
public record NotaFiscalEntradaByStoreDateDTO (
    int Id,
    int LojaId,
    int PessoaId,
    int TipoMovimentoId,
    string NumeroDocumento,
    DateOnly Data,
    decimal ValorTotal
    );

public record NotaFiscalSaidaByStoreDateDTO(
    int Id,
    int LojaId,
    int PessoaId,
    int TipoMovimentoId,
    string NumeroDocumento,
    DateOnly Data,
    decimal ValorTotal
    );

#endregion
