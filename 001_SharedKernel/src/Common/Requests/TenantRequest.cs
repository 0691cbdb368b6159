/*
 * Positional record of ids, an identifier, a system and a device type, attached to requests as
 * Tenant.
 */
using SharedKernel.Domain.Enums;
namespace SharedKernel.Common.Requests;

public record TenantRequest(int RedeId, int EmpresaId, string Identificador, int UsuarioId, string PublicoId, ESystem Sistema, EDeviceType DeviceType);
