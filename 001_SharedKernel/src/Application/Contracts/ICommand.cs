namespace SharedKernel.Application.Contracts;

/// <summary>
/// Marks a type as a command that a handler takes; it has no members of its own.
/// </summary>
public interface ICommand
{
}
