/*
 * An empty record with no members that does not derive from Request.
 */
namespace SharedKernel.Application.Commands;

public record GetDataCommand()
{ }
