/*
 * Positional record carrying one store's import data: id, names, a short-coded document type with
 * its number, and address fields including numeric country, state and municipality ids.
 */
namespace SharedKernel.Integrations.Base.Loja;

public record LojaImportDTO(
    int Id,
    string Descricao,
    string RazaoSocial,
    string Nome,
    short TipoDocumento,
    string Documento,
    string Cep,
    int PaisId,
    int EstadoId,
    int MunicipioId,
    string Bairro,
    string Endereco,
    string Numero,
    string Complemento
);
