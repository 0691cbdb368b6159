/*
 * Field-less marker command, created by reflection and routed by its type name.
 */
using SharedKernel.Application.Contracts;

namespace StreamSync.Commands;
public record UpgradeCommand : ICommand
{
}
