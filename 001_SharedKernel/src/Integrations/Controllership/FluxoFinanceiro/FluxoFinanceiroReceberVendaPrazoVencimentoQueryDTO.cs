/*
 * Positional record holding a LojaId, a DateOnly date and four decimal amounts, with value-based
 * equality.
 */
using System;

namespace SharedKernel.Integrations.Controllership.FluxoFinanceiro;

public record FluxoFinanceiroReceberVendaPrazoVencimentoQueryDTO(int LojaId, DateOnly Data, decimal Valor, decimal ValorDesconto, decimal ValorJuros, decimal ValorMulta);
