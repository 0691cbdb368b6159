/*
 * Command record carrying Identificador, ChaveAcesso and a device type as an ICommand payload;
 * each property is initialized from its matching positional parameter.
 */
using SharedKernel.Application.Contracts;
using SharedKernel.Domain.Enums;

namespace StreamSync.Commands;
public record CreateLoginBySystemCommand(
    string Identificador,
    string ChaveAcesso,
    EDeviceType DeviceType) : ICommand
{
    public string Identificador { get; init; } = Identificador;
    public string ChaveAcesso { get; init; } = ChaveAcesso;
    public EDeviceType DeviceType { get; init; } = DeviceType;
}
