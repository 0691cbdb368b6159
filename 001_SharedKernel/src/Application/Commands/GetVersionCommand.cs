/*
 * An empty record; with no members, all instances compare equal.
 */
namespace SharedKernel.Application.Commands;


public record GetVersionCommand;
