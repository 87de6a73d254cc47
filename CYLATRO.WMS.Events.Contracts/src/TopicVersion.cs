/*
 * Wraps an integer version as its own type, compared by value.
 */
namespace CYLATRO.WMS.Events.Contracts;

public readonly record struct TopicVersion(int Value);
