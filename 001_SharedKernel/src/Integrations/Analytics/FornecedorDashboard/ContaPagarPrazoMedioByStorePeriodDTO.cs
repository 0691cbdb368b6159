/*
 * Positional record with value equality, pairing a PessoaId and nullable Nome with an integer
 * PrazoMedio.
 */
namespace SharedKernel.Integrations.Analytics.FornecedorDashboard;

public record ContaPagarPrazoMedioByStorePeriodDTO
(
    int PessoaId,
    string? Nome,
    int PrazoMedio
);
