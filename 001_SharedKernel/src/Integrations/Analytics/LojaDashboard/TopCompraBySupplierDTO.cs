/*
 * Record tying a PessoaId and Nome to a single decimal ValorTotal; instances compare by value.
 */
namespace SharedKernel.Integrations.Analytics.LojaDashboard;

public record TopCompraBySupplierDTO(
    int PessoaId,
    string Nome,
    decimal ValorTotal);
