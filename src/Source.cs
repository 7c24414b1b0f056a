/// <summary>
/// Declares a sealed class with no members of its own.
/// </summary>
internal sealed class Source
{
}
