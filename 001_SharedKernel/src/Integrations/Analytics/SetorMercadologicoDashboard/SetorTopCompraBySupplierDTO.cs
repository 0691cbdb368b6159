/*
 * Immutable positional record pairing an int person id and name with a decimal total.
 */
namespace SharedKernel.Integrations.Analytics.SetorMercadologicoDashboard;

public record SetorTopCompraBySupplierDTO(int PessoaId, string Nome, decimal ValorTotal);
