/*
 * Flat record for one hierarchy node; nullable CodigoPai allows a node without a parent.
 */
namespace SharedKernel.Integrations.Base.SetorMercadologico;

public record SetorMercadologicoImportDTO(int Id, string Descricao, short Nivel, int? CodigoPai, string Hierarquia);
